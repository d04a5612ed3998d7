using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;
using static WorldTests;

// The world the commerce tests share: the account player1's role Hero (rid 501) in the world, and
// on a second client (started when a test first needs it) player2's role Bob (rid 502), each with
// what a new role gets (root/settings.txt: lockDenar 100, 3 of item 21002, the bag's gold).
public sealed class CommerceWorld : IDisposable
{
    internal readonly GameServer.Server Server;
    SecondClient bob;

    public CommerceWorld() => Server = World("account\tplayer2\tsecret2\t556\nrole\tplayer2\tgame1\t502\tBob\t1\t0\t0\t0\t0\t0\t100000\n");

    internal SecondClient Bob => bob ??= new SecondClient("player2", "secret2", "Bob");

    public void Dispose()
    {
        bob?.Dispose();
        Stop(Server);
    }
}

// The mall and shops, the exchange, trade and the bounty board as the host plays them, each test
// leaving the home screen as it found it.
[Collection("Engine")]
public class CommerceTests : IClassFixture<CommerceWorld>
{
    readonly CommerceWorld world;

    public CommerceTests(CommerceWorld world) => this.world = world;

    static string Text(string end) => Shown(end).GetComponent<TMPro.TMP_Text>().text;

    // The bag position (from 1) of the role's stack of the item.
    static long ItemPos(long itemId) => Role.Instance.itemInfos.Values.First(i => i.itemId == itemId && i.itemStorge == 0).itemPos;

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

    // btnStore opens the mall; its lockDenar tab (tab3) has a cell per ShopMall row of group 8 with
    // its price, the first row on the right. Buying two of it (btnAdd, btnOk, the confirm box) takes
    // twice its price off the role's lockDenar and puts two in the bag (the tip of the items got);
    // the second row costs more than is left for two, and the code refuses to buy it.
    [Fact]
    public void TheMallSellsTwoForTwiceThePriceAndRefusesWhatTheMoneyDoesNotCover()
    {
        Click("TopCenter/Object/topFunctions/btnStore");
        Click("UIStore/tabs/tab3");
        Shown("UIStore/goods/reuseLayout/21002/txtPrice", "50");
        Shown("UIStore/goods/reuseLayout/21001/txtPrice", "10");
        Shown("UIStore/ctrlBase/txtTitle", "药草");
        long money = long.Parse(Text("UIStore/ctrlBase/txtHasDiamond"));
        int had = Singleton<ItemLogic>.Instance.GetItemCount(21001);

        Click("UIStore/ctrlBase/btnAdd");
        Shown("UIStore/ctrlBase/txtCost", "20");
        Click("UIStore/ctrlBase/btnOk");
        Click("UIConfirmMsgBox/mBtn");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70829, StringUtil.GetItemColor("药草", "#69B0FF"), 2));
        Shown("UIStore/ctrlBase/txtHasDiamond", (money - 20).ToString());
        Assert.Equal(had + 2, Singleton<ItemLogic>.Instance.GetItemCount(21001));

        Click("UIStore/goods/reuseLayout/21002/tog");
        Shown("UIStore/ctrlBase/txtTitle", "丝绸");
        Click("UIStore/ctrlBase/btnAdd");
        Shown("UIStore/ctrlBase/txtCost", "100");
        Click("UIStore/ctrlBase/btnOk");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70315));
        Assert.Equal(money - 20, Role.Instance.roleAttr.lockDenar);
        Click("UIStore/btnClose");
    }

    // The character sheet holds the header panel (UIWuKai); its point reset, without the reset item,
    // offers the mall, and the mall closed leaves the sheet its header.
    [Fact]
    public void TheMallOpenedOverTheCharacterSheetLeavesTheSheetItsHeader()
    {
        Click("UIHome/btnHead");
        Shown("UIWuKai/objPanle/heads/roleHead/cellClone0");
        Click("UINewRole/baseCtrl/btnResetAttr");
        Click("UIConfirmMsgBox/mBtnYes");
        Click("UIStore/btnClose");
        Until(() => GameObject.Find("UIStore") == null);
        Shown("UIWuKai/objPanle/heads/roleHead/cellClone0");
        Click("UINewRole/btnClose");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null);
    }

    // The shop NPC 21001 (map 1, 10,5) offers its shop in its talk menu; the shop lists its npcArgs
    // row (item 21003 for 20 gold); buying two takes 40 gold and puts two in the bag.
    [Fact]
    public void AnNpcShopSellsTwoForTwiceItsPrice()
    {
        TapNpc(21001);
        Click("UINPCDialog/funcLayout/21001");
        Shown("UINpcCommonStore/goods/reuseLayout/cellClone0/txtPrice", "20");
        Shown("UINpcCommonStore/rightCtrl/txtName", "兽皮");
        long gold = Role.Instance.roleAttr.gold;
        int had = Singleton<ItemLogic>.Instance.GetItemCount(21003);
        Click("UINpcCommonStore/rightCtrl/addSub/btnAdd");
        Shown("UINpcCommonStore/rightCtrl/txtCost", "40");
        Click("UINpcCommonStore/rightCtrl/btnBuy");
        Click("UIConfirmMsgBox/mBtn");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70829, StringUtil.GetItemColor("兽皮", "#69B0FF"), 2));
        Assert.Equal(had + 2, Singleton<ItemLogic>.Instance.GetItemCount(21003));
        Assert.Equal(gold - 40, Role.Instance.roleAttr.gold);
        Click("UINpcCommonStore/btnClose");
    }

    // On the stall, an item picked after the number pad set another's count starts again at one for 10.
    [Fact]
    public void AStallItemPickedAfterTheCountOfAnotherWasTypedStartsAtOneForTen()
    {
        Click("TopCenter/Object/topFunctions/btnJys");
        Click("UIBourse/tabs/tog2");
        Click("bourseAddedCtrl/bag/reuseLayout/cellClone" + (ItemPos(17001) - 1) + "/btn");
        Click("bourseAddedCtrl/btnNum");
        Click("UIInputNumberPopup/btnList2");
        Click("UIInputNumberPopup/btnEnter");
        Shown("bourseAddedCtrl/sellNum", "2");
        Click("bourseAddedCtrl/bag/reuseLayout/cellClone" + (ItemPos(17003) - 1) + "/btn");
        Shown("bourseAddedCtrl/sellNum", "1");
        Shown("bourseAddedCtrl/txtsellEnd", "10");
        Click("UIBourse/btnClose");
    }

    // Hero puts one of item 21002 up on his stall for 10 lockDenar; on the second client Bob opens
    // the exchange, finds it under the tab's first goods type, buys it and pays 10 lockDenar (100 to
    // 90); Hero's stall shows it sold, taking it down pays him the 10 less the 5 % tax shown (9), and
    // his records of the day show the sale. Hero's pet 石龟 put up the same way is found by Bob under
    // the pet tab's group 火山之地, its card (UIBoursePetInfo) shown, and bought for 10 (90 to 80): the pet is Bob's.
    [Fact]
    public void AnItemPutUpOnAStallIsBoughtByTheOtherRoleAndItsPricePaidToTheSeller()
    {
        Click("TopCenter/Object/topFunctions/btnJys");
        long money = Role.Instance.roleAttr.lockDenar;
        Click("UIBourse/tabs/tog2");
        long pos = ItemPos(21002);
        Click("bourseAddedCtrl/bag/reuseLayout/cellClone" + (pos - 1) + "/btn");
        Shown("bourseAddedCtrl/txtsellEnd", "10");
        Click("bourseAddedCtrl/taxes/content1");
        Click("bourseAddedCtrl/btnSell");
        Click("UIConfirmMsgBox/mBtnYes");
        Shown("stalls/reuseLayout/cellClone0/currecy/txt", "<sprite name=lockDenar>10");
        Shown("stalls/reuseLayout/cellClone0/unShelve");

        SecondClient bob = world.Bob;
        bob.Click("TopCenter/Object/topFunctions/btnJys");
        bob.Click("bourseCategoryCtrl/types/reuseLayout/cellClone0/btn");
        bob.Shown("txt", "<sprite name=lockDenar>10");
        bob.Click("bourseGoodsCtrl/goods/reuseLayout/cellClone0/buy");
        bob.Click("UIConfirmMsgBox/mBtn");
        bob.Shown("txt", "<sprite name=lockDenar>90");
        bob.Click("UIBourse/btnClose");

        Click("bourseStallCtrl/kinds/togPet");
        Click("bourseStallCtrl/kinds/togItem");
        Click("stalls/reuseLayout/cellClone0/btnGet");
        Click("UIConfirmMsgBox/mBtnYes");
        Shown("UIBourse/currecies1/txt", "<sprite name=lockDenar>" + (money + 9));

        Click("UIBourse/tabs/tog3");
        Click("bourseRecordCtrl/kinds/togItem");
        Click("bourseRecordCtrl/days/reuseLayout/cellClone0/btn");
        Click("UIRecord/kinds/togSell");
        Assert.EndsWith(LanguageUtil.GetLanguageMsgByID(71290) + "</color>", Text("UIRecord/records/reuseLayout/cellClone0/txtData"));
        Shown("UIRecord/records/reuseLayout/cellClone0/setCurrecy/txt", "<sprite name=lockDenar>10");
        Click("UIRecord/btnClose");

        Click("UIBourse/tabs/tog2");
        Click("bourseStallCtrl/kinds/togPet");
        Click("bourseAddedPetCtrl/bag/bagLayout/cellClone1/btn");
        Click("bourseAddedPetCtrl/taxes/content1");
        Click("bourseAddedPetCtrl/btnSell");
        Click("UIConfirmMsgBox/mBtn");
        Shown("stalls/reuseLayout/cellClone0/CommonPetCtrl");
        bob.Click("TopCenter/Object/topFunctions/btnJys");
        bob.Click("bourseBuyCtrl/tabs/reuseLayout/cellClone1/toggle");
        bob.Click("bourseRightCtrl/groups/reuseLayout/cellClone1/btn");
        bob.Click("bourseCategoryCtrl/types/reuseLayout/cellClone0/btn");
        bob.Click("bourseGoodsCtrl/goods/reuseLayout/cellClone0/btn");
        bob.Shown("UIBoursePetInfo/_name", "石龟");
        bob.Click("UIBoursePetInfo/Mask");
        bob.Click("bourseGoodsCtrl/goods/reuseLayout/cellClone0/buy");
        bob.Click("UIConfirmMsgBox/mBtn");
        bob.Shown("text", LanguageUtil.GetLanguageMsgByID(10000190, StringUtil.GetPetColor("石龟", "#20FCF9")));
        bob.Shown("txt", "<sprite name=lockDenar>80");
        bob.Click("UIBourse/btnClose");
        Click("UIBourse/btnClose");
    }

    // Bob (the second client) asks Hero to trade from Hero's card; Hero agrees and both show
    // UITrading, each naming the other. Hero puts up one of his item 21002 (typed on the count
    // screen's number pad) and a cheque of 4 gold he made (UICheque, moved in his bag onto the trade's
    // first page), Bob his 5 of item 17001; each side's goods show on the other's; once both agree
    // the goods change hands, the trade screens close and Hero's chat strip tells what he lost and got.
    // A second trade that Bob closes after Hero put his 17001 up ends on Hero's side with the code's
    // tip and moves nothing. Bob's cheque shows its 4 gold and, used, gives them.
    [Fact]
    public void ATradeBetweenTwoClientsSwapsWhatBothPutUpAndAStoppedOneMovesNothing()
    {
        Click("btnMore");
        Click("UIConvenient/chenque");
        Shown("UICheque/trans/itemCtrl(Clone)/btn");
        Device.Click("UICheque/trans/itemCtrl(Clone)/btn#1");
        Click("UICheque/input");
        Click("UIInputNumberPopup/btnList4");
        Click("UIInputNumberPopup/btnEnter");
        Click("UICheque/exchange");
        Click("UICheque/btnClose");
        Click("UIConvenient/btnClose");
        Click("UIFunctions/funcTF/btnBag");
        Click("boxCtrl/btnEditor");
        Click("reuseLayout/37001/btn");
        Click("reuseLayout/17004/btn");
        Click("boxCtrl/btnCancel");
        Click("UIBagPanel/btnClose");
        SecondClient bob = world.Bob;
        bob.Shown("m_tmpName(Clone)", "Hero");
        Action ask = () =>
        {
            bob.Do("tap 683 384");
            bob.Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
            bob.Click("UIRoleInfo/btnTrading");
            Shown("UIConfirmMsgBox/mTxtContent", LanguageUtil.GetLanguageMsgByID(71230, "Bob"));
            Click("UIConfirmMsgBox/mBtnYes");
            Shown("UITrading/otherName", "Bob");
            bob.Shown("otherName", "Hero");
            bob.Do("click UIRoleInfo/Mask");
            bob.Do("click UIRoleSelector/Mask");
        };
        ask();
        int swords = Singleton<ItemLogic>.Instance.GetItemCount(21002), drugs = Singleton<ItemLogic>.Instance.GetItemCount(17001);
        Click("UITrading/bag/reuseLayout/cellClone" + (ItemPos(21002) - 1) + "/btn");
        Click("UITrading/btnSell");
        Click("UITradingInput/input");
        Click("UIInputNumberPopup/btnList1");
        Click("UIInputNumberPopup/btnEnter");
        Shown("UITradingInput/inputNum", "1");
        Click("UITradingInput/btnOk");
        Shown("UITrading/mine/mySell/cellClone0/commonItemCtrl");
        Click("UITrading/bag/reuseLayout/cellClone" + (ItemPos(37001) - 1) + "/btn");
        Click("UITrading/btnSell");
        Shown("UITrading/mine/mySell/cellClone1/commonItemCtrl");
        bob.Shown("commonItemCtrl");
        bob.Click("UITrading/bag/reuseLayout/cellClone1/btn");
        bob.Click("UITrading/btnSell");
        bob.Click("UITradingInput/btnOk");
        Shown("UITrading/others/otherSell/cellClone0/commonItemCtrl");
        Click("UITrading/btnOk");
        bob.Click("UITrading/btnOk");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UITradingScreen>() == null);
        var strip = Shown("UIChatPanel/simpleChat/chatLayout").GetComponentsInChildren<TMPro.TMP_Text>().Select(t => t.text).ToList();
        Assert.Contains(strip, t => t.Contains("失去") && t.Contains("【丝绸】</color></link>×1"));
        Assert.Contains(strip, t => t.Contains("获得") && t.Contains("【回春丹】</color></link>×5"));
        Assert.Equal(swords - 1, Singleton<ItemLogic>.Instance.GetItemCount(21002));
        Assert.Equal(drugs + 5, Singleton<ItemLogic>.Instance.GetItemCount(17001));

        ask();
        Click("UITrading/bag/reuseLayout/cellClone" + (ItemPos(17001) - 1) + "/btn");
        Click("UITrading/btnSell");
        Click("UITradingInput/btnOk");
        Shown("UITrading/mine/mySell/cellClone0/commonItemCtrl");
        bob.Click("UITrading/btnClose");
        bob.Click("UIConfirmMsgBox/mBtnYes");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70711));
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UITradingScreen>() == null);
        Assert.Equal(drugs + 5, Singleton<ItemLogic>.Instance.GetItemCount(17001));
        bob.Click("UIFunctions/funcTF/btnBag");
        bob.Click("reuseLayout/37001/btn");
        bob.Shown("UIItemDetails/txtContent", "<sprite name=gold>4");
        bob.Click("UIItemDetails/bottomCtrl/btnLeft");
        bob.Shown("UICurrency/list3/txtNum", "5,004");
        bob.Click("UIBagPanel/btnClose");
    }

    // In a trade, Bob's pet put up and tapped in Hero's otherSell (its card shown) is no withdraw
    // choice: Hero's btnUnSell then rolls the code's tip (nothing of his chosen), and sends nothing.
    [Fact]
    public void TappingTheOthersGoodsLeavesNothingToWithdraw()
    {
        SecondClient bob = world.Bob;
        bob.Shown("m_tmpName(Clone)", "Hero");
        bob.Do("tap 683 384");
        bob.Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
        bob.Click("UIRoleInfo/btnTrading");
        Click("UIConfirmMsgBox/mBtnYes");
        Shown("UITrading/otherName", "Bob");
        bob.Do("click UIRoleInfo/Mask");
        bob.Do("click UIRoleSelector/Mask");
        bob.Click("UITrading/kinds/pet/toggle");
        bob.Click("UITrading/bag/reuseLayout/cellClone1/btn");
        bob.Click("UIBoursePetInfo/Mask");
        bob.Click("UITrading/btnSell");
        Click("UITrading/others/otherSell/cellClone0/btn");
        Click("UIBoursePetInfo/Mask");
        Click("UITrading/btnUnSell");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(30736));
        bob.Click("UITrading/btnClose");
        bob.Click("UIConfirmMsgBox/mBtnYes");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UITradingScreen>() == null);
    }

    // Hero publishes his first daily task stage (the items it asks for) on the bounty board for 20
    // lockDenar; the square shows it to Bob (the second client) with its reward, the price less the
    // fee (18); Bob takes it, hands its items in from his own tasks and gets the reward and his margin
    // back (22), which his log shows done, as Hero's log shows his task done and paid (-20); Hero's
    // daily tasks show the stage done (1/2, its page marked), not to be handed in again.
    [Fact]
    public void ATaskPublishedOnTheBoardIsTakenAndFinishedByTheOtherRoleAndBothLogsShowIt()
    {
        Click("TopCenter/Object/topFunctions/btnXuanShang");
        Click("UIXuanShang/guangChangCtrl/btnFaBu");
        Click("UIFaBuXuanShang/tasks/reuseLayout/cellClone0/btn");
        Click("UIFaBuXuanShang/rightCtrl/currencies/tog2");
        Click("UIFaBuXuanShang/rightCtrl/btnInputJG");
        Click("UIInputNumberPopup/btnList2");
        Click("UIInputNumberPopup/btnList0");
        Click("UIInputNumberPopup/btnEnter");
        Shown("UIFaBuXuanShang/rightCtrl/txtJiaGe", "20");
        Click("UIFaBuXuanShang/rightCtrl/btnFB");
        Click("UIConfirmMsgBox/mBtn");
        Shown("UIXuanShang/guangChangCtrl/tasks/reuseLayout/cellClone0/txtHuoBi", "<sprite name=lockDenar>18");
        Click("UIFaBuXuanShang/btnClose");

        SecondClient bob = world.Bob;
        bob.Click("TopCenter/Object/topFunctions/btnXuanShang");
        bob.Shown("txtHuoBi", "<sprite name=lockDenar>18");
        bob.Click("guangChangCtrl/tasks/reuseLayout/cellClone0/btn");
        bob.Click("UIJieShouWeiTuo/btnJS");
        bob.Click("UIXuanShang/tabs/tog2");
        bob.Click("shangMyCtrl/kinds/tog2");
        bob.Click("shangMyCtrl/tasks/reuseLayout/cellClone0/btnTJ");
        bob.Click("UIXuanShang/tabs/tog3");
        bob.Click("ShangLogCtrl/kinds/tog2");
        bob.Shown("txtAll", "<sprite name=lockDenar>+22");
        bob.Click("UIXuanShang/btnClose");

        Click("UIXuanShang/tabs/tog3");
        Shown("ShangLogCtrl/tasks/reuseLayout/cellClone0/txtZT", "<color=#0AF000>" + LanguageUtil.GetLanguageMsgByID(40000000042) + "</color>");
        Shown("ShangLogCtrl/tasks/reuseLayout/cellClone0/txtAll", "<sprite name=lockDenar>-20");
        Click("UIXuanShang/btnClose");

        Click("UIFunctions/funcTF/btnMeiriRw");
        Shown("wuRightCtrl/txtJDu", "1/2");
        Click("wuLeftCtrl/btnLeft");
        Shown("wuLeftCtrl/txtPage", "1/2");
        Shown("wuRightCtrl/imgWC");
        Click("UIMeiRiRenWu/btnClose");
    }
}
