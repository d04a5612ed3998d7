using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// The world that the tests of RechargeTests share: player1's role Hero (rid 501) with the settings'
// pets and buff, no cash points but what a test credits (the billing stand-in is never paid).
public sealed class RechargeWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

// Recharge, VIP and month cards, ranking, notifications, buffs and currency as the
// host plays them; each test leaves the home screen as it found it, and counts on no cash point
// balance but the one it reads.
[Collection("Engine")]
public class RechargeTests : IClassFixture<RechargeWorld>
{
    readonly RechargeWorld world;

    public RechargeTests(RechargeWorld world) => this.world = world;

    static string Text(string end) => Shown(end).GetComponent<TMP_Text>().text;

    // Ticks until a roll tip (a row of UIRollTipMsgBox) shows the text.
    static void Tipped(string text) => WorldTests.Until(() => Player.Roots.Where(r => r.activeInHierarchy).SelectMany(r => r.GetComponentsInChildren<TMP_Text>())
        .Any(t => t.text == text && t.GetComponentInParent<UIRollTipMsgBoxCtrl>() != null));

    // UIStonePay's packs tab: buys the pack of the cell (TradeReCharge cell + 1) through its confirm box.
    static void BuyPack(int cell)
    {
        Click("UIStonePay/tabs/togPay");
        Click("Pay/list/reuseLayout/cellClone" + cell + "/btn");
        Click("UIConfirmMsgBox/mBtnYes");
    }

    // btnPay shows the cash points; a recharge of nothing is refused with the game server's tip, one of
    // 30 through UIPayNT opens the billing's payment page,
    // which answers unpaid, and the balance stays. The test's credit of 100 shows; the 30 pack takes 30
    // (and makes the role VIP 1, which UIVIP shows), the 648 pack is refused with the code's tip; the
    // first recharge's reward is claimed.
    [Fact]
    public void ARechargeOpensItsUnpaidPageAndCreditedCashPointsBuyPacksAndAVipLevel()
    {
        Click("TopCenter/Object/topFunctions/btnPay");
        long balance = long.Parse(Text("UIStonePay/balance"));
        Click("UIStonePay/btnRecharge");
        Click("UIPayNT/btnRecharge");
        Tipped("请输入充值金额");
        Click("UIPayNT/btnInput");
        Click("UIInputNumberPopup/btnList3");
        Click("UIInputNumberPopup/btnList0");
        Click("UIInputNumberPopup/btnEnter");
        Shown("UIPayNT/txtInput", "30");
        Click("UIPayNT/btnRecharge");
        string page = null;
        WorldTests.Until(() => (page = Device.Browse().FirstOrDefault()) != null);
        Assert.EndsWith(": 30 unpaid", page);
        Click("UIPayNT/btnClose");
        Shown("UIStonePay/balance", balance.ToString());

        world.Server.Game.Credit(501, 100);
        Shown("UIStonePay/balance", (balance + 100).ToString());
        BuyPack(1);
        Shown("UIStonePay/balance", (balance + 70).ToString());
        BuyPack(5);
        Tipped(LanguageUtil.GetLanguageMsgByID(71263));
        Shown("UIStonePay/balance", (balance + 70).ToString());
        Click("UIStonePay/tabs/togFrist");
        Click("Frist/btnPay1");
        Tipped("领取成功");
        Shown("Frist/btnPay2");
        Click("UIStonePay/btnClose");

        Click("TopCenter/Object/topFunctions/btnVIP");
        Shown("UIVIP/get");
        Shown("UIVIP/privilege", "VIP1特权");
        Click("UIVIP/btnClose");
    }

    // UINewStonePay's 30 pack shows its bonus text in the role's language, simplified Chinese here.
    [Fact]
    public void ANewStonePayPackShowsItsBonusTextInTheLanguageChosen()
    {
        Click("UICurrency/list1/btn");
        Shown("stonePayZanZhuCtrl/list/reuse/cellClone1/imgGet/txtBi", "赠送30钻石");
        Click("UINewStonePay/btnClose");
    }

    // Cash points credited buy the month card: the cards tab shows its claim, every role gets the roll
    // announcement (UIBulletin) and the buyer the tip. Its claim's tip rolls and shows in the chat strip,
    // its 100 denar in the currency bar, and the card shows claimed for the day.
    [Fact]
    public void AMonthCardBoughtIsAnnouncedAndItsClaimShowsInTheCurrencyBar()
    {
        world.Server.Game.Credit(501, 30);
        Click("TopCenter/Object/topFunctions/btnPay");
        Click("UIStonePay/tabs/togPower");
        Click("Power/item1/btnPay");
        Click("UIConfirmMsgBox/mBtn");
        Shown("UIBulletin/obj/txt", "Hero开通了月卡！");
        Tipped("购买成功，花费30现金券");
        long denar = long.Parse(Text("UICurrency/list1/txtNum"));
        Click("Power/item1/btnGet");
        Tipped("领取成功");
        WorldTests.Until(() => Shown("UIChatPanel/simpleChat").GetComponentsInChildren<TMP_Text>().Any(t => t.text.EndsWith("领取成功")));
        Shown("UICurrency/list1/txtNum", (denar + 100).ToString());
        Shown("Power/item1/btn");
        Assert.False(Shown("Power/item1").transform.Find("btnGet").gameObject.activeSelf);
        Click("UIStonePay/btnClose");
    }

    // A buff of the settings shows in UIBuff as its RoleBuff row; its icon opens UIBuffInfo with the
    // row's name and description.
    [Fact]
    public void ABuffOfTheSettingsShowsInUIBuffAndItsDetails()
    {
        Click("UIBuff/content/23001/btn");
        Shown("UIBuffInfo/four/buff(Clone)/_name", "双倍经验");
        Shown("UIBuffInfo/four/buff(Clone)/info", "战斗获得的经验翻倍");
        Click("UIBuffInfo/Mask");
        WorldTests.Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIBuffInfoScreen>() == null);
    }

    // UIBuffInfo initialised again while it shows (as OpenUI does for an open screen) lists the buff
    // once, not once per init.
    [Fact]
    public void UIBuffInfoInitialisedAgainListsTheBuffOnce()
    {
        var ui = SingletonMono<GameUIManager>.Instance;
        Click("UIBuff/content/23001/btn");
        WorldTests.Until(() => ui.GetUI<UIBuffInfoScreen>()?.isLoadSuccessed == true);
        ui.GetUI<UIBuffInfoScreen>().ReInit(null);
        Player.Tick();
        Assert.Single(((UIBuffInfoCtrl)ui.GetUI<UIBuffInfoScreen>().ctrl).four.GetComponentsInChildren<UIBuffInfoItemCtrl>());
        Click("UIBuffInfo/Mask");
        WorldTests.Until(() => ui.GetUI<UIBuffInfoScreen>() == null);
    }

    // The pet ranking: Hero uploads 火狐 from the ranking's btnSubmit; 火狐's ranking lists it (Hero,
    // its score) and a row's details show the pet. The recharge ranking lists Hero once it recharged.
    [Fact]
    public void ThePetRankingListsAnUploadedPetAndTheRechargeRankingARecharger()
    {
        Click("UIFunctions/funcTF/btnRank");
        Click("petDownCtrl/tree/FoldReuseLayout/cellClone0/btn");
        Click("petRightCtrl/btnSubmit");
        Click("UISelectPetMsgBox/pets/reuseLayout/cellClone0/togClick");
        Click("UISelectPetMsgBox/btnSelect");
        Tipped("宠物已上传到排行榜");
        Click("petDownCtrl/tree/FoldReuseLayout/0_0/btn");
        Shown("petDownCtrl/rank/reuseLayout/cellClone0/symbols0", "Hero");
        Shown("petDownCtrl/rank/reuseLayout/cellClone0/symbols1", Role.Instance.petInfos[1].score.ToString());
        Click("petDownCtrl/rank/reuseLayout/cellClone0/btn");
        Shown("petRightCtrl/txtName", "火狐");
        Shown("petRightCtrl/txtAtc", "60");

        world.Server.Game.Credit(501, 6);
        Click("UIBillboard/btnClose");
        Click("TopCenter/Object/topFunctions/btnPay");
        BuyPack(0);
        Click("UIStonePay/btnClose");
        Click("UIFunctions/funcTF/btnRank");
        Click("UIBillboard/tabs/toggles4");
        Shown("zhiDownCtrl/txt1", "Hero");
        Click("UIBillboard/btnClose");
    }

    // The melee MVP ranking: once Hero joined the settings' melee (taken to its map), its period is in
    // the dropdown and Hero its MVP (no fight yet: one MVP, no damage), Hero's own place beside it.
    [Fact]
    public void TheMeleeTabListsTheMeleesMvp()
    {
        Click("UIFunctions/funcTF/luanDou");
        Click("UIMelee/JoinCtrl/btnStart");
        Shown("mapPanelCtrl/txtMapPos", "2:7,5");
        Click("UIFunctions/funcTF/btnRank");
        Click("UIBillboard/tabs/toggles2");
        Shown("luanDouDownCtrl/dropDown/txtContent", "第一期");
        Shown("luanDouDownCtrl/rank/reuseLayout/cellClone0/symbols0", "Hero");
        Shown("luanDouDownCtrl/rank/reuseLayout/cellClone0/symbols1", "1");
        Shown("luanDouDownCtrl/txtTop", "Hero  1");
        Click("UIBillboard/btnClose");
    }
}
