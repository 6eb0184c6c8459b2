/*
 * The tests run the game's startup pieces in process. They wait on a node's isFinish with a
 * bounded poll, capture console output to check the Java calls that WeMob makes, switch the remote
 * config source through an environment variable, and check the order and reloading of
 * BallSpriteMgr sprites.
 */
using Ixberex;
using SydaTia.Game;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// One class, so the tests that share the static singletons run one at a time.
public class GameTests
{
    /// <summary>
    /// Polls at most 500 times, 10 ms apart, so a node that never finishes fails its assert after
    /// about five seconds instead of hanging.
    /// </summary>
    private static bool Finished(ExecuteNode node)
    {
        for (int i = 0; i < 500 && !node.isFinish; i++)
        {
            Thread.Sleep(10);
        }
        return node.isFinish;
    }

    [Fact]
    public void LauncherStartFinishesHotUpdate()
    {
        var launcher = new GameObject("GameLauncher").AddComponent<GameLauncher>();
        launcher.Start();
        Assert.True(Finished(launcher.hotUpdateNode));
    }

    [Fact]
    public void WeMobInitCallsJavaOnAndroidOnly()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // Output is redirected because Java calls are reported through Debug.Log, which writes to
        // the console.
        Console.SetOut(output);
        AppConfig.S.WeMobAppkey = "KEY";
        AppConfig.S.WeMobChannelID = "CH";
        Application.platform = RuntimePlatform.LinuxPlayer;
        WeMob.S.Init();
        // On a platform other than Android, Init must print nothing at all.
        Assert.Equal("", output.ToString());
        Application.platform = RuntimePlatform.Android;
        WeMob.S.Init();
        Console.SetOut(console);
        var sdk = "com.wemob.ads.Sdk.instance().";
        Assert.EndsWith(sdk + "setAppKey(KEY)\n" + sdk + "setChannelId(CH)\n" + sdk + "init(com.unity3d.player.UnityPlayer.currentActivity)\n", output.ToString());
    }

    [Fact]
    public void HotUpdateFinishesWithDefaultsOrFetchedValues()
    {
        // With no setting the fetch faults, so the value has to come from the defaults.
        Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", null);
        var node = new HotUpdateNode();
        node.OnBegin();
        Assert.True(Finished(node));
        Assert.Equal("default local string", RemoteConfigMgr_Firebase.S.GetRemoteConfValue("config_test_string").StringValue);

        var file = Path.GetTempFileName();
        File.WriteAllText(file, "config_test_string=from the server\n");
        Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", file);
        node = new HotUpdateNode();
        node.OnBegin();
        Assert.True(Finished(node));
        Assert.Equal("from the server", RemoteConfigMgr_Firebase.S.GetRemoteConfValue("config_test_string").StringValue);
        // Cleared again so that later tests see no fetched file.
        Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", null);
    }

    [Fact]
    public void SpritesCycleFromFirstRowAndReloadAfterSecondInit()
    {
        BallSpriteMgr.S.InitMgr();
        var sprites = Enumerable.Range(0, 4).Select(i => BallSpriteMgr.S.GetSprite()).ToList();
        Assert.Equal(new[] { "Ball/ball_red", "Ball/ball_green", "Ball/ball_blue", "Ball/ball_red" }, sprites.Select(s => s.name));
        BallSpriteMgr.S.InitMgr();
        var reloaded = BallSpriteMgr.S.GetSprite();
        // After the second InitMgr, the next sprite is the second row's again, but as a newly
        // loaded object.
        Assert.Equal(sprites[1].name, reloaded.name);
        Assert.NotSame(sprites[1], reloaded);
    }
}
