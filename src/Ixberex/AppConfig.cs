namespace Ixberex
{
    /// <summary>
    /// In Unity the fields are set in the inspector.
    /// </summary>
    public class AppConfig : TSingleton<AppConfig>
    {
        public string WeMobAppkey;
        public string WeMobChannelID;
    }
}
