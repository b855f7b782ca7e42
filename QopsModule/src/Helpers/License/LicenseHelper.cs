using System;
using System.IO;
using LicenseSpot.Framework;

namespace QopsModule.Helpers.License
{
    /// <summary>
    /// Activates, deactivates and checks the licence of a key. A key can be activated on several
    /// slots of one machine (parallel licences); slot n has its own hardware id
    /// (CustomMachineProfile.LicenseId = n) and keeps its licence file in
    /// ~/qopsconfig/licenses/n. Without -Additional only slot 1 is used.
    /// </summary>
    public static class LicenseHelper
    {
        /// <summary>
        /// The public key that signs the product's licences is not part of this source tree, so
        /// it is empty and no licence file validates.
        /// </summary>
        public const string PUBLIC_KEY = "";

        /// <summary>
        /// How many slots (parallel licences) one machine may activate with -Additional.
        /// </summary>
        public const int MAX_LICENSE_ID = 5;

        public static string Key { get; set; }

        public static string GetLicenseFolder(int licenseId)
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).Cd("qopsconfig").Cd("licenses").Cd(licenseId.ToString());
        }

        /// <summary>
        /// Throws, with the reason, unless the licence of the current slot is activated for key
        /// and valid.
        /// </summary>
        public static void CheckLicense(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ExtendedLicenseException("No license key is set. Set it with QOps-SetLicense and activate it with QOps-Activate");
            }
            Key = key;
            var license = LoadLicense(CustomMachineProfile.LicenseId);
            if (!license.Validate())
            {
                throw new ExtendedLicenseException("License is not valid: " + license.InvalidReason);
            }
            if (license.SerialNumber != key)
            {
                throw new ExtendedLicenseException("License is not valid: this machine is activated for another key");
            }
        }

        /// <summary>
        /// The first slot not yet activated, or -1 when every allowed slot is.
        /// </summary>
        public static int FindNextLicenseId(bool additional)
        {
            for (var id = 1; id <= (additional ? MAX_LICENSE_ID : 1); id++)
            {
                if (!IsActivated(id))
                {
                    return id;
                }
            }
            return -1;
        }

        /// <summary>
        /// The highest activated slot, or 0 when none is.
        /// </summary>
        public static int FindLastLicenseId(bool additional)
        {
            for (var id = additional ? MAX_LICENSE_ID : 1; id > 0; id--)
            {
                if (IsActivated(id))
                {
                    return id;
                }
            }
            return 0;
        }

        /// <summary>
        /// Activates Key on the licence server for the slot and stores the licence it sends.
        /// </summary>
        public static void Activate(int licenseId)
        {
            CustomMachineProfile.LicenseId = licenseId;
            var content = new PatchedLicense().Activate(Key, false);
            var folder = Directory.CreateDirectory(GetLicenseFolder(licenseId));
            PatchedLicenseManager.SaveNewFile(content, folder.FullName);
        }

        public static void Deactivate()
        {
            Deactivate(CustomMachineProfile.LicenseId);
        }

        /// <summary>
        /// Deactivates the slot's licence on the licence server and removes it from the machine.
        /// </summary>
        public static void Deactivate(int licenseId)
        {
            LoadLicense(licenseId).Deactivate();
            Directory.Delete(GetLicenseFolder(licenseId), true);
        }

        private static bool IsActivated(int licenseId)
        {
            var license = LoadLicense(licenseId);
            return !license.IsEmpty && license.SerialNumber == Key && license.IsActivated;
        }

        /// <summary>
        /// The licence stored for the slot, empty when there is none; the slot becomes current.
        /// </summary>
        private static PatchedLicense LoadLicense(int licenseId)
        {
            CustomMachineProfile.LicenseId = licenseId;
            var folder = GetLicenseFolder(licenseId);
            var info = new LicenseValidationInfo { SearchPaths = Directory.Exists(folder) ? new[] { folder } : null };
            return PatchedLicenseManager.GetLicense(typeof(LicenseHelper), null, info);
        }
    }
}
