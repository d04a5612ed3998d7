using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using Sproto;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// The world that the tests of TasksTests share: player1's role Hero (rid 501) on map 1 at (10, 10),
// the game server's NPC 22001 at (12, 10).
public class TasksWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

// NPC talk, quests and daily tasks, the activity hub and dungeons, sign-in and the lottery, as the
// host plays them in the world; each test leaves the home screen as it found it.
[Collection("Engine")]
public class TasksTests : IClassFixture<TasksWorld>, IDisposable
{
    readonly ConcurrentQueue<SprotoTypeBase> sent = new ConcurrentQueue<SprotoTypeBase>();
    readonly Action<int, SprotoTypeBase> watch;

    public TasksTests(TasksWorld world)
    {
        watch = (uid, request) => sent.Enqueue(request);
        GameServer.Game.Received += watch;
    }

    public void Dispose() => GameServer.Game.Received -= watch;

    // Ticks the player until the game server has got a T that matches.
    T Sent<T>(Func<T, bool> match) where T : SprotoTypeBase
    {
        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 30; System.Threading.Thread.Sleep(10))
        {
            if (sent.OfType<T>().FirstOrDefault(match) is T got) return got;
            Player.Tick();
        }
        throw new Xunit.Sdk.XunitException("not sent: " + typeof(T).DeclaringType.Name);
    }

    // Taps the NPC standing on the map (its figure, seen through the object camera, once the camera
    // has come to the main role).
    static void TapNpc(long rid)
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.ObjCamera.transform;
        for (var clock = Stopwatch.StartNew(); !SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps.ContainsKey(rid)
            || Vector2.Distance(camera.position, Singleton<MainLogic>.Instance.m_MainRoleGo.transform.position) > 0.001f; Player.Tick())
            if (clock.Elapsed.TotalSeconds > 30) throw new Xunit.Sdk.XunitException("no NPC " + rid);
        RoleNormalEvent npc = SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[rid];
        Vector3 screen = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld((int)npc.m_curPos.x, (int)npc.m_curPos.y) + new Vector3(0, 0.23f));
        Device.Tap(screen.x, screen.y);
    }

    [Fact]
    public void TappingTheNpcShowsItsNameWordsAndMenu()
    {
        TapNpc(22001);
        Shown("UINPCDialog/txtName", "老村长");
        Shown("UINPCDialog/txtContent", "年轻人，村里最近不太平，你愿意帮忙吗？");
        Shown("funcLayout/22001/txt", "打听消息");
        Click("funcLayout/999999999");
    }
}
