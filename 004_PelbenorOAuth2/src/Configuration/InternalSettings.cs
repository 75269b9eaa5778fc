namespace Pelbenor.OAuth2.Configuration {
    /// <summary>
    /// The application's own settings: its configuration file's appSettings.
    /// </summary>
    internal static class InternalSettings {
        /// <summary>
        /// The configured value of the setting, or the default when it is not configured.
        /// </summary>
        internal static string Get( string name, string defaultValue ) {
            return System.Configuration.ConfigurationManager.AppSettings[name] ?? defaultValue;
        }
    }
}
