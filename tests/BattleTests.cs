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
using static WorldTests;

// The world the tests of this file share: the role Hero (rid 501) of player1 in the world, of the fourth
// portrait (image 100060; its animation tables are the blank ones that every role image gets).
public sealed class BattleWorld : IDisposable
{
    public readonly GameServer.Server Server = World("account\tplayer2\tsecret2\t556\nrole\tplayer2\tgame1\t502\tRival\t1\t0\t0\t0\t0\t0\t100000\n", 100060);
    public readonly List<SprotoTypeBase> Received = new List<SprotoTypeBase>();
    public bool Caught;
    public BattleWorld() => GameServer.Game.Received += (uid, request) => { lock (Received) Received.Add(request); };
    public void Dispose() => Stop(Server);
}

// Encounters and battles as the host plays them. The settings' monster (Monster row 16001, 40 hp,
// attack 14, defence 6) meets the role (100 hp at most, 50 mp, attack 30, defence 10; it starts each
// battle with the hp and mp the one before left): an attack takes 30 - 6 = 24 of its hp, its attack
// 14 - 10 = 4 of the role's.
[Collection("Engine")]
public class BattleTests : IClassFixture<BattleWorld>
{
    readonly BattleWorld world;
    public BattleTests(BattleWorld world) => this.world = world;

    // Taps the fighter of that battle number where the battle camera shows it.
    static void TapFighter(long battleNo)
    {
        Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(BattleScene.Instance.m_battleRoleGo[battleNo].transform.position);
        Device.Tap(at.x, at.y);
    }

    // Attacks the fighter: the attack armed (a turn arms the last command again), its target tapped.
    static void Attack(long battleNo)
    {
        FuncToggle attack = Shown("UIBattleHome/battleCmdCtrl/atkToggle").GetComponent<FuncToggle>();
        if (!attack.isOn) Click("atkToggle/bg");
        Shown("UIBattleCmdSelectPrompt");
        TapFighter(battleNo);
    }

    // The loop button swaps to its stop button, and a walk then meets the monster: the battle screen
    // waits for a command. Its function panel turns the loop off, so that no walk after the battle
    // meets another.
    static void Encounter()
    {
        Click("UIHome/btnBumpEnemy");
        Shown("UIHome/btnBumpEnemy2");
        // A step beside the role (it stands where an earlier test left it).
        Until(() => !Singleton<MainLogic>.Instance.m_MainRoleScript.isRoleMoving());
        RoleAttr.RolePos at = Role.Instance.roleAttr.nowPos;
        TapCell(at.x == 10 ? 11 : 10, (int)at.y);
        Shown("UIBattleHome/battleCmdCtrl/atkToggle");
        Until(() => BattleScene.Instance.initFinishFlag);
        Click("UIBattleHome/funcCtrl/btnUnLoopBattle");
        Until(() => !Role.Instance.roleAttr.autoEncountFlag);
    }

    int Commands => world.Received.Count(r => r is Battle_BattleRoleCmd.request);

    [Fact]
    public void AWalkInTheLoopMeetsTheMonsterThatFallsToTwoAttacksAndTheWorldIsBack()
    {
        long hp = Role.Instance.roleAttr.hp;
        Encounter();
        // No command is armed: the tap on the monster picks no target and shows the fighter instead.
        int sent = Commands;
        TapFighter(22);
        Shown("UIBattleRoleInfo/root/txtName", "青皮狼");
        Shown("UIBattleRoleInfo/root/txtHp", "HP：40/40");
        Assert.Equal(sent, Commands);
        Click("UIBattleRoleInfo/Mask");

        Attack(22);
        Until(() => Commands == sent + 1);
        // The next turn arms the attack again (the last command); closing its prompt leaves the tap to the info.
        Click("UIBattleCmdSelectPrompt/btnClose");
        TapFighter(22);
        Shown("UIBattleRoleInfo/root/txtHp", "HP：16/40");
        Click("UIBattleRoleInfo/Mask");
        TapFighter(2);
        Shown("UIBattleRoleInfo/root/txtHp", $"HP：{hp - 4}/100");

        Attack(22);
        Shown("UIHome/btnBumpEnemy");
        Assert.IsType<Gaming>(SingletonTemplate<StateMachine>.Instance.CurrentState);
    }

    [Fact]
    public void ASkillCostsItsMpAnItemLeavesTheBagOneFewerAndAnEscapeEndsTheBattle()
    {
        long hp = Role.Instance.roleAttr.hp, mp = Role.Instance.roleAttr.mp;
        Encounter();
        Click("skillToggle/bg");
        Click("UIBattleSelectSkll/scrollRect/content/skillItemCtrl(Clone)/shrinkage");
        Click("UIBattleSelectSkll/btnSelect");
        Shown("UIBattleCmdSelectPrompt");
        TapFighter(22);
        // The next turn picks the last skill again (the last command); closing its prompt leaves the tap to the info.
        Click("UIBattleCmdSelectPrompt/btnClose");
        TapFighter(2);
        Shown("UIBattleRoleInfo/root/txtMp", $"MP：{mp - 10}/50");
        Click("UIBattleRoleInfo/Mask");
        TapFighter(22);
        Shown("UIBattleRoleInfo/root/txtHp", "HP：1/40");
        Click("UIBattleRoleInfo/Mask");

        Click("bagToggle/bg");
        // The drug's cell, by its position in the bag (the Items group's items come first).
        string drug = "UIBattleSelectItem/items/reuseLayout/cellClone" + (Role.Instance.itemInfos.Values.First(i => i.itemId == 16001).itemPos - 1);
        Shown(drug + "/txtNum", "3");
        Click(drug + "/btnItem");
        Click("UIBattleSelectItem/btnSelect");
        TapFighter(2);
        Shown("UIBattleCmdSelectPrompt");
        Click("UIBattleCmdSelectPrompt/btnClose");
        TapFighter(2);
        // The drug's 30 (up to 100) after the monster's 4, and its 4 again.
        hp = Math.Min(100, hp - 4 + 30) - 4;
        Shown("UIBattleRoleInfo/root/txtHp", $"HP：{hp}/100");
        Click("UIBattleRoleInfo/Mask");
        Click("bagToggle/bg");
        Shown(drug + "/txtNum", "2");
        Click("UIBattleSelectItem/btnClose");

        Click("escapeToggle/bg");
        Shown("UIHome/btnBumpEnemy");
        // A walk in the loop right after it (after the world's screens settle, within the 6 s a
        // player waits) meets the monster again, as the first did.
        var back = System.Diagnostics.Stopwatch.StartNew();
        Until(() => back.Elapsed.TotalSeconds > 2);
        Encounter();
        Click("escapeToggle/bg");
        Shown("UIHome/btnBumpEnemy");
        // The character sheet shows the hp and mp that the battles left.
        Click("UIHome/btnHead");
        Shown("roleBaseInfoCtrl/txtHp", $"{hp}/100");
        Shown("roleBaseInfoCtrl/txtMp", $"{mp - 10}/50");
        Click("UINewRole/btnClose");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null);
    }

    // Catches the encounter's monster once for the tests of this file (captureToggle, a tap on it): it
    // leaves the battle, which is won, and joins Hero's pets. The client offers a capture below 5 pets:
    // three of Hero's seven go to the pet depot first (behind the month card, which this gives).
    void Catch()
    {
        if (world.Caught) return;
        world.Caught = true;
        world.Server.Game.SetMonthCard(501, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600);
        try
        {
            Until(() => RoleLogic.Instance.isHaveMonthCard());
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/tabs/tabWarehouse/toggle");
            foreach (long pet in new[] { 18002, 18003, 18007 })
            {
                Click("UIPetPanel/baseCtrl/" + pet + "/btn");
                Click("petWarehouseCtrl/deposit");
                Until(() => !Role.Instance.petInfos.Values.Any(p => p.petId == pet));
            }
            ClosePets();
        }
        finally
        {
            world.Server.Game.SetMonthCard(501, 0);
        }
        Encounter();
        Click("captureToggle/bg");
        Shown("UIBattleCmdSelectPrompt");
        TapFighter(22);
        Shown("UIHome/btnBumpEnemy");
    }

    static void ClosePets()
    {
        Click("UIPetPanel/btnClose");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null);
    }

    // The monster caught is a pet of its Monster row (青皮狼) at its level.
    [Fact]
    public void ACapturedMonsterLeavesTheBattleAndBecomesANewPet()
    {
        Catch();
        Click("UIFunctions/funcTF/btnRide");
        Click("UIPetPanel/baseCtrl/16001/btn");
        Shown("petBasePetCtrl/_name", "青皮狼");
        Shown("UIPetPanel/baseCtrl/16001/leavel", "1");
        ClosePets();
    }

    // Sets the caught pet to fight or rest in the pet panel (btnPlayed, btnAwait).
    static void PetStatus(string button, long status)
    {
        Click("UIFunctions/funcTF/btnRide");
        Click("UIPetPanel/baseCtrl/16001/btn");
        Click("petBasePetCtrl/" + button);
        Until(() => Role.Instance.petInfos.Values.Any(p => p.petId == 16001 && p.status == status));
        ClosePets();
    }

    // The caught pet (40 hp, attack 14, defence 6) set to fight stands beside Hero (number 7, Hero's 2 +
    // 5); while Hero defends, the pet's attack (picked from its own list) takes 14 - 6 = 8 of the
    // monster's 40 hp. (The settings' pets have images below 100000, which the client never plays.)
    [Fact]
    public void APetSetToFightFightsBesideTheRoleAndItsAttackHurtsTheMonster()
    {
        Catch();
        PetStatus("btnPlayed", 2);
        try
        {
            Encounter();
            TapFighter(7);
            Shown("UIBattleRoleInfo/root/txtHp", "HP：40/40");
            Click("UIBattleRoleInfo/Mask");
            Click("defenseToggle/bg");
            Click("UIBattleSelectSkll/scrollRect/content/skillItemCtrl(Clone)/shrinkage");
            Click("UIBattleSelectSkll/btnSelect");
            Shown("UIBattleCmdSelectPrompt");
            TapFighter(22);
            TapUntilShown(22, "HP：32/40");
            Click("escapeToggle/bg");
            Shown("UIHome/btnBumpEnemy");
        }
        finally
        {
            PetStatus("btnAwait", 1);
        }
    }

    // Rival (the second client, also on 1:10,10) on Hero's card: its btnPk asks it, and once it
    // confirms both fight one battle, Hero at number 2, Rival at 22 (attack 30 against defence 10).
    [Fact]
    public void APvPBattleAfterTheTargetConfirmsAppliesEachClientsCommands()
    {
        using (var second = new SecondClient("player2", "secret2", "Rival"))
        {
            OnRivalsCard("btnPk");
            second.Shown("mTxtContent", string.Format(LanguageUtil.GetLanguageMsgByID(70715), "Hero"));
            second.Click("UIConfirmMsgBox/mBtn");
            Shown("UIBattleHome/battleCmdCtrl/atkToggle");
            Until(() => BattleScene.Instance.initFinishFlag);
            long hero = BattleScene.Instance.m_roleInfos[2].roleAttr.hp, rival = BattleScene.Instance.m_roleInfos[22].roleAttr.hp;
            second.Click("atkToggle/bg");
            second.Do("tap 885 142");
            Attack(22);
            // Each side took 30 - 10.
            Click("UIBattleCmdSelectPrompt/btnClose");
            TapFighter(2);
            Shown("UIBattleRoleInfo/root/txtHp", $"HP：{hero - 20}/100");
            Click("UIBattleRoleInfo/Mask");
            second.Shown("UIBattleCmdSelectPrompt");
            second.Do("click UIBattleCmdSelectPrompt/btnClose");
            second.Do("tap 346 432");
            second.Shown("txtHp", $"HP：{rival - 20}/100");
            second.Do("click UIBattleRoleInfo/Mask");

            // Hero flees while Rival defends: Rival has won, both are back in the world.
            Click("escapeToggle/bg");
            second.Click("defenseToggle/bg");
            Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
            second.Shown("btnBumpEnemy");
            Assert.IsType<Gaming>(SingletonTemplate<StateMachine>.Instance.CurrentState);
        }
    }

    // Hero watches Rival's battle from Rival's card (btnWatch, as Rival fights) and sees its turns;
    // Rival's client is back in the world after it, though Hero walked during it. The battle is then among the replays that the storyteller's UIVideo lists, and its btnOpen
    // downloads and plays it to its end.
    [Fact]
    public void AWatchedBattleShowsItsTurnsAndItsReplayPlaysToItsEnd()
    {
        using (var second = new SecondClient("player2", "secret2", "Rival"))
        {
            Until(() => Role.Instance.otherRoles.ContainsKey(502));
            second.Click("btnBumpEnemy");
            second.Shown("btnBumpEnemy2");
            second.Do("tap 825 307");
            second.Shown("atkToggle");
            second.Click("funcCtrl/btnUnLoopBattle");
            Until(() => Role.Instance.otherRoles[502].roleAttr.status == 1);
            // Hero walks a cell while Rival fights (Rival's client turns Hero's role, hidden in its battle);
            // the tap on Rival's card walks it back.
            RoleAttr.RolePos at = Role.Instance.roleAttr.nowPos;
            long x = at.x == 10 ? 11 : 10;
            TapCell((int)x, (int)at.y);
            Until(() => Role.Instance.roleAttr.nowPos.x == x && !Singleton<MainLogic>.Instance.m_MainRoleScript.isRoleMoving());
            OnRivalsCard("btnWatch");
            Shown("UIBattleHome/watchFuncCtrl/btnExit");
            Until(() => BattleScene.Instance.initFinishFlag);
            TapFighter(22);
            Shown("UIBattleRoleInfo/root/txtHp", "HP：40/40");
            Click("UIBattleRoleInfo/Mask");

            second.Click("atkToggle/bg");
            second.Do("tap 346 432");
            TapUntilShown(22, "HP：16/40");
            second.Shown("UIBattleCmdSelectPrompt");
            second.Do("tap 346 432");
            Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
            second.Shown("btnBumpEnemy");

            TapStoryteller();
            Click("UINPCDialog/funcLayout/16001");
            Click("UIVideo/tabs/togFamly");
            Shown("UIVideo/videos/reuseLayout/cellClone0/txtLeftName", "Rival");
            Shown("UIVideo/videos/reuseLayout/cellClone0/txtRightName", "青皮狼");
            Click("UIVideo/videos/reuseLayout/cellClone0/btnOpen");
            Shown("UIVideo/videos/reuseLayout/cellClone0/txtContent", LanguageUtil.GetLanguageMsgByID(70291));
            Click("UIVideo/videos/reuseLayout/cellClone0/btnOpen");
            Shown("UIBattleHome/watchFuncCtrl/btnPlay");
            Click("UIConfirmMsgBox/mBtn");
            Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
        }
    }

    // Taps the storyteller (NPC 16001) once the role stands (a walk begun before a battle goes on after
    // it) and the object camera rests on it.
    static void TapStoryteller()
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.ObjCamera.transform;
        Until(() => AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(16001) && !Singleton<MainLogic>.Instance.m_MainRoleScript.isRoleMoving()
            && Vector2.Distance(camera.position, Singleton<MainLogic>.Instance.m_MainRoleGo.transform.position) < 0.001f);
        RoleNormalEvent npc = AOIHandler.Instance.m_OtherRoleScriptMaps[16001];
        Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld((int)npc.m_curPos.x, (int)npc.m_curPos.y) + new Vector3(0, 0.23f));
        Device.Tap(at.x, at.y);
    }

    // The button of Rival's card, from a tap where Rival stands once it has walked there; the card
    // closes, then the role selector.
    static void OnRivalsCard(string button)
    {
        Until(() => AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(502));
        RoleNormalEvent rival = AOIHandler.Instance.m_OtherRoleScriptMaps[502];
        Until(() => rival.m_curPos == new Vector2(rival.m_Role.roleAttr.targetPos.x, rival.m_Role.roleAttr.targetPos.y));
        TapCell((int)rival.m_curPos.x, (int)rival.m_curPos.y);
        Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
        Shown("UIRoleInfo/txtName", "Rival");
        Click("UIRoleInfo/" + button);
        Click("UIRoleSelector/Mask");
    }

    // Taps the fighter until the battle screen's info shows that text (the turn is still playing).
    static void TapUntilShown(long battleNo, string hp)
    {
        for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 30;)
        {
            TapFighter(battleNo);
            var info = Player.Roots.SelectMany(r => r.GetComponentsInChildren<TMP_Text>()).FirstOrDefault(t => t.name == "txtHp" && t.gameObject.activeInHierarchy);
            if (info?.text == hp) return;
            var wait = Stopwatch.StartNew();
            Until(() => wait.Elapsed.TotalSeconds > 0.5);
            if (info != null) Device.Click("UIBattleRoleInfo/Mask");
        }
        throw new Xunit.Sdk.XunitException("not shown: " + hp);
    }
}
