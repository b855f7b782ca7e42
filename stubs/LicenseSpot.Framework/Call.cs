// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// Call: facts about this machine that PatchedLicense.Call passes to LicenseSpotServer.LicenseCall.

using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace LicenseSpot.Framework
{
    public class Call
    {
        public int OSBuild
        {
            get
            {
                return Environment.OSVersion.Version.Build;
            }
        }

        public int OSMajor
        {
            get
            {
                return Environment.OSVersion.Version.Major;
            }
        }

        public int OSMinor
        {
            get
            {
                return Environment.OSVersion.Version.Minor;
            }
        }

        public string OSLanguage
        {
            get
            {
                return CultureInfo.InstalledUICulture.Name;
            }
        }

        // Bytes of memory that this process can use, which is the installed memory unless a
        // container limit is lower.
        public long InstalledRAM
        {
            get
            {
                return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
            }
        }

        public string CPU
        {
            get
            {
                return RuntimeInformation.ProcessArchitecture + ", " + Environment.ProcessorCount + " logical processors";
            }
        }

        // There is no portable way to name the graphics card, so it is left empty.
        public string GPU
        {
            get
            {
                return string.Empty;
            }
        }

        // Windows names a Remote Desktop session "RDP-..." in SESSIONNAME.
        public bool IsTerminalServices
        {
            get
            {
                string sessionName = Environment.GetEnvironmentVariable("SESSIONNAME");
                return sessionName != null && sessionName.StartsWith("RDP-", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
