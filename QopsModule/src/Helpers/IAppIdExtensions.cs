/*
 * Builds SenseAppInfo rows from Qlik app identifiers in three ways: the QRS variant adds the
 * owner, the bare variant leaves Owner null, and the SaaS variant reads owner, space name and
 * publish state from the cloud app record. Each variant formats the last reload time through
 * ParseDate.
 */
using System;
using System.Globalization;
using Qlik.Engine;

namespace QopsModule.Helpers;

public static class IAppIdExtensions
{
    public static IAppIdentifier GetAppIdentifier(this IApp app)
    {
        return app.Session.Session.AppIdentifier;
    }

    /// <summary>
    /// The owner comes from one QRS call per app.
    /// </summary>
    public static SenseAppInfo GetSenseAppInfo(this IAppIdentifier id, QrsHelper qrsHelper) =>
        new SenseAppInfo
        {
            AppId = id,
            Id = id.AppId,
            Name = id.AppName,
            Owner = qrsHelper.GetAppOwner(id.AppId),
            Stream = ExtractStreamFromId(id),
            Published = id.Meta.Get<bool>("published"),
            FileSize = id.FileSize,
            LastReloadTime = ParseDate(id.LastReloadTime)
        };

    /// <summary>
    /// Accepts only MM/dd/yyyy HH:mm:ss text in the invariant culture and rewrites it as yyyy-MM-dd
    /// HH:mm, dropping the seconds; null or any other shape yields an empty string.
    /// </summary>
    public static string ParseDate(string time)
    {
        var result = "";
        var format = "MM/dd/yyyy HH:mm:ss";  // specify the expected date format
        if (DateTime.TryParseExact(time, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime timeResult))
        {
            result = timeResult.ToString("yyyy-MM-dd HH:mm");
        }
        return result;
    }

    public static SenseAppInfo GetSenseAppInfo(this IAppIdentifier id) =>
        new SenseAppInfo
        {
            AppId = id,
            Id = id.AppId,
            Name = id.AppName,
            Stream = ExtractStreamFromId(id),
            Published = id.Meta.Get<bool>("published"),
            FileSize = id.FileSize,
            LastReloadTime = ParseDate(id.LastReloadTime)
        };

    public static SenseAppInfo GetSenseAppInfo(this IAppIdentifier id, QlikSaasHelper qlikSaasHelper)
    {
        var qlikSaasApp = qlikSaasHelper.GetAppById(id.AppId);

        // AppId stays unset here, a missing spaceId gives an empty Stream without a space lookup,
        // and Published means the cloud record has a non-empty publishTime.
        return new SenseAppInfo
        {            
            Id = id.AppId,
            Name = id.AppName,
            Owner = new QopsOwner() { name = qlikSaasApp.attributes.owner, ownerId = qlikSaasApp.attributes.ownerId},
            Stream = string.IsNullOrEmpty(qlikSaasApp.attributes?.spaceId) ? "" : qlikSaasHelper.GetSpace(qlikSaasApp.attributes.spaceId).name,
            Published = !string.IsNullOrEmpty(qlikSaasApp.attributes.publishTime),
            FileSize = id.FileSize,
            LastReloadTime = ParseDate(id.LastReloadTime)
        };        
    }        

    /// <summary>
    /// The apps of the tenant, which the cloud helper lists.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<IAppIdentifier> GetAppIdentifiers(this QcsLocation location, QlikSaasHelper qlikSaasHelper)
    {
        return qlikSaasHelper.GetAppIdentifiers();
    }

    private static string ExtractStreamFromId(IAppIdentifier appId)
    {
        var streamStructure = appId.Meta.Get<AbstractStructure>("stream");
        // An app with no stream metadata gets an empty string rather than null.
        if (streamStructure != null) return streamStructure.Get<string>("name");

        return "";
    }
}
