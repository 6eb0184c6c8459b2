/*
 * Starts the Firebase remote-config setup and fetch when this node begins, and marks the node
 * finished once the fetch reports back, whether it succeeded or not.
 */
using DG.Tweening;
using Ixberex;
using UnityEngine;

namespace SydaTia.Game
{
    public class HotUpdateNode : ExecuteNode
    {
        public HotUpdateNode()
        {
        }

        public override void OnBegin()
        {
            TSingleton<RemoteConfigMgr_Firebase>.S.Init();
            TSingleton<RemoteConfigMgr_Firebase>.S.StartChecker(OnUpdateFinish);
        }

        protected void OnUpdateFinish()
        {
            isFinish = true;
        }
    }
}
