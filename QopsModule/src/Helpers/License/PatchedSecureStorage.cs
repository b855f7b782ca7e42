using System.IO;
using LicenseSpot.Framework;
using Newtonsoft.Json;

namespace QopsModule.Helpers.License
{
    /// <summary>
    /// Keeps the usage state of a licence (first use, last validation, connection) in
    /// state.json beside the licence file of the current slot.
    /// </summary>
    public class PatchedSecureStorage
    {
        private readonly string _path;

        public PatchedSecureStorage(PatchedLicense license)
        {
            _path = Path.Combine(LicenseHelper.GetLicenseFolder(CustomMachineProfile.LicenseId), "state.json");
        }

        /// <summary>
        /// Null until a state has been saved.
        /// </summary>
        public LicenseState GetState()
        {
            return File.Exists(_path) ? JsonConvert.DeserializeObject<LicenseState>(File.ReadAllText(_path)) : null;
        }

        public void SaveState(LicenseState state)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, JsonConvert.SerializeObject(state));
        }
    }
}
