using System;
using System.Collections.Generic;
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

// The world the tests of this file share: the role Hero (rid 501) of player1 in the world.
public sealed class BattleWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public readonly List<SprotoTypeBase> Received = new List<SprotoTypeBase>();
    public BattleWorld() => GameServer.Game.Received += (uid, request) => { lock (Received) Received.Add(request); };
    public void Dispose() => Stop(Server);
}

// Encounters and battles as the host plays them. The settings' monster (Monster row 16001, 40 hp,
// attack 14, defence 6) meets the role (60 of 100 hp, 50 mp, attack 30, defence 10): an attack takes
// 30 - 6 = 24 of its hp, its attack 14 - 10 = 4 of the role's.
[Collection("Engine")]
public class BattleTests : IClassFixture<BattleWorld>
{
    readonly BattleWorld world;
    public BattleTests(BattleWorld world) => this.world = world;

    static void Until(Func<bool> done)
    {
        for (var clock = Stopwatch.StartNew(); !done(); Player.Tick())
            if (clock.Elapsed.TotalSeconds > 30) throw new Xunit.Sdk.XunitException("timed out");
    }

    // Taps the fighter of that battle number where the battle camera shows it.
    static void TapFighter(long battleNo)
    {
        Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(BattleScene.Instance.m_battleRoleGo[battleNo].transform.position);
        Device.Tap(at.x, at.y);
    }

    // The loop button swaps to its stop button, and a walk then meets the monster: the battle screen
    // waits for a command.
    static void Encounter()
    {
        Click("UIHome/btnBumpEnemy");
        Shown("UIHome/btnBumpEnemy2");
        Vector3 cell = SingletonMono<CameraMgr>.Instance.TileCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld(10, 13) + new Vector3(0, 0.23f));
        Device.Tap(cell.x, cell.y);
        Shown("UIBattleHome/battleCmdCtrl/atkToggle");
        Until(() => BattleScene.Instance.initFinishFlag);
    }

    // Back at the home screen with the loop off, as the tests found it.
    static void LoopOff()
    {
        Click("UIHome/btnBumpEnemy2");
        Shown("UIHome/btnBumpEnemy");
    }

    int Commands => world.Received.Count(r => r is Battle_BattleRoleCmd.request);

    [Fact]
    public void AWalkInTheLoopMeetsTheMonsterThatFallsToTwoAttacksAndTheWorldIsBack()
    {
        Encounter();
        // No command is armed: the tap on the monster picks no target and shows the fighter instead.
        int sent = Commands;
        TapFighter(22);
        Shown("UIBattleRoleInfo/root/txtName", "青皮狼");
        Shown("UIBattleRoleInfo/root/txtHp", "HP：40/40");
        Assert.Equal(sent, Commands);
        Click("UIBattleRoleInfo/Mask");

        Click("atkToggle/bg");
        Shown("UIBattleCmdSelectPrompt");
        TapFighter(22);
        Until(() => Commands == sent + 1);
        // The next turn arms the attack again (the last command); closing its prompt leaves the tap to the info.
        Click("UIBattleCmdSelectPrompt/btnClose");
        TapFighter(22);
        Shown("UIBattleRoleInfo/root/txtHp", "HP：16/40");
        Click("UIBattleRoleInfo/Mask");
        TapFighter(2);
        Shown("UIBattleRoleInfo/root/txtHp", "HP：56/100");

        Click("atkToggle/bg");
        Shown("UIBattleCmdSelectPrompt");
        TapFighter(22);
        Shown("UIHome/btnBumpEnemy2");
        Assert.IsType<Gaming>(SingletonTemplate<StateMachine>.Instance.CurrentState);
        LoopOff();
    }
}
