using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;
using static WorldTests;

// The world the tests of this file share: the role Hero (rid 501) of player1 in the world, with the
// settings' bag (30 open cells, hp 60 of 100, gold 5000): drugs 17001 x5 (30 hp each), ore 17003 x20, an
// axe 17004, gems 17005 x2, drills 17006 x3, boosters 24102 x5, the items whose use opens a screen
// (24201-24204, 24206), and ore x5 in its trading warehouse. Each test leaves the home screen as it
// found it and counts relative to what it finds. Its pets (the Pets group's settings): 18001 火狐, 18002 石龟.
public sealed class BagWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

// The bag, the warehouses and the equipment as the host plays them.
[Collection("Engine")]
public class ItemsTests : IClassFixture<BagWorld>
{
    readonly BagWorld world;
    public ItemsTests(BagWorld world) => this.world = world;

    const string Box = "boxCtrl/box/reuseLayout/";

    static string Text(string end) => Shown(end).GetComponent<TMP_Text>().text;

    static void OpenBag()
    {
        Click("UIFunctions/funcTF/btnBag");
        Shown("UIWuKai/objPanle/heads/roleHead/cellClone0");
        Shown(Box + "17003");
    }

    static void CloseBag()
    {
        Click("UIBagPanel/btnClose");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null);
    }

    // Whether an active object whose path ends with `end` is on the screen now.
    static bool Showing(string end) =>
        Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>()).Any(t => t.gameObject.activeInHierarchy && PathOf(t).EndsWith("/" + end));

    static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    static int Held(long itemId) => Singleton<Role>.Instance.itemInfos.Values.Where(i => i.itemId == itemId && i.itemStorge == 0).Sum(i => (int)i.overlay);

    // The bag's stacks (each in a cell of its own).
    static int Stacks => Singleton<Role>.Instance.itemInfos.Values.Count(i => i.itemStorge == 0);

    // Splits a stack of an item without scripts (UIItemDetails' left button, 拆分), one fewer than the
    // stack holds off it.
    static void Split(long itemId)
    {
        Click(Box + itemId + "/btn");
        Click("UIItemDetails/bottomCtrl/btnLeft");
        Click("UITradingInput/subtract");
        Click("UITradingInput/btnOk");
    }

    // The bag lists the settings' items with their counts (and names, shown by btnShowName);
    // the drug's details name it, and using it leaves one fewer and 30 more hp (on the Base tab).
    [Fact]
    public void TheBagListsTheItemsAndADrugUsedHealsTheRole()
    {
        OpenBag();
        Shown(Box + "17001/itemCtrl/txtNum", "5");
        Shown(Box + "17004/itemCtrl/txtNum", "1");
        Click("boxCtrl/btnShowName");
        Shown(Box + "17001/itemCtrl/txtName", "回春丹");
        Shown(Box + "17003/itemCtrl/txtName", "铁矿石");
        Click("boxCtrl/btnShowName");
        Shown("baseCtrl/roleBaseInfoCtrl/txtHp", "60/100");
        Click(Box + "17001/btn");
        Shown("UIItemDetails/txtName", "回春丹");
        Click("UIItemDetails/bottomCtrl/btnLeft");
        Shown(Box + "17001/itemCtrl/txtNum", "4");
        Shown("baseCtrl/roleBaseInfoCtrl/txtHp", "90/100");
        CloseBag();
    }

    // A split stack makes two (the stand-in's new stack), but not once the bag's open cells are full
    // (filled by splits of other items, deleted again after): the split is refused (the code's tip)
    // and no item goes into a locked cell; a mall purchase (its row 21001) is refused too (the tip
    // of a full bag) and costs nothing. A locked item is not discarded (the code's tip), an
    // unlocked one is.
    [Fact]
    public void ASplitStackMakesTwoButNotInAFullBagAndALockedItemIsNotDiscarded()
    {
        OpenBag();
        int drills = Held(17006);
        Click(Box + "17006/btn");
        Click("UIItemDetails/bottomCtrl/menu/showBtn");
        Click("UIItemDetails/bottomCtrl/menu/layout/btnPrefab(Clone)");
        Click("UITradingInput/subtract");
        Shown("UITradingInput/inputNum", (drills - 1).ToString());
        Click("UITradingInput/btnOk");
        Until(() => Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>()).Count(t => t.name == "17006" && t.gameObject.activeInHierarchy) == 2);
        Shown(Box + "17006/itemCtrl/txtNum", "1");

        long cells = Singleton<Role>.Instance.roleAttr.bagNum;
        long[] fillers = { 16001, 71863, 22003, 21002, 1546, 22004 };
        int filled = 0;
        for (int stacks; (stacks = Stacks) < cells; filled++)
        {
            Split(fillers[filled]);
            Until(() => Stacks == stacks + 1);
        }
        Split(fillers[filled]);
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70649));
        Assert.Equal(cells, Stacks);
        Assert.DoesNotContain(Singleton<Role>.Instance.itemInfos.Values, i => i.itemStorge == 0 && i.itemPos > cells);
        long lockDenar = Singleton<Role>.Instance.roleAttr.lockDenar;
        ClientSendProtocolMsg.SendBuyShopMallItem(21001, 1);
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70892));
        Assert.Equal(lockDenar, Singleton<Role>.Instance.roleAttr.lockDenar);
        Assert.Equal(0, Held(21001));
        Click("boxCtrl/btnDelMgr");
        foreach (long filler in fillers.Take(filled)) Click(Box + filler + "/btn");
        Click("boxCtrl/btnDel");
        Click("UIConfirmMsgBox/mBtn");
        Until(() => Stacks == cells - filled);

        Click(Box + "17006/btn");
        Click("UIItemDetails/togLock");
        Until(() => Singleton<Role>.Instance.itemInfos.Values.Any(i => i.itemId == 17006 && i.itemLock));
        Click("UIItemDetails/bottomCtrl/btnRight");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70697));
        Until(() => !Showing("UIItemDetails"));
        Click(Box + "17006/btn");
        Click("UIItemDetails/togLock");
        Until(() => !Singleton<Role>.Instance.itemInfos.Values.Any(i => i.itemId == 17006 && i.itemLock));
        Click("UIItemDetails/bottomCtrl/btnRight");
        Click("UIItemConfirmMsgBox/leftBtn");
        Until(() => Held(17006) == drills - 1);
        CloseBag();
    }

    // Without a month card the depot tab shows the code's month-card prompt and cancelling
    // returns to the bag; with the card (given by this test) the ore deposited shows in the depot
    // and leaves the bag, and taken out comes back.
    [Fact]
    public void TheDepotAsksForTheMonthCardAndKeepsWhatIsDeposited()
    {
        OpenBag();
        Click("UIBagPanel/tabs/tabRepository");
        Shown("UIConfirmMsgBox/mTxtContent", LanguageUtil.GetLanguageMsgByID(80107));
        Click("UIConfirmMsgBox/mBtnClose");
        Shown("UIBagPanel/baseCtrl");
        world.Server.Game.SetMonthCard(501, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600);
        try
        {
            Until(() => RoleLogic.Instance.isHaveMonthCard());
            Click("UIBagPanel/tabs/tabRepository");
            Shown("respotiCtrl/txtNum", LanguageUtil.GetLanguageMsgByID(71122) + "1/1");
            int ore = Held(17003);
            Click(Box + "17003/btn");
            Click(Box + "17003/btn");
            Shown("respotiCtrl/depot/reuseLayout/17003/itemCtrl/txtNum", ore.ToString());
            Until(() => !Showing(Box + "17003"));
            Click("respotiCtrl/depot/reuseLayout/17003/btn");
            Click("UIItemDetails/bottomCtrl/btnLeft");
            Shown(Box + "17003/itemCtrl/txtNum", ore.ToString());
            Until(() => !Showing("respotiCtrl/depot/reuseLayout/17003"));
        }
        finally
        {
            world.Server.Game.SetMonthCard(501, 0);
        }
        CloseBag();
    }

    // The pet depot (UIPetPanel's tabWarehouse) asks for the month card too; with it, a pet deposited
    // leaves the role's pets and shows in the depot, and taken out comes back.
    [Fact]
    public void ThePetDepotKeepsAPetDepositedBehindTheMonthCard()
    {
        Click("UIFunctions/funcTF/btnRide");
        Click("UIPetPanel/tabs/tabWarehouse/toggle");
        Shown("UIConfirmMsgBox/mTxtContent", LanguageUtil.GetLanguageMsgByID(80108));
        Click("UIConfirmMsgBox/mBtnClose");
        world.Server.Game.SetMonthCard(501, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600);
        try
        {
            Until(() => RoleLogic.Instance.isHaveMonthCard());
            Click("UIPetPanel/tabs/tabWarehouse/toggle");
            Click("UIPetPanel/baseCtrl/18002/btn");
            Shown("petWarehouseCtrl/_name", "石龟");
            Click("petWarehouseCtrl/deposit");
            Shown("petRespotiCtrl/depot/reuseLayout/cellClone0/_name", "石龟");
            Until(() => !Singleton<Role>.Instance.petInfos.Values.Any(p => p.petId == 18002));
            Click("petRespotiCtrl/depot/reuseLayout/cellClone0/btn");
            Click("petWarehouseCtrl/takeOut");
            Until(() => Singleton<Role>.Instance.petInfos.Values.Any(p => p.petId == 18002));
            Until(() => !Showing("petRespotiCtrl/depot/reuseLayout/cellClone0/btn"));
        }
        finally
        {
            world.Server.Game.SetMonthCard(501, 0);
        }
        Click("UIPetPanel/btnClose");
        Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIWuKaiScreen>() == null);
    }

    // The trading warehouse's button shows what trading left; taken out, the ore is in the bag and
    // the button goes.
    [Fact]
    public void TheTradingWarehouseGivesItsItemsToTheBag()
    {
        int ore = Held(17003);
        Click("UIHome/geRenChangKu");
        Shown("UITradingWarehouse/items/reuseItem/cellClone0/txt", "5");
        Click("UITradingWarehouse/items/reuseItem/cellClone0/btn");
        Click("UITradingWarehouse/btn");
        Until(() => Held(17003) == ore + 5);
        Until(() => !Singleton<Role>.Instance.roleAttr.tradeDepotFlg);
        Click("UITradingWarehouse/btnClose");
    }

    // Taps the NPC standing on the map (its figure through the object camera, resting on the role).
    static void TapNpc(long rid)
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.ObjCamera.transform;
        Until(() => SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps.ContainsKey(rid)
            && Vector2.Distance(camera.position, Singleton<MainLogic>.Instance.m_MainRoleGo.transform.position) < 0.001f);
        RoleNormalEvent npc = SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps[rid];
        Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld((int)npc.m_curPos.x, (int)npc.m_curPos.y) + new Vector3(0, 0.23f));
        Device.Tap(at.x, at.y);
    }

    // Puts the bag's first ore into UICaiLiaoHeCheng's first slot.
    static void PutOre()
    {
        Click("UICaiLiaoHeCheng/slots/desReuseLayout/cellClone0/btn");
        Click("UISelectItemMsgBox/items/reuseLayout/cellClone0/btn");
        Click("UISelectItemMsgBox/btnOk");
        Shown("UICaiLiaoHeCheng/slots/desReuseLayout/cellClone0/txtNum", "1/1");
    }

    // Crafting and exchange through the NPCs: the merchant exchanges 5 ore for the amulet (UIDuiHuan), the master
    // makes the steel ingot from an ore placed in its slot and 3 more (UICaiLiaoHeCheng), and refined
    // iron of an ore at 50% (a roll of 60 fails: the ore is spent, nothing made) or with a 幸运符 put in
    // its booster slot at 75% (the same roll succeeds, the booster spent), the smith's dialog rows craft
    // refined iron from 4 ore (UINpcCommonCombin) and the helm from the ingot (UIItemCombin), whose
    // 献祭宠物 tab sacrifices 沙鼠 for a 兽魂 (its KillPet row) and 献祭道具 an ore for refined iron (its
    // KillItem row, which UICybernet lists).
    [Fact]
    public void TheNpcsExchangeSynthesiseAndCraftForTheirMaterials()
    {
        int ore = Held(17003), boosters = Held(24102), iron = Held(17007);
        TapNpc(17001);
        Shown("UIDuiHuan/rows/itemReuseLayout/cellClone0/txtName", "护身符");
        Shown("UIDuiHuan/needs/desReuseLayout/cellClone0/txtNum", "<color=#36ff00>" + ore + "</color>/5");
        Click("UIDuiHuan/btnCombin");
        Until(() => Held(17008) == 1);
        Shown("UIDuiHuan/needs/desReuseLayout/cellClone0/txtNum", "<color=#36ff00>" + (ore - 5) + "</color>/5");
        Click("UIDuiHuan/btnClose");

        TapNpc(17002);
        Shown("UICaiLiaoHeCheng/rows/itemReuseLayout/cellClone0/txtName", "钢锭");
        Shown("UICaiLiaoHeCheng/slots/desReuseLayout/cellClone0/txtNum", "0/1");
        PutOre();
        Click("UICaiLiaoHeCheng/btnCombin");
        Shown("UIGetItem/txt", "钢锭");
        Assert.Equal(ore - 9, Held(17003));
        Click("UIGetItem/btn");
        Func<int, int> roll = world.Server.Game.Roll;
        world.Server.Game.Roll = n => n * 6 / 10;
        try
        {
            Click("UICaiLiaoHeCheng/rows/itemReuseLayout/cellClone1/togSelect");
            Shown("UICaiLiaoHeCheng/txtCg", "成功率：50%");
            PutOre();
            Click("UICaiLiaoHeCheng/btnCombin");
            Shown("UIItemCombinEffect/synthesis_NO");
            Until(() => Held(17003) == ore - 10 && !Showing("UIItemCombinEffect"));
            Click("TransCG/caiLiaoHeChengCgCtrl/btn");
            Click("UICaiLiaoFangRu/btnRight");
            Shown("UICaiLiaoFangRu/txtCgL", "75%");
            Click("UICaiLiaoFangRu/btnOK");
            Shown("UICaiLiaoHeCheng/txtCg", "成功率：75%");
            PutOre();
            Click("UICaiLiaoHeCheng/btnCombin");
            Shown("UIGetItem/txt", "精铁");
            Until(() => Held(17007) == iron + 1 && Held(24102) == boosters - 1 && Held(17003) == ore - 11);
            Click("UIGetItem/btn");
        }
        finally
        {
            world.Server.Game.Roll = roll;
        }
        Click("UICaiLiaoHeCheng/btnClose");

        TapNpc(17003);
        Click("UINPCDialog/funcLayout/17003");
        Shown("UINpcCommonCombin/rows/itemReuseLayout/cellClone0/txtName", "精铁");
        Shown("UINpcCommonCombin/needs/desReuseLayout/cellClone0/txtNum");
        Click("UINpcCommonCombin/btnCombin");
        Until(() => Held(17003) == ore - 15);
        Until(() => Held(17007) >= 1);
        Click("UINpcCommonCombin/btnClose");

        TapNpc(17003);
        Click("UINPCDialog/funcLayout/17004");
        Click("UIItemCombin/leftCtrl/combin0/reuseLayout/cellClone0/btn");
        Click("UIItemCombin/leftCtrl/combin0/reuseLayout/0_0/btn");
        Shown("UIItemCombin/rightCtrl/itemRightInfoCtrl/txtName", "铁盔");
        Click("UIItemCombin/rightCtrl/itemRightInfoCtrl/btn");
        Shown("UIItemCombinEffect/synthesis_OK");
        Until(() => Held(17010) == 1 && Held(17009) == 0);
        Click("UIItemCombin/leftCtrl/togPet");
        Click("rightRightPetCtrl/bag/bagLayout/cellClone0/btn");
        Shown("UISacrificePet/petCtrl/txtName", "沙鼠");
        Click("UISacrificePet/putIn");
        Click("rightDownitemPetCtrl/sacrifice");
        Until(() => Held(18207) == 1 && !Singleton<Role>.Instance.petInfos.Values.Any(p => p.petId == 18006));
        Click("UIItemCombin/leftCtrl/togItem");
        (ore, iron) = (Held(17003), Held(17007));
        long cell = Singleton<Role>.Instance.itemInfos.Values.First(i => i.itemId == 17003 && i.itemStorge == 0).itemPos - 1;
        Click("rightRightItemPetItemCtrl/pets/reuseLayout/cellClone" + cell + "/btn");
        Click("UITradingInput/input");
        Click("UIInputNumberPopup/btnList1");
        Click("UIInputNumberPopup/btnEnter");
        Click("UITradingInput/btnOk");
        Click("rightDownitemPetCtrl/sacrifice");
        Until(() => Held(17007) == iron + 1 && Held(17003) == ore - 1);
        Click("rightItemPetPanelCtrl/manual");
        Shown("UICybernet/items/reuseLayout/cellClone0/itemCtrl/txtName", "铁矿石");
        Click("UICybernet/btnClose");
        Click("UIItemCombin/btnClose");
    }

    // Enhancing the axe raises it to +1 for 2 ore and 50 gold.
    [Fact]
    public void EnhancingRaisesTheLevelForItsMaterialsAndGold()
    {
        long gold = Singleton<Role>.Instance.roleAttr.gold;
        int ore = Held(17003);
        Click("UIFunctions/funcTF/btnQinghua");
        Click("UIItemQianghua/equipCtrl/AddItem");
        Click("UISelectItemMsgBox/items/reuseLayout/cellClone0/btn");
        Click("UISelectItemMsgBox/btnOk");
        string level = Text("equipCtrl/txtNowQiangHua");
        Click("UIItemQianghua/equipCtrl/btn");
        Shown("UIItemQianghuaJieGuo/objOk");
        Shown("equipCtrl/txtNowQiangHua", "+" + (int.Parse(level.TrimStart('+')) + 1));
        Until(() => Singleton<Role>.Instance.roleAttr.gold == gold - 50);
        Assert.Equal(ore - 2, Held(17003));
        Click("UIItemQianghua/btnClose");
    }

    // The axe equipped shows in its slot (41) and leaves the bag; taken off it comes back. The drill
    // (picked equipment in UISelectItemMsgBox) opens a gem socket, a gem goes in and comes out.
    [Fact]
    public void EquipmentGoesOnAndOffAndAGemIntoItsSocketAndOut()
    {
        OpenBag();
        Click(Box + "17004/btn");
        Click("UIItemEquip/layoutGroup/leftCtrl/bottomCtrl/btnLeft");
        Shown("baseCtrl/commonEquips0/imgIcon");
        Until(() => !Showing(Box + "17004"));
        Click("baseCtrl/commonEquips0/btn");
        Shown("leftCtrl/bottomCtrl/btnLeft/txt", LanguageUtil.GetLanguageMsgByID(17006));
        Click("UIItemEquip/layoutGroup/leftCtrl/bottomCtrl/btnLeft");
        Shown("baseCtrl/commonEquips0/imgAdd");
        Shown(Box + "17004");

        Click(Box + "17006/btn");
        Click("UIItemDetails/bottomCtrl/btnLeft");
        Click("UISelectItemMsgBox/items/reuseLayout/cellClone0/btn");
        Click("UISelectItemMsgBox/btnOk");
        Click("UIConfirmMsgBox/mBtn");
        Until(() => Singleton<Role>.Instance.itemInfos.Values.Any(i => i.itemId == 17004 && i.inslayNum > 0));
        int gems = Held(17005);
        Click(Box + "17004/btn");
        Click("leftCtrl/goGem/gemCtrl(Clone)/togGem");
        Shown("rightRightCtrl/txtName", "红宝石");
        Click("rightRightCtrl/btnInstall");
        Shown("leftCtrl/goGem/gemCtrl(Clone)/imgIcon");
        Assert.Equal(gems - 1, Held(17005));
        Click("leftCtrl/goGem/gemCtrl(Clone)/togGem");
        Click("rightRightCtrl/btnDisboard");
        Until(() => Held(17005) == gems);
        SingletonMono<GameUIManager>.Instance.CloseUI<UIItemEquipScreen>();
        CloseBag();
    }

    // Items whose use opens a screen: the pick-one chest's pet picked in UISelectPet
    // joins the role (the next screen lists it) and the chest is used up; the skill extractor takes
    // that pet's skill, picked in UIExtractSkills, into a 技能石 whose details name it, and is used up.
    [Fact]
    public void AChestsPetPickedJoinsAndItsSkillExtractedIsHeldByAStone()
    {
        OpenBag();
        Click(Box + "24201/btn");
        Click("UIItemDetails/bottomCtrl/btnLeft");
        Shown("UISelectPet/picks/reuseLayout/cellClone0/_name", "岩鼠王");
        Click("UISelectPet/picks/reuseLayout/cellClone0/btn");
        Click("UISelectPet/btnGet");
        Until(() => !Showing(Box + "24201"));

        Click(Box + "24204/btn");
        Click("UIItemDetails/bottomCtrl/btnLeft");
        Shown("UIExtractSkills/petName", "火狐");
        Click("UIExtractSkills/pets/reuseLayout/" + Shown("petCtrl/txtName", "岩鼠王").transform.parent.parent.name + "/btn");
        Shown("UIExtractSkills/petName", "岩鼠王");
        Shown("scrollRect/content/skillItemCtrl(Clone)/txtContent", "撕咬");
        Click("scrollRect/content/skillItemCtrl(Clone)/shrinkage");
        Click("UIExtractSkills/btnOk");
        Until(() => !Showing(Box + "24204"));
        Click(Box + "24205/btn");
        Shown("UIItemDetails/txtContent", "封存着萃取的技能【撕咬】");
        Assert.Empty(Singleton<Role>.Instance.petInfos.Values.First(p => p.petId == 18008).skills);
        SingletonMono<GameUIManager>.Instance.CloseUI<UIItemDetailsScreen>();
        CloseBag();
    }

    // UIRefinerySelecter opened for pets (its Pet mode, with 石龟's id) lists the role's 石龟, and OK
    // hands that pet back for the slot.
    [Fact]
    public void RefinerySelecterForPetsListsTheRolesPetsOfTheIdsGiven()
    {
        object picked = null;
        Action<object, int> got = (chosen, slot) => picked = chosen;
        EventManager.OnSelectItemInfo.AddEventListener(got);
        try
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIRefinerySelecterScreen>(new UIRefinerySelecterScreenParam(EUISameItemSelecterScreenMode.Pet, new System.Collections.Generic.List<long> { 18002 }, 1, Singleton<Role>.Instance), true);
            Shown("UIRefinerySelecter/items/reuseLayout/cellClone0/txtName", "石龟");
            Click("UIRefinerySelecter/items/reuseLayout/cellClone0/btn");
            Click("UIRefinerySelecter/btnOk");
            Until(() => SingletonMono<GameUIManager>.Instance.GetUI<UIRefinerySelecterScreen>() == null);
            Assert.Equal(18002, ((SprotoType.PetInfo)picked).petId);
        }
        finally
        {
            EventManager.OnSelectItemInfo.RemoveListener(got);
        }
    }
}
