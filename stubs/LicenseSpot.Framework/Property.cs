// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// Property: one name and text value read from the licence XML.

namespace LicenseSpot.Framework
{
    public class Property
    {
        public Property(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
