// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// LicenseValidationInfo: where PatchedLicenseManager.GetLicense looks for the licence.

namespace LicenseSpot.Framework
{
    public class LicenseValidationInfo
    {
        // A licence file that is already read; used when not null.
        public LicenseFile LicenseFile { get; set; }

        // Folders searched for the first *.lic file; used when not null and not empty.
        public string[] SearchPaths { get; set; }
    }
}
