// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// LicenseFile: the XML of a licence file on disk. It only reads the file; it checks nothing.

using System.IO;
using System.Xml;

namespace LicenseSpot.Framework
{
    public class LicenseFile
    {
        public LicenseFile(string fullName)
        {
            // PatchedLicense.Activate ends a saved licence file with a zero byte, which is not
            // allowed in XML, so trailing zero bytes and white space are cut before parsing.
            string text = File.ReadAllText(fullName).TrimEnd('\0', ' ', '\t', '\r', '\n');
            XmlDocument document = new XmlDocument();
            document.LoadXml(text);
            LicenseContent = document;
        }

        // Not public: PatchedLicense.FromLicenseFile reads it by reflection, with
        // GetProperty("LicenseContent", BindingFlags.NonPublic | BindingFlags.Instance).
        internal XmlDocument LicenseContent { get; }
    }
}
