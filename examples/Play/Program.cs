// Does Unity's part and no more. Arguments: a RuntimePlatform name, the WeMob app key, the channel id.
using Ixberex;
using SydaTia.Game;
using System;
using System.Threading;
using UnityEngine;

Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
AppConfig.S.WeMobAppkey = args[1];
AppConfig.S.WeMobChannelID = args[2];
var launcher = new GameObject("GameLauncher").AddComponent<GameLauncher>();
launcher.Start();
while (!launcher.hotUpdateNode.isFinish)
{
    Thread.Sleep(10);
}
Debug.Log("config_test_string: " + RemoteConfigMgr_Firebase.S.GetRemoteConfValue("config_test_string").StringValue);
for (int i = 0; i < 4; i++)
{
    Debug.Log("sprite: " + BallSpriteMgr.S.GetSprite().name);
}
