using Firebase.RemoteConfig;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

namespace Ixberex
{
    public class RemoteConfigMgr_Firebase : TSingleton<RemoteConfigMgr_Firebase>
    {
        private Action m_CheckerCallback;

        public RemoteConfigMgr_Firebase()
        {
        }

        public void Init()
        {
            InitFirebaseRemoteConf();
        }

        /// <summary>
        /// Fetches; the callback runs once the fetch has reported back, whether it succeeded or not.
        /// </summary>
        public void StartChecker(Action callback)
        {
            m_CheckerCallback = callback;
            FetchRemoteConf();
        }

        private void InitFirebaseRemoteConf()
        {
            // Defaults are set only once the Firebase dependency check reports back through
            // SDKMgr.
            TMonoSingleton<SDKMgr>.S.RegisterFirebaseDepInitCB(InitDefaultConf);
        }

        /// <summary>
        /// Defaults answer any key before a fetch is activated, or any key the server lacks.
        /// </summary>
        private void InitDefaultConf()
        {
            var defaults = new Dictionary<string, object>();
            // These are the values that are used if we haven't fetched data from the
            // server
            // yet, or if we ask for values that the server doesn't have:
            defaults.Add("config_test_string", "default local string");
            defaults.Add("config_test_int", 1);
            defaults.Add("config_test_float", 1.0);
            defaults.Add("config_test_bool", false);
            FirebaseRemoteConfig.SetDefaults(defaults);
        }

        public ConfigValue GetRemoteConfValue(string key)
        {
            // A null namespace reads from the default namespace.
            return FirebaseRemoteConfig.GetValue(key, null);
        }

        public void FetchRemoteConf()
        {
            // A zero cache expiry asks the server every time, which makes throttling more likely.
            // The continuation may run off the Unity main thread, so it only logs and activates.
            FirebaseRemoteConfig.FetchAsync(TimeSpan.Zero).ContinueWith(OnFetchComplete);
        }

        /// <summary>
        /// completed事件回调
        /// </summary>
        /// <param name="fetchTask"></param>
        private void OnFetchComplete(Task fetchTask)
        {
            if (fetchTask.IsCanceled)
            {
                Log.i("Fetch canceled.");
            }
            else if (fetchTask.IsFaulted)
            {
                Log.i("Fetch encountered an error.");
            }
            else if (fetchTask.IsCompleted)
            {
                Log.i("Fetch completed successfully!");
            }
            // Status is read from Info rather than the task, so cancel and fault still fall
            // through to this check.
            var info = FirebaseRemoteConfig.Info;
            switch (info.LastFetchStatus)
            {
                case LastFetchStatus.Success:
                    // Fetched values take effect only once activated; until then reads return the
                    // old or default values.
                    FirebaseRemoteConfig.ActivateFetched();
                    break;
                case LastFetchStatus.Failure:
                    switch (info.LastFetchFailureReason)
                    {
                        case FetchFailureReason.Error:
                            Log.i("Fetch failed for unknown reason");
                            break;
                        case FetchFailureReason.Throttled:
                            Log.i("Fetch throttled until " + info.ThrottledEndTime);
                            break;
                    }
                    break;
                case LastFetchStatus.Pending:
                    Log.i("Latest Fetch call still pending.");
                    break;
            }
            m_CheckerCallback?.Invoke();
        }


    }
}
