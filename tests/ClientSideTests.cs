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

// The features that run mostly without the game server's content, each opened in the world the way a
// player does: the card table of the top bar, the assistant's number pad, the More menu's
// announcements and gift code, and the GM menu of the debug panel.
[Collection("Engine")]
public class ClientSideTests : IDisposable
{
    readonly ConcurrentQueue<SprotoTypeBase> sent = new ConcurrentQueue<SprotoTypeBase>();
    readonly Action<int, SprotoTypeBase> watch;

    public ClientSideTests()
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

    // Ticks the player until OnGUI draws that text (then clicks it).
    static void Drawn(string text)
    {
        for (var clock = Stopwatch.StartNew(); !Gui.Drawn.Any(c => c.text == text); Player.Tick())
            if (clock.Elapsed.TotalSeconds > 30) throw new Xunit.Sdk.XunitException("not drawn: " + text);
    }

    static void ClickGui(string text) { Drawn(text); Device.Click(text); }

    static string Coins(UISheLongMenPlayerScreen seat) => ((UISheLongMenPlayer)seat.ctrl).txtHuoBi.text;

    // One round at the card table: the bots (random names) and the player's seat 6 each stake 100 of
    // 999999; a seat that takes the third card wins 100 if it lies strictly between its two cards and
    // loses 100 otherwise. The bots' waits run ten times faster (their countdowns keep real seconds).
    [Fact]
    public void CardTableRoundPaysTheSeatsWhoseThirdCardFallsBetweenTheirTwo()
    {
        var server = World();
        try
        {
            Time.timeScale = 10;
            foreach (string button in new[] { "niuniu", "btnZuoXia", "btnZhunBei", "btnXiaZhu", "UISheLongMenDiZhu/btn", "btnJixu", "btnKanPai", "UISheLongMenKanPai/btn" })
                Click(button);
            Shown("btnNext");
            var seats = SingletonMono<GameUIManager>.Instance.GetUI<UISheLongMenScreen>().GetSubScreens<UISheLongMenPlayerScreen>();
            Assert.Equal("Hero", ((UISheLongMenPlayer)seats[5].ctrl).txtName.text);
            Assert.All(seats.Where(s => !s.isMe), s => Assert.NotEmpty(((UISheLongMenPlayer)s.ctrl).txtName.text));
            Assert.NotNull(seats[5].longMen);
            foreach (var seat in seats)
            {
                if (seat.longMen == null)
                {
                    Assert.Equal("999899", Coins(seat));
                    continue;
                }
                int[] n = seat.pais.Append(seat.longMen).Select(card => int.Parse(card.Split('-')[1])).ToArray();
                bool between = Math.Min(n[0], n[1]) < n[2] && n[2] < Math.Max(n[0], n[1]);
                Assert.Equal(between ? "999999" : "999799", Coins(seat));
            }
        }
        finally
        {
            Time.timeScale = 1;
            Stop(server);
        }
    }

    // The assistant's number pad appends each digit and holds the field's maximum (1000 here); OK
    // puts the number in the field and sends it as the role's mana threshold; an entry picked in a
    // dropdown's list (UIXiaLa: the role's first action, its skill 烈风斩) shows in the dropdown and goes
    // out as a skill command, and the target picker's choice (a random enemy) as its target rule. The
    // game server keeps them: UIModifier reopened shows them. The heal lists hold 治愈术, the revive
    // list no attack skill; a pet's switch level takes digits only, and a listener's exception (a
    // number past int) leaves the game going. btnAddGuantou buys a can for 2000 of the role's gold.
    [Fact]
    public void AssistantsNumberPadAppendsDigitsUpToTheFieldsMaximum()
    {
        var server = World();
        try
        {
            Click("btnAssA");
            Click("buMoCtrl/btnRWRenWuZhengJia");
            foreach (var (digit, shows) in new[] { (4, "4"), (2, "42"), (7, "427"), (1, "1000") })
            {
                Click("UIJiSuanQi/btnNum" + digit);
                Shown("UIJiSuanQi/txtShow", shows);
            }
            Click("UIJiSuanQi/txtOk");
            Assert.Equal(1000, Sent<WaiGua_FastBattleSettingMpSkillChange.request>(r => r.HasMpRoleMpRolePer).mpRoleMpRolePer);
            Assert.Equal("1000", Shown("buMoCtrl/txtRWRenWu").GetComponent<TMP_InputField>().text);
            // The role panel builds its dropdowns from the switch info's answer; their first pick goes out.
            Sent<WaiGua_FastBattleSettingChange.request>(r => true);
            Click("renWuCtrl/dropDownShouci/btn");
            Shown("UIXiaLa/scrollRect/content/itemCtrl(Clone)/txt", "烈风斩");
            Device.Click("UIXiaLa/scrollRect/content/itemCtrl(Clone)/btn#3");
            Shown("renWuCtrl/dropDownShouci/txtContent", "烈风斩");
            Sent<WaiGua_FastBattleSettingChange.request>(r => r.HasFirstRoleCmd && r.firstRoleCmd == 3);
            Click("renWuCtrl/shouciDuixiang");
            Click("UIModifierduixiang/btnDR");
            Click("UIModifierduixiang/btnOk");
            Sent<WaiGua_FastBattleSettingChange.request>(r => r.HasFirstRoleCmdArgTargetRule && r.firstRoleCmdArgTargetRule == (long)CmdArgTargetRule.RANDOM_ENEMY);
            Shown("buXueCtrl/dropDownJinLing/txtContent", "治愈术");
            Shown("fuHuoCtrl/dropDownJL/txtContent", LanguageUtil.GetLanguageMsgByID(40000000009));
            Click("rightAtcCtrl/tog2/toggle");
            Shown("shiCtrl/dropDownJL/txtContent", "治愈术");
            Click("shiCtrl/setZhuanHuan");
            Shown("cellClone1/txtZhuanHuan");
            Device.Type("cellClone0/txtZhuanHuan", "a30b");
            Device.Type("cellClone1/txtZhuanHuan", "99999999999");
            Assert.Equal("30", Shown("cellClone0/txtZhuanHuan").GetComponent<TMP_InputField>().text);
            Click("UIZhuanHuanZhanCong/btnClose");
            // The auto capture's species (PetData's CatchInfo): the second of 火山之地's.
            Click("rightAtcCtrl/tog3/toggle");
            Click("dropDownXiao/btn");
            Shown("UIXiaLa/scrollRect7/content7/itemCtrl7(Clone)/txt", "石龟");
            Device.Click("UIXiaLa/scrollRect7/content7/itemCtrl7(Clone)/btn#1");
            Sent<WaiGua_CatchPetSetting.request>(r => r.HasPetId && r.petId == 18002);
            Click("btnAddGuantou");
            Shown("txtGuantou", "1");
            Shown("UICurrency/list3/txtNum", "3,000");
            Click("UIModifier/btnClose");
            WorldTests.Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIModifierScreen>() == null);
            Click("btnAssA");
            TMP_InputField kept = Shown("buMoCtrl/txtRWRenWu").GetComponent<TMP_InputField>();
            WorldTests.Until(() => kept.text == "1000");
            Shown("renWuCtrl/dropDownShouci/txtContent", "烈风斩");
            Click("renWuCtrl/shouciDuixiang");
            Shown("UIModifierduixiang/imgDR");
            Click("rightAtcCtrl/tog3/toggle");
            Shown("dropDownXiao/txtContent", "石龟");
        }
        finally
        {
            Stop(server);
        }
    }

    // The assistant's mana threshold field left empty shows the threshold it held and sends it again.
    [Fact]
    public void AssistantsThresholdFieldLeftEmptyKeepsTheThreshold()
    {
        var server = World();
        try
        {
            Click("btnAssA");
            // The panels have the role once its switch info's answer sends their first picks.
            Sent<WaiGua_FastBattleSettingChange.request>(r => true);
            var field = Shown("buMoCtrl/txtRWRenWu").GetComponent<TMP_InputField>();
            string held = field.text;
            Device.Type("buMoCtrl/txtRWRenWu", "");
            Assert.Equal(long.Parse(held), Sent<WaiGua_FastBattleSettingMpSkillChange.request>(r => r.HasMpRoleMpRolePer).mpRoleMpRolePer);
            Assert.Equal(held, field.text);
        }
        finally
        {
            Stop(server);
        }
    }

    // More -> announcements: a tab per Notice row, the first one open; a tab shows its notice.
    // More -> gift code: the code typed goes out as Role_NomalHandle type 10; a settings' code gives its
    // items once (a second use nothing), a wrong code nothing.
    [Fact]
    public void MoreMenuShowsEachNoticeAndRedeemsAGiftCodeOnce()
    {
        var server = World();
        try
        {
            Click("btnMore");
            Click("UIConvenient/log");
            var notices = Common.m_Configs.Notice;
            Shown("UIAnnouncement/mTxtContent", notices[0].msgCN);
            var tabs = Shown("UIAnnouncement/trans").transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
            Assert.Equal(notices.Select(n => n.NameCN), tabs.Select(t => t.GetComponentInChildren<TMP_Text>().text));
            ExecuteEvents.Execute(tabs[1], new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            Shown("UIAnnouncement/mTxtContent", notices[1].msgCN);

            Click("UIAnnouncement/btnClose");
            Click("UIConvenient/exchange");
            Shown("UICDKEY/input");
            var bag = Singleton<ItemLogic>.Instance;
            int had = bag.GetItemCount(21001);
            foreach (string code in new[] { "GIFT37", "GIFT37", "GIFT2024" })
            {
                Device.Type("UICDKEY/input", code);
                Click("UICDKEY/exchange");
            }
            // The requests have no session (no answer): what the first two gave comes before the third is received.
            Assert.Equal(10, Sent<Role_NomalHandle.request>(r => r.str == "GIFT2024").type);
            WorldTests.Until(() => bag.GetItemCount(21001) == had + 2);
            for (var clock = Stopwatch.StartNew(); clock.Elapsed.TotalSeconds < 1;) Player.Tick();
            Assert.Equal((had + 2, 1), (bag.GetItemCount(21001), bag.GetItemCount(22005)));
        }
        finally
        {
            Stop(server);
        }
    }

    // The debug panel's GMOpen opens the GM menu: its menus include those only the commands'
    // [GMCommandInfo] paths name; 人物/等级's command sends its level as Other_GmCommand SetRole.
    [Fact]
    public void GmMenuListsTheCommandsAttributesAndSendsOne()
    {
        var server = World();
        try
        {
            ClickGui("SRDebugger");
            ClickGui("GMOpen");
            Drawn("人物");
            Assert.Subset(Gui.Drawn.Select(c => c.text).ToHashSet(), new[] { "其他", "任务", "家族" }.ToHashSet());
            ClickGui("人物");
            ClickGui("等级");
            Drawn("设置等级");
            Device.Type("等级", "50");
            ClickGui("确定");
            var command = Sent<Other_GmCommand.request>(r => true);
            Assert.Equal(((long)ClientSendProtocolMsg.EGMType.SetRole, "50"), (command.type, command.para1));
        }
        finally
        {
            Stop(server);
        }
    }
}
