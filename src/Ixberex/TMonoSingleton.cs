using UnityEngine;

namespace Ixberex
{
    public class TMonoSingleton<T> : MonoBehaviour where T : TMonoSingleton<T>, new()
    {
        private static T m_Instance;

        /// <summary>
        /// Created on first use, as a component of its own GameObject that is kept across scenes.
        /// </summary>
        public static T S
        {
            get
            {
                if (m_Instance == null)
                {
                    var obj = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(obj);
                    m_Instance = obj.AddComponent<T>();
                    m_Instance.OnSingletonInit();
                }
                return m_Instance;
            }
        }

        public virtual void OnSingletonInit()
        {
        }
    }
}
