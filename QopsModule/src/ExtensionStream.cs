namespace QopsModule
{
    /// <summary>
    /// Content of an extension file, held open until it is uploaded.
    /// </summary>
    public class ExtensionStream : System.IO.MemoryStream
    {
        public void DisposeAllStreams()
        {
            Dispose();
        }
    }
}
