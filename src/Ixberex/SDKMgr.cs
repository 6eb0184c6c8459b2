/*
 * Starts the Firebase dependency check when the singleton is first created, and queues callbacks
 * that run only if the check reports Available; any other result is logged instead.
 */
using Firebase;
using System;
using System.Threading.Tasks;

namespace Ixberex
{
    public class SDKMgr : TMonoSingleton<SDKMgr>
    {
        /// <summary>
        /// Set by OnSingletonInit, which S calls on creation, before any callback can be
        /// registered.
        /// </summary>
        private Task<DependencyStatus> m_FirebaseDepTask;

        public override void OnSingletonInit()
        {
            m_FirebaseDepTask = FirebaseApp.CheckAndFixDependenciesAsync();
        }

        /// <summary>
        /// Runs the callback once the dependency check reports Available, at once if it already has.
        /// </summary>
        public void RegisterFirebaseDepInitCB(Action callback)
        {
            // With ExecuteSynchronously the callback runs on the thread that completes the check,
            // or inline if it has already completed.
            m_FirebaseDepTask.ContinueWith(task =>
            {
                if (task.Result == DependencyStatus.Available)
                {
                    callback();
                }
                else
                {
                    Log.i("Could not resolve all Firebase dependencies: " + task.Result);
                }
            }, TaskContinuationOptions.ExecuteSynchronously);
        }
    }
}
