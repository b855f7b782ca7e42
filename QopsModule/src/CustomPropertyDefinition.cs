namespace QopsModule
{
    /// <summary>
    /// The definition a custom property value of the repository refers to.
    /// </summary>
    public class Definition
    {
        public string name { get; set; }
    }
}
