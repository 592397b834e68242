namespace SuperDad.Configurations
{
    /// <summary>
    /// The app's store pages, added to every shared text.
    /// </summary>
    public static class ConfigurationManager
    {
        public const string PlayStoreLink = "https://play.google.com/store/apps";
        public const string AppStoreLink = "https://www.apple.com/app-store/";
    }
}
