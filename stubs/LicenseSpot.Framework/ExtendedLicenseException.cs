// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// ExtendedLicenseException: thrown by PatchedLicense when a licence server response is a failure
// or cannot be read.

using System;

namespace LicenseSpot.Framework
{
    public class ExtendedLicenseException : Exception
    {
        public ExtendedLicenseException(string message)
            : base(message)
        {
        }

        public ExtendedLicenseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
