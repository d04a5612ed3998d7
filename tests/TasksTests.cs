using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using Sproto;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// The world that the tests of TasksTests share: player1's role Hero (rid 501) on map 1 at (10, 10),
// the game server's NPC 22001 at (12, 10) and 小牧童 (24501) at (13, 12).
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

    static void Until(Func<bool> done, int seconds = 30)
    {
        for (var clock = Stopwatch.StartNew(); !done(); Player.Tick())
            if (clock.Elapsed.TotalSeconds > seconds) throw new Xunit.Sdk.XunitException("timed out");
    }

    // Ticks until a row of the roll tips shows the text (several tips roll in at once).
    static void Tip(string text) => Until(() => Player.Roots.SelectMany(r => r.GetComponentsInChildren<UIRollTipMsgBoxCtrl>())
        .SelectMany(c => c.GetComponentsInChildren<TMP_Text>()).Any(t => t.gameObject.activeInHierarchy && t.text == text));

    static string Got(string item, long count) => LanguageUtil.GetLanguageMsgByID(70829, StringUtil.GetItemColor(item, "#69B0FF"), count);

    // Taps the NPC standing on the map (its cell, seen through the object camera once it rests on
    // the role).
    internal static void TapNpc(long rid)
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.ObjCamera.transform, role = Singleton<MainLogic>.Instance.m_MainRoleGo.transform;
        Until(() => SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps.ContainsKey(rid) && !Role.Instance.isTransfering && Vector2.Distance(camera.position, role.position) < 0.001f);
        RoleNormalEvent npc = SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[rid];
        Vector3 screen = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld((int)npc.m_curPos.x, (int)npc.m_curPos.y) + new Vector3(0, 0.23f));
        Device.Tap(screen.x, screen.y);
    }

    // Clicks a button that shares its path with others (a clone among clones), as the host's click.
    static void ClickObject(GameObject go) => ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);

    // Drags a scroll view's content by y (a finger moving it up or down).
    static void Drag(GameObject go, float y) => ExecuteEvents.Execute(go, new PointerEventData(EventSystem.current) { delta = new Vector2(0, y) }, ExecuteEvents.dragHandler);

    // The NPC's dialog shows its name, its words and its menu rows; its question row opens
    // UINPCAnswer, and the right answer (of three, shuffled) gets the game server's reward.
    [Fact]
    public void TappingTheNpcShowsItsNameWordsAndMenuAndItsQuestionRewardsTheRightAnswer()
    {
        TapNpc(22001);
        Shown("UINPCDialog/txtName", "老村长");
        Shown("UINPCDialog/txtContent", "年轻人，村里最近不太平，你愿意帮忙吗？");
        Shown("funcLayout/22001/txt", "打听消息");
        Shown("funcLayout/999999999/txt", "离开");
        Click("funcLayout/22002");
        Shown("UINPCAnswer/_name", "野狼最怕什么？");
        GameObject fire = Shown("UINPCAnswer/parent/itemCtrl(Clone)/txtContent", "火");
        ClickObject(fire.transform.parent.Find("tog").gameObject);
        Click("UINPCAnswer/btn");
        Sent<Npc_NpcInteract.request>(r => r.npcArg.answerId == 22001 && r.npcArg.result == 22003);
        Tip(Got("金疮药", 5));
    }

    [Fact]
    public void ATaskAcceptedFromTheNpcIsHandedInWithItsItemAndGivesItsRewardAndTheNextStep()
    {
        TapNpc(22001);
        Click("funcLayout/22010");
        Shown("UINPCDialog/txtContent", "村外的狼群伤了不少村民，带一颗狼牙回来给我看看。\n");
        Click("funcLayout/0");
        Shown("taskPanelTaskCtrl/2200001/txtTitle", "收集狼牙");
        Shown("taskPanelTaskCtrl/2200001/txtDetail", "带一颗狼牙给老村长");
        Click("UIFunctions/funcTF/btnMore");
        Click("UIConvenient/btnRenWu");
        Shown("taskReuseLayout/cellClone0/txtTitle", "收集狼牙");
        Shown("taskReuseLayout/cellClone0/goUseTxt", "进行中");
        Shown("taskDetailsShowCtrl/txtDetails", LanguageUtil.GetLanguageMsgByID(22001));
        Shown("itemReuseLayout/cellClone0/itemCtrl/txtName", "金疮药");
        Shown("itemReuseLayout/cellClone0/itemCtrl/txtNum", "3");
        Click("UITaskDetails/btnClose");

        // The wolf tooth (1 in the bag from the start) meets the goal: the NPC's one task row (it
        // gives one task) opens by itself on its words and the hand-in row.
        TapNpc(22001);
        Shown("UINPCDialog/txtContent", "这就是狼牙？做得好，这些药你拿去。\n");
        Click("funcLayout/1");
        Tip(Got("金疮药", 2));
        Shown("taskPanelTaskCtrl/2200002/txtTitle", "向村长复命");
        Assert.Null(GameObject.Find("2200001"));

        // The last step asks nothing: handing it in finishes the group.
        TapNpc(22001);
        Shown("UINPCDialog/txtContent", "村子总算太平了，多谢你。\n");
        Click("funcLayout/1");
        Tip(Got("金疮药", 3));
        Until(() => !Role.Instance.taskInfos.ContainsKey(2200002));
        Click("UIFunctions/funcTF/btnMore");
        Click("UIConvenient/btnRenWu");
        Click("UITaskDetails/tabComplate/toggle");
        Shown("taskReuseLayout/cellClone0/txtTitle", "收集狼牙");
        Click("UITaskDetails/btnClose");

        // A pet quest (type 13): 小牧童 asks for a 岩蜥, whose hand-in opens UIPutInPet on the role's
        // resting pets; the one picked leaves the role and the task is done.
        TapNpc(24501);
        Shown("UINPCDialog/txtContent", "我想养一只岩蜥，你能帮我找一只来吗？\n");
        Click("funcLayout/0");
        Shown("taskPanelTaskCtrl/24500001/txtTitle", "寻找岩蜥");
        TapNpc(24501);
        Click("funcLayout/1");
        ClickObject(Shown("UIPutInPet/pets/reuseLayout/cellClone6/_name", "岩蜥").transform.parent.Find("btn").gameObject);
        // Dragged out of the list and back, the 岩蜥's row (its cell reused) still shows it picked.
        GameObject row = Shown("UIPutInPet/pets/reuseLayout/cellClone6");
        Drag(Shown("UIPutInPet/pets"), -200);
        Until(() => !row.activeSelf);
        Drag(Shown("UIPutInPet/pets"), 200);
        Shown("UIPutInPet/pets/reuseLayout/cellClone6/select");
        Click("UIPutInPet/putIn");
        Sent<Npc_NpcInteract.request>(r => r.npcArg.taskId == 24500001 && r.npcArg.petIndex == 7);
        Tip(Got("金疮药", 2));
        Until(() => !Role.Instance.petInfos.Values.Any(p => p.petId == 18007) && !Role.Instance.taskInfos.ContainsKey(24500001));
        Assert.Null(GameObject.Find("24500001"));
    }

    // The activity hub opens on the daily entrust with its progress; the entrust taken asks an item
    // of the bag, and handing it in raises the progress.
    [Fact]
    public void TheActivityHubOpensOnTheEntrustAndHandingOneInRaisesItsProgress()
    {
        Click("TopCenter/Object/topFunctions/btnActivity");
        Shown("DayEntrust/txtProgress", "<color=#d20607>00</color>/10");
        Click("DayEntrust/Start/btnAccept");
        Shown("Run/scroll/Content/cellClone0/txtName", "兽皮");
        Click("DayEntrust/Run/btnJoin");
        Shown("DayEntrust/txtProgress", "<color=#d20607>01</color>/10");
        Click("UIActivity/btnClose");
    }

    // The sign-in tab: the first day's cell signs in and gets its reward, the day shows signed, and
    // the next day's cell the same day gets the code's refusal; with the game server's clock on to the
    // same day of a later month, the next day's cell, after a new login, signs in.
    [Fact]
    public void SigningInMarksTheDayAndGivesItsRewardAndASecondSignInTheSameDayIsRefused()
    {
        Click("TopCenter/Object/topFunctions/btnActivity");
        Click("UIActivity/tabs/togSignin");
        Shown("Signin/txtSigninDay", "累计签到0天");
        Click("Signin/days/reuse/cellClone0/btn");
        Tip(Got("金疮药", 1));
        Shown("Signin/txtSigninDay", "累计签到1天");
        Shown("Signin/days/reuse/cellClone0/imgReceive");
        Shown("Signin/days/reuse/cellClone1/txtTitle", "今日已签到");
        Click("Signin/days/reuse/cellClone1/btn");
        Tip("今天已经签到过了");
        Click("UIActivity/btnClose");
        DateTime today = DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(8)).Date;
        int months = 1;
        while (today.AddMonths(months).Day != today.Day) months++;
        GameServer.Game.Later = (long)(today.AddMonths(months) - today).TotalSeconds;
        try
        {
            Click("UIFunctions/funcTF/btnSetting");
            Click("UISetting/roleInfoCtrl/btnLoginOut");
            Click("UIConfirmMsgBox/mBtn");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("userBaseInfoCtrl/txtName", "Hero");
            Click("TopCenter/Object/topFunctions/btnActivity");
            Click("UIActivity/tabs/togSignin");
            Click("Signin/days/reuse/cellClone1/btn");
            Shown("Signin/txtSigninDay", "累计签到2天");
            Tip(Got("金疮药", 2));
        }
        finally { GameServer.Game.Later = 0; }
        Click("UIActivity/btnClose");
    }

    // The daily tasks: the first stage needs two herbs (two in the bag from the start, more if a draw
    // gave some); handing them in completes
    // it, gives its reward (an item and gold) and turns to the next stage.
    [Fact]
    public void ADailyTasksNeededItemsHandedInCompleteItsStage()
    {
        Click("UIFunctions/funcTF/btnMeiriRw");
        Shown("wuLeftCtrl/txtPage", "1/2");
        Shown("wuLeftCtrl/needs/reuseLayout/cellClone0/itemCtrl/txtName", "草药");
        Shown("wuLeftCtrl/needs/reuseLayout/cellClone0/txtNum", "<color=#36ff00>" + Singleton<ItemLogic>.Instance.GetItemCount(22004) + "</color>/2");
        Shown("wuRightCtrl/txtJDu", "0/2");
        Click("wuRightCtrl/btnTJ");
        Tip(LanguageUtil.GetLanguageMsgByID(70818, 1000));
        Tip(Got("金疮药", 1));
        Shown("wuRightCtrl/txtJDu", "1/2");
        Shown("wuLeftCtrl/txtPage", "2/2");
        Click("UIMeiRiRenWu/btnClose");
    }

    // The dungeon NPC opens UIFuBen (its MowangFuben row: name, party size, a cell per floor, a
    // reward's UIMoWangInfo); its button enters the dungeon: the game server's fight against the
    // dungeon's monster starts, and two attacks win it back to the world with the first floor's
    // reward (its kind 药品: two 金疮药) in the bag.
    [Fact]
    public void TheDungeonNpcOpensUIFuBenAndItsButtonStartsTheDungeonsFight()
    {
        TapNpc(22002);
        Shown("UIFuBen/txtTitlle", "魔王洞窟");
        Shown("UIFuBen/txtRen", "1");
        Shown("floors/reuseLayout/cellClone1/txt", "2F");
        Click("floors/reuseLayout/cellClone0/trans/itemCtrl(Clone)/btn");
        Shown("UIMoWangInfo/txtName", "药品");
        Click("UIMoWangInfo/Mask");
        int had = Singleton<ItemLogic>.Instance.GetItemCount(22002);
        Click("UIFuBen/btn");
        Sent<Npc_NpcInteract.request>(r => r.npcId == 22002 && r.npcArg.scriptId == 22020);
        Shown("UIBattleHome/battleCmdCtrl/atkToggle");
        Until(() => BattleScene.Instance.initFinishFlag);
        for (int attack = 0; attack < 2; attack++)
        {
            Click("atkToggle/bg");
            Shown("UIBattleCmdSelectPrompt");
            Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(BattleScene.Instance.m_battleRoleGo[22].transform.position);
            Device.Tap(at.x, at.y);
            if (attack == 0) Click("UIBattleCmdSelectPrompt/btnClose");
        }
        Until(() => SingletonTemplate<StateMachine>.Instance.CurrentState is Gaming);
        Until(() => Singleton<ItemLogic>.Instance.GetItemCount(22002) == had + 2);
    }

    // The lottery: ten draws with three tickets get the code's refusal; one draw takes a ticket, and
    // the slot the game server drew lights up with its prize among the rewards; btnGet keeps the
    // prizes in the lottery's knapsack, from which the prize goes to the bag.
    [Fact]
    public void ADrawWithATicketLightsThePrizeDrawnWhichGoesToTheKnapsackAndThenTheBag()
    {
        Click("TopCenter/Object/topFunctions/btnLottery");
        Shown("UILottery/txtOne", StringUtil.GetItemCountAndNum(71863, 1));
        Click("UILottery/btnTen");
        Tip(LanguageUtil.GetLanguageMsgByID(71144));

        int tickets = Singleton<ItemLogic>.Instance.GetItemCount(71863);
        Click("UILottery/btnOne");
        var drawn = Sent<Lottery_LotteryBegin.request>(r => r.times == 1);
        Until(() => Singleton<ItemLogic>.Instance.GetItemCount(71863) == tickets - 1);
        // The light runs over the board and stops on the slot drawn (its Lottery row), which lights up.
        int slot = -1;
        Until(() => (slot = Enumerable.Range(0, 24).FirstOrDefault(i => GameObject.Find("UILottery/board/items" + i + "/select")?.activeInHierarchy == true, -1)) >= 0, 60);
        Data.LotteryDefine row = Common.m_Configs.GetLotteryByID(1000 + slot);
        string prize = SingletonTemplate<DataManager>.Instance.GetItemNameById(row.Item[0].itemId);
        Shown("UILottery/rewards/reuseLayout/cellClone0/txtNum", row.Item[0].itemNumStr);
        Click("UILottery/btnGet");
        Sent<Lottery_LotteryBigOrSmall.request>(r => r.action == 3);

        Click("UILottery/btnKnapsack");
        Shown("depot/reuseLayout/cellClone0/itemCtrl/txtName", prize);
        Click("depot/reuseLayout/cellClone0/btn");
        Click("UILotteryDepotGet/itemCtrl/btnGet");
        Tip(Got(prize, long.Parse(row.Item[0].itemNumStr)));
        Until(() => GameObject.Find("UILotteryKnapsack/depot/reuseLayout/cellClone0")?.activeInHierarchy != true);
        Click("UILotteryKnapsack/btnClose");
        Click("UILottery/btnClose");
    }
}
