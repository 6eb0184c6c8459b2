using Ixberex;
using UnityEngine;

namespace SydaTia.Game
{
    /// <summary>
    /// Held by the first scene; Unity calls its Start.
    /// </summary>
    public class GameLauncher : MonoBehaviour
    {
        public HotUpdateNode hotUpdateNode = new HotUpdateNode();

        public void Start()
        {
            WeMob.S.Init();
            BallSpriteMgr.S.InitMgr();
            hotUpdateNode.OnBegin();
        }
    }
}
