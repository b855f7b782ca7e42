// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// GenuineResult: the outcome of PatchedLicense.IsGenuineEx.

namespace LicenseSpot.Framework
{
    public enum GenuineResult
    {
        IsGenuine,
        TamperedWithLicense,
        NoInternetAccess
    }
}
