// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// Utility: clock and network helpers used by PatchedLicense.

using System;
using System.Net.NetworkInformation;

namespace LicenseSpot.Framework
{
    public static class Utility
    {
        public static DateTime LocalNow
        {
            get
            {
                return DateTime.Now;
            }
        }

        public static bool IsDaylightTimeSavings()
        {
            return TimeZoneInfo.Local.IsDaylightSavingTime(DateTime.Now);
        }

        // Only asks the operating system whether a network interface is up; no host is contacted.
        public static bool CheckForInternetConnection()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
