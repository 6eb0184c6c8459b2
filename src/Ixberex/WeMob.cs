/*
 * Sets up an Android ad SDK through Unity's Java bridge, using lazily created handles to the
 * current activity, the SDK class and its instance object. Init gets the instance through a static
 * "instance" call, passes it the app key and channel ID from AppConfig, then initializes it with
 * the activity. Each handle is cached after first use, so later reads reuse the same Java object.
 */
using UnityEngine;

namespace Ixberex
{
    public class WeMob : TSingleton<WeMob>
    {
        #region Private Field

        private AndroidJavaObject m_ActivityObject;

        private AndroidJavaClass m_SdkClass;
        private AndroidJavaObject m_SdkInstanceObject;

        #endregion

        #region Public

        public WeMob() { }

        /// <summary>
        /// 获取当前activity对象
        /// </summary>
        public AndroidJavaObject activityObject
        {
            get
            {
                if (m_ActivityObject == null)
                {
                    var unityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    // Reads the static currentActivity field of UnityPlayer once; later reads
                    // return the cached object.
                    m_ActivityObject = unityplayer.GetStatic<AndroidJavaObject>("currentActivity");
                }
                return m_ActivityObject;
            }
        }

        public AndroidJavaObject SDKInstanceObject
        {
            get
            {
                if (m_SdkInstanceObject == null)
                {
                    m_SdkInstanceObject = SdkClass.CallStatic<AndroidJavaObject>("instance");
                }


                return m_SdkInstanceObject;
            }
        }

        public AndroidJavaClass SdkClass
        {
            get
            {
                if (m_SdkClass == null)
                {
                    m_SdkClass = new AndroidJavaClass("com.wemob.ads.Sdk");
                }

                return m_SdkClass;
            }
        }

        public void Init()
        {
            // AndroidJavaObject calls need the Android Java runtime, so on other platforms Init
            // does nothing and no handle is created.
            if (Application.platform == RuntimePlatform.Android)
            {
                SDKInstanceObject.Call("setAppKey", AppConfig.S.WeMobAppkey);
                SDKInstanceObject.Call("setChannelId", AppConfig.S.WeMobChannelID);
                SDKInstanceObject.Call("init", activityObject);
            }
        }

        #endregion
    }
}
