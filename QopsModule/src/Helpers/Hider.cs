namespace QopsModule.Helpers;

internal class Hider
{
    /// <summary>
    ///     Hides part of the license key
    /// </summary>
    /// <param name="licenseKey">License key</param>
    /// <returns>Hided license key</returns>
    public static string HideLicenseKey(string licenseKey)
    {
        // Needs at least 5 characters or Substring throws; keys of 10 characters or fewer expose
        // every character around the mask.
        return licenseKey.Substring(0, 5) + "****-****-****" + licenseKey.Substring(licenseKey.Length - 5);
    }
}
