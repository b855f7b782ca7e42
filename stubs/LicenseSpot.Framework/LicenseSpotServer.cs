// Replacement of the LicenseSpot licensing library, written from the module's callers; its licence server always refuses.
// LicenseSpotServer: stands in for the remote licence server. It never contacts the network and
// refuses every request with <rsp stat="fail"><err code="refused" msg="..."/></rsp>, which
// PatchedLicense.HandleApiResponse turns into an ExtendedLicenseException. No argument, setting
// or date changes that answer.

using System;
using System.Net;
using System.Xml;

namespace LicenseSpot.Framework
{
    public class LicenseSpotServer
    {
        // The address and proxy are not kept: nothing is ever sent.
        public LicenseSpotServer(string apiUrl, IWebProxy proxy)
        {
        }

        public string Activate(string serialNumber, string hardwareId)
        {
            return Refuse("Activate");
        }

        public string Deactivate(string serialNumber, string hardwareId)
        {
            return Refuse("Deactivate");
        }

        public string IsGenuine(string serialNumber, string hardwareId)
        {
            return Refuse("IsGenuine");
        }

        public string IsSubscriptionActive(string serialNumber)
        {
            return Refuse("IsSubscriptionActive");
        }

        public string LicenseGetContent(string serialNumber, string hardwareId)
        {
            return Refuse("LicenseGetContent");
        }

        public string LicenseCall(string serialNumber, int osBuild, int osMajor, int osMinor, string osLanguage,
            long installedRAM, string cpu, string gpu, bool isTerminalServices)
        {
            return Refuse("LicenseCall");
        }

        public string CheckOut(string serialNumber, string hardwareId, DateTime checkoutDate, bool allowSameMachine)
        {
            return Refuse("CheckOut");
        }

        public string CheckIn(string serialNumber, Guid connectionId)
        {
            return Refuse("CheckIn");
        }

        public string HeartBeat(string serialNumber, Guid connectionId)
        {
            return Refuse("HeartBeat");
        }

        public string GetConnection(string serialNumber, Guid connectionId)
        {
            return Refuse("GetConnection");
        }

        // HandleApiResponse reads the "stat" attribute of the root, then the "msg" and "code"
        // attributes of its first child.
        private static string Refuse(string request)
        {
            XmlDocument document = new XmlDocument();
            XmlElement response = document.CreateElement("rsp");
            response.SetAttribute("stat", "fail");
            XmlElement error = document.CreateElement("err");
            error.SetAttribute("code", "refused");
            error.SetAttribute("msg", "The licence server refused " + request + ": no licence server is reachable from this build.");
            response.AppendChild(error);
            document.AppendChild(response);
            return document.OuterXml;
        }
    }
}
