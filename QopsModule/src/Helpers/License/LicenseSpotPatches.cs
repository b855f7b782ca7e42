namespace QopsModule.Helpers.License
{
    public static class LicenseSpotPatches
    {
        /// <summary>
        /// The machine's id for the licence server, for the current licence slot.
        /// </summary>
        public static string GetHardwareId()
        {
            return CustomMachineProfile.GetHardwareId();
        }
    }
}
