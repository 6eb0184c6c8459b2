// Stand-in for the Firebase SDK and its Remote Config server, called members only: the server's values
// are the key=value lines of the file that the setting FIREBASE_REMOTE_CONFIG names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available }

    public static class FirebaseApp
    {
        // The device check is not rebuilt: it reports Available.
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync() => Task.FromResult(DependencyStatus.Available);
    }
}

namespace Firebase.RemoteConfig
{
    public enum LastFetchStatus { Success, Failure, Pending }
    public enum FetchFailureReason { Error, Throttled }
    public class ConfigValue { public string StringValue; }

    public class ConfigInfo
    {
        public LastFetchStatus LastFetchStatus;
        public FetchFailureReason LastFetchFailureReason;
        public DateTime ThrottledEndTime;
    }

    public static class FirebaseRemoteConfig
    {
        private static IDictionary<string, object> m_Defaults = new Dictionary<string, object>();
        private static Dictionary<string, string> m_Fetched, m_Active = new Dictionary<string, string>();
        public static readonly ConfigInfo Info = new ConfigInfo();

        public static void SetDefaults(IDictionary<string, object> defaults) => m_Defaults = defaults;

        public static ConfigValue GetValue(string key, string ns) => new ConfigValue
        {
            StringValue = m_Active.TryGetValue(key, out var value) ? value
                : m_Defaults.TryGetValue(key, out var def) ? Convert.ToString(def, CultureInfo.InvariantCulture) : ""
        };

        // With no setting or no file, the task faults and Info keeps Failure with reason Error.
        public static Task FetchAsync(TimeSpan cacheExpiration) => Task.Run(() =>
        {
            Info.LastFetchStatus = LastFetchStatus.Failure;
            Info.LastFetchFailureReason = FetchFailureReason.Error;
            m_Fetched = File.ReadLines(Environment.GetEnvironmentVariable("FIREBASE_REMOTE_CONFIG")).Where(l => l.Contains('='))
                .Select(l => l.Split('=', 2)).ToDictionary(p => p[0].Trim(), p => p[1].Trim());
            Info.LastFetchStatus = LastFetchStatus.Success;
        });

        public static bool ActivateFetched()
        {
            m_Active = m_Fetched;
            return true;
        }
    }
}
