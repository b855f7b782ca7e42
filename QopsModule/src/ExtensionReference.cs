namespace QopsModule
{
    /// <summary>
    /// One file of an extension: where it lies and its content.
    /// </summary>
    public class ExtensionReference
    {
        public string Path { get; set; }
        public ExtensionStream Content { get; set; }
    }
}
