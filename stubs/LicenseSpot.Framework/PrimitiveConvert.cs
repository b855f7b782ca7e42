// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// PrimitiveConvert: text to value conversion used on server responses.

using System;

namespace LicenseSpot.Framework
{
    public static class PrimitiveConvert
    {
        // Null when the text is not a GUID.
        public static Guid? ToGuid(string value)
        {
            Guid result;
            if (Guid.TryParse(value, out result))
            {
                return result;
            }
            return null;
        }
    }
}
