/*
 * Minimal contract for app information, the type ShowApps returns as a list; it exposes only a
 * settable name.
 */
using LicenseSpot.Framework;
using QmsApi;
using Qlik.Engine;
using Qlik.Sense.Client;
using QopsModule.Helpers;
using System.Management.Automation;
using ExifLibrary;

namespace QopsModule.Helpers
{
    public interface IAppInfo
    {
        string Name { get; set; }
    }
}
