namespace QopsModule
{
    /// <summary>
    /// One value of a custom property on one server, the flat form that
    /// QrsExtensionFull.ToProperties groups by server and name.
    /// </summary>
    public class QopsCustomProperty
    {
        public string name { get; set; }
        public string value { get; set; }
        public string server { get; set; }
    }
}
