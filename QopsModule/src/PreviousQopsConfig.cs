namespace QopsModule
{
    /// <summary>
    /// The old repository file, which held the server settings too: every property is read.
    /// </summary>
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptOut)]
    public class PreviousQopsConfig : QopsConfig
    {
        public PreviousQopsConfig()
        {
            // Filter defaults to "*", so a legacy config that has no filter matches everything.
            Filter = "*";
        }

        /// <summary>
        /// Converts the previous configuration object to a new configuration based on the just needed attributes for extensions export and import
        /// </summary>
        /// <returns>QopsConfig with basic attributes populated and only valid for extensions operation</returns>
        public QopsConfig ToQopsConfig()
        {
            return new QopsConfig
            {
                Profile = Profile.ToLower(),
                Mode = Mode,
                QlikSenseAuthMode = QlikSenseAuthMode,
                QlikSenseOAuthAccessToken = QlikSenseOAuthAccessToken,
                QlikSenseOAuthRefreshToken = QlikSenseOAuthRefreshToken,
                QopsProxyOauthUrl = QopsProxyOauthUrl,
                SenseCertificate = SenseCertificate,
                SensePassword = SensePassword,
                SenseSessionCookie = SenseSessionCookie,
                SenseUrl = SenseUrl,
                SenseUser = SenseUser,
                Filter = Filter,
                ExtensionsFilter = ExtensionsFilter,
                Ignore = Ignore,
                Reduce = Reduce,
                AppSubfolders = AppSubfolders,
                UseBuildDiffs = UseBuildDiffs,
                SkipExtensions = SkipExtensions,
                IncludeBookmarks = IncludeBookmarks,
                Prefix = Prefix,
                JwtToken = JwtToken,
                ApiKey = ApiKey
            };
        }



    }
}
