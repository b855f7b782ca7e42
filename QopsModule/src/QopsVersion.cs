namespace QopsModule
{
    public static class QopsVersion
    {
        /// <summary>
        /// The module's assembly version, e.g. "1.0.0.0".
        /// </summary>
        public static string Version()
        {
            return typeof(QopsVersion).Assembly.GetName().Version.ToString();
        }
    }
}
