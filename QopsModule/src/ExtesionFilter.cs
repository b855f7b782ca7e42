namespace QopsModule
{
    /// <summary>
    /// Filter on the name of an extension, custom property, tag or data connection, parsed as
    /// QlikViewPrepareFilter parses it.
    /// </summary>
    public class ExtesionFilter
    {
        public string Name { get; set; }

        /// <summary>
        /// Selects everything.
        /// </summary>
        public bool IsEmpty => Name == "*";

        public static ExtesionFilter FromString(string x)
        {
            return new ExtesionFilter { Name = QlikViewPrepareFilter.FromString(x).Name };
        }

        public override string ToString()
        {
            return $"Name={Name}";
        }
    }
}
