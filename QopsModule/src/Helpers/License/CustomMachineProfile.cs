/*
 * Builds a licensing fingerprint for the machine. GetHardwareId joins machine-specific strings
 * and, when LicenseId is nonzero, appends the license suffix and the user name. It then hashes the
 * UTF-8 bytes and returns the digest as Base64. On Windows the parts come from two WMI-backed
 * private properties; elsewhere they come from the host name and a network adapter's MAC address.
 * LicenseId is shared static state, so changing it changes every id computed afterwards.
 */
using System;
using System.Linq;
using System.Management;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace QopsModule.Helpers.License
{
    public class CustomMachineProfile
    {
        /// <summary>
        /// Defaults to 1. Any nonzero value adds ":&lt;id&gt;" and the user name to the
        /// fingerprint; 0 leaves both out.
        /// </summary>
        public static int LicenseId { get; set; } = 1;
        /// <summary>
        /// Get Hard Drive Serial Number
        /// </summary>
        private static string HardDriveSerialNumber
        {
            get
            {
                try
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        // Takes the drive letter and colon of the system folder, e.g.
                        // "C:\Windows\system32" gives "C:", to address that logical disk in WMI.
                        var rootDrive = Environment.SystemDirectory.Substring(0, 2);
                        return new ManagementObject(string.Format("Win32_LogicalDisk.DeviceID=\"{0}\"", rootDrive)).GetPropertyValue("VolumeSerialNumber").ToString();
                    }
                    else
                    {
                        return System.IO.File.ReadAllText("/var/lib/dbus/machine-id");
                    }
                }
                catch (Exception)
                {
                    // Any failure yields an empty string, and the fingerprint then drops this part
                    // without notice.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get Processor ID
        /// </summary>
        private static string ProcessorSerialNumber
        {
            get
            {
                try
                {
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        // This reads the baseboard's SerialNumber, whatever the property name
                        // says; only the first WMI result is used.
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_baseboard");
                        var data = searcher.Get();

                        foreach (ManagementObject wmi in data)
                        {
                            return wmi.GetPropertyValue("SerialNumber").ToString();
                        }

                        return string.Empty;
                    }
                    else
                    {
                        return System.IO.File.ReadAllText("/var/lib/dbus/machine-id");
                    }
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Get hardware id
        /// </summary>
        /// <returns></returns>
        public static string GetHardwareId()
        {
            var licensePart = string.Empty;
            if (LicenseId != 0) { licensePart = ":" + LicenseId.ToString(); }
            string hardwareId = string.Empty;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Example: volume "ABCD1234", baseboard "XYZ" and LicenseId 1 give "ABCD1234XYZ:1"
                // before the user name is appended.
                hardwareId = (HardDriveSerialNumber + ProcessorSerialNumber + licensePart);
            }
            else
            {
                var networkInterfaces = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic => nic.OperationalStatus == OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback);

                if (networkInterfaces == null || !networkInterfaces.Any())
                {
                    // With no adapter that is up and not loopback, the method returns an empty
                    // string instead of a hash.
                    Console.WriteLine($"[ERROR] No network interfaces found");
                    return string.Empty;
                }

                // Prefers the adapter named eth0; if none has that name, the next step falls back
                // to the first qualifying adapter.
                hardwareId = networkInterfaces
                    .FirstOrDefault(x => x.Name == "eth0")
                    ?.GetPhysicalAddress()
                    ?.ToString();

                if (hardwareId == null)
                {
                    hardwareId = networkInterfaces.First().GetPhysicalAddress()?.ToString() ?? string.Empty;
                }

                string hostName = Dns.GetHostName();
                // Example: host "node1", MAC "001122AABBCC" and LicenseId 1 give
                // "node1:001122AABBCC:1".
                hardwareId = hostName + ":" + hardwareId + licensePart;
            }

            // The user name is appended with no separator, so one machine yields different ids for
            // different accounts.
            if (LicenseId != 0) { hardwareId += Environment.UserName; }
            var hashAlgorithm = HashAlgorithm.Create("System.Security.Cryptography.HashAlgorithm");
            var bytes = Encoding.UTF8.GetBytes(hardwareId);
            var hash = hashAlgorithm.ComputeHash(bytes);
            return Convert.ToBase64String(hash);
        }
    }
}
