using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QopsModule.Helpers;

namespace QopsModule
{
    /// <summary>
    /// The settings a cmdlet works with. Only the repository settings (those marked JsonProperty)
    /// go into the repository file .qopsconfig; the server settings belong to a profile of the
    /// user's profile store and are joined in by AddProfileInfo.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class QopsConfig
    {
        /// <summary>
        /// Empty means the profile is chosen as AddProfileInfo says.
        /// </summary>
        [JsonProperty]
        public string Profile { get; set; } = "";

        [JsonProperty]
        public string Filter { get; set; } = "*";

        [JsonProperty]
        public string ExtensionsFilter { get; set; } = "*";

        [JsonProperty]
        public string Ignore { get; set; } = "";

        [JsonProperty]
        public string Reduce { get; set; } = "";

        [JsonProperty]
        public string AppSubfolders { get; set; } = "";

        [JsonProperty]
        public bool UseBuildDiffs { get; set; }

        [JsonProperty]
        public bool SkipExtensions { get; set; }

        [JsonProperty]
        public bool IncludeBookmarks { get; set; }

        [JsonProperty]
        public EOLStyle? EOLStyle { get; set; }

        [JsonProperty]
        public Dictionary<string, string> Placeholders { get; set; }

        public QopsMode Mode { get; set; } = QopsMode.QlikSense;
        public string SenseUrl { get; set; }
        public string SenseUser { get; set; }
        public string SenseCertificate { get; set; }
        public string SensePassword { get; set; }
        public QlikSenseAuthMode QlikSenseAuthMode { get; set; }
        public string QlikSenseOAuthAccessToken { get; set; }
        public string QlikSenseOAuthRefreshToken { get; set; }
        public Uri QopsProxyOauthUrl { get; set; }
        public string SenseSessionCookie { get; set; }
        public string JwtToken { get; set; }
        public string ApiKey { get; set; }
        public string Prefix { get; set; }
        public EOLStyle? GlobalEOLStyle { get; set; }

        /// <summary>
        /// Line endings to write: the repository style, else the profile's, else git's core.eol,
        /// else the system's.
        /// </summary>
        public EOLStyle EOL
        {
            get
            {
                return EOLStyle ?? GlobalEOLStyle ?? QopsConfigurator.GetGitEOLStyle() ?? QopsConfigurator.GetSystemEOLStyle();
            }
        }

        /// <summary>
        /// The host name of SenseUrl; it names the server that stored properties belong to.
        /// </summary>
        public string GetHost()
        {
            return Uri.TryCreate(SenseUrl, UriKind.Absolute, out var uri) ? uri.Host : SenseUrl;
        }

        public QopsConfigProfile GetProfile()
        {
            return new QopsConfigProfile
            {
                ProfileName = Profile,
                Mode = Mode,
                SenseUrl = SenseUrl,
                SenseUser = SenseUser,
                SenseCertificate = SenseCertificate,
                SensePassword = SensePassword,
                QlikSenseAuthMode = QlikSenseAuthMode,
                QlikSenseOAuthAccessToken = QlikSenseOAuthAccessToken,
                QlikSenseOAuthRefreshToken = QlikSenseOAuthRefreshToken,
                QopsProxyOauthUrl = QopsProxyOauthUrl,
                SenseSessionCookie = SenseSessionCookie,
                JwtToken = JwtToken,
                ApiKey = ApiKey,
                Prefix = Prefix,
                GlobalEOLStyle = GlobalEOLStyle
            };
        }

        /// <summary>
        /// Joins the server settings of one profile in. The profile is the cmdlet's -Profile, else
        /// the one the repository file names, else the QopsProfile environment profile. A profile
        /// not in the store is an error, unless newProfile asks for a new one, which starts empty.
        /// A relative certificate path is taken from the profile folder.
        /// </summary>
        public QopsConfig AddProfileInfo(List<QopsConfigProfile> profiles, string cmdletProfile, string environmentProfile, string profilePath, bool newProfile)
        {
            var names = new[] { cmdletProfile, Profile, environmentProfile };
            var chosen = names.FirstOrDefault(x => !string.IsNullOrEmpty(x)) ?? "default";
            var name = chosen.ToLower();
            var profile = profiles?.FirstOrDefault(x => x.ProfileName?.ToLower() == name);
            if (profile == null)
            {
                if (!newProfile)
                {
                    throw new Exception("There is no profile named " + name);
                }
                profile = new QopsConfigProfile();
            }

            Profile = name;
            Mode = profile.Mode;
            SenseUrl = profile.SenseUrl;
            SenseUser = profile.SenseUser;
            SenseCertificate = string.IsNullOrEmpty(profile.SenseCertificate) ? profile.SenseCertificate : profilePath.Cd(profile.SenseCertificate);
            SensePassword = profile.SensePassword;
            QlikSenseAuthMode = profile.QlikSenseAuthMode;
            QlikSenseOAuthAccessToken = profile.QlikSenseOAuthAccessToken;
            QlikSenseOAuthRefreshToken = profile.QlikSenseOAuthRefreshToken;
            QopsProxyOauthUrl = profile.QopsProxyOauthUrl;
            SenseSessionCookie = profile.SenseSessionCookie;
            JwtToken = profile.JwtToken;
            ApiKey = profile.ApiKey;
            Prefix = profile.Prefix;
            GlobalEOLStyle = profile.GlobalEOLStyle;
            return this;
        }

        /// <summary>
        /// The profile's settings followed by the repository's, as indented JSON.
        /// </summary>
        public override string ToString()
        {
            var json = JObject.FromObject(GetProfile());
            json.Merge(JObject.FromObject(this));
            return json.ToString();
        }
    }

    /// <summary>
    /// One entry of the profile store ~/qopsconfig/.qopsconfig: the server settings under a name.
    /// </summary>
    public class QopsConfigProfile
    {
        public string ProfileName { get; set; }
        public QopsMode Mode { get; set; } = QopsMode.QlikSense;
        public string SenseUrl { get; set; }
        public string SenseUser { get; set; }
        public string SenseCertificate { get; set; }
        public string SensePassword { get; set; }
        public QlikSenseAuthMode QlikSenseAuthMode { get; set; }
        public string QlikSenseOAuthAccessToken { get; set; }
        public string QlikSenseOAuthRefreshToken { get; set; }
        public Uri QopsProxyOauthUrl { get; set; }
        public string SenseSessionCookie { get; set; }
        public string JwtToken { get; set; }
        public string ApiKey { get; set; }
        public string Prefix { get; set; }
        public EOLStyle? GlobalEOLStyle { get; set; }
    }
}
