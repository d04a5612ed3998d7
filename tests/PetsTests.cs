using System;
using System.Linq;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;
using static WorldTests;

// Pets, mounts and partners, the pet atlas and collection as the host plays them,
// in one world entry (the role Hero with the pets, partners and materials of the stand-in's
// settings). Each test works on pets no other test changes and leaves the home screen as it found it.
public sealed class PetsWorld : IDisposable
{
    public readonly GameServer.Server Server = World();
    public void Dispose() => Stop(Server);
}

[Collection("Engine")]
public class PetsTests : IClassFixture<PetsWorld>
{
    static string Tip(long id) => LanguageUtil.GetLanguageMsgByID(id);

    static bool Showing(string end, string text) => Player.Roots.SelectMany(r => r.GetComponentsInChildren<TMPro.TMP_Text>())
        .Any(t => t.gameObject.activeInHierarchy && PathOf(t.transform).EndsWith("/" + end) && t.text == text);

    static string PathOf(UnityEngine.Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;

    // Back to the home screen whatever a test left open.
    static void Home(Action test)
    {
        try { test(); }
        finally
        {
            foreach (Type screen in new[] { typeof(UIConfirmMsgBoxScreen), typeof(UINeedConfirmMsgBoxScreen), typeof(UIPetRiseScreen), typeof(UIPetMeltedScreen), typeof(UILearningSkillsScreen),
                typeof(UICommonSkillPanelScreen), typeof(UIDelSkillScreen), typeof(UIPetSynthesisScreen), typeof(UIPetPanelScreen), typeof(UIWuKaiScreen),
                typeof(UITeamScreen), typeof(UIShouJiBiChuTiJiaoScreen), typeof(UIShouJiScreen), typeof(UIRideInfoScreen), typeof(UIBagPanelScreen), typeof(UIActivityScreen) })
                if (GameUIManager.Instance.GetUI(screen) is ScreenBase open) GameUIManager.Instance.CloseUI(open);
            for (int i = 0; i < 5; i++) Player.Tick();
        }
    }

    // btnRide opens the pet panel: a head per pet of the settings (its level), the first chosen,
    // its name from its Monster row and its attributes from the settings; a pet renamed, one released.
    [Fact]
    public void ThePetPanelListsTheRolesPetsWithTheirNamesLevelsAndAttributesAndOneReleasedLeavesIt()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Shown("UIPetPanel/baseCtrl/18001/leavel", "5");
            Shown("UIPetPanel/baseCtrl/18002/leavel", "3");
            Shown("petBasePetCtrl/_name", "火狐");
            Shown("petBasePetCtrl/txtlevel", "0转5级");
            Shown("UIPetPanel/boxCtrl/hpText", "320/320");
            Shown("UIPetPanel/boxCtrl/txtAtc", "60 + (<color=#00D2FF>0</color>)");
            Click("UIPetPanel/baseCtrl/18002/btn");
            Shown("petBasePetCtrl/_name", "石龟");
            Shown("UIPetPanel/boxCtrl/txtDef", "65 + (<color=#fcff01>0</color>)");
            // Renamed (UIInputMsgBox), the pet pushed back under its new name.
            Click("UIPetPanel/baseCtrl/18003/btn");
            Click("petBasePetCtrl/btnName");
            Shown("UIInputMsgBox/m_Input");
            Device.Type("UIInputMsgBox/m_Input", "疾风");
            Click("UIInputMsgBox/btnOk");
            Shown("petBasePetCtrl/_name", "疾风");
            Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(10000392, "风鹰", "疾风"));
            // Released (Pet_DropPet, after UIConfirmMsgBox), the pet's head is empty.
            Click("UIPetPanel/baseCtrl/18005/btn");
            Click("petBasePetCtrl/btnDel");
            Shown("UIConfirmMsgBox/mTxtContent", string.Format(Tip(10000184), DataManager.Instance.GetPetNameById(18005)));
            Click("UIConfirmMsgBox/mBtn");
            Shown("UIPetPanel/baseCtrl/18005/noPet");
            Click("UIPetPanel/btnClose");
        });
    }

    // The hub's rise takes the star's item (the bag's only one) and money: the pet's star letter
    // goes from D to C; another pet's rise then lacks the item and the screen refuses (4003). A
    // skill the NPC teaches fills the pet's first empty skill cell.
    [Fact]
    public void APetRisesAStarForItsMaterialAndLearnsASkill()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/baseCtrl/18001/btn");
            Click("petBasePetCtrl/petRise");
            Shown("UIPetRise/petBaseInfoCtrl/trait", "D");
            Shown("UIPetRise/ItemCtrl0/green", "1/1");
            Click("UIPetRise/btnOk");
            Shown("UIPetRise/petBaseInfoCtrl/trait", "C");
            Click("UIPetRise/btnClose");

            Click("UIPetPanel/baseCtrl/18002/btn");
            Click("petBasePetCtrl/petRise");
            Shown("UIPetRise/ItemCtrl0/red", "0/1");
            Click("UIPetRise/btnOk");
            Shown("UIRollTipMsgBox/row0/imgs0/text", Tip(4003));
            Click("UIPetRise/btnClose");

            Click("UIPetPanel/baseCtrl/18001/btn");
            Click("boxCtrl/skills/reuseLayout/cellClone3/btnAdd");
            Shown("UILearningSkills/price", "20");
            Click("UILearningSkills/btnLearn");
            Click("UIConfirmMsgBox/mBtn");
            Shown("boxCtrl/skills/reuseLayout/cellClone3/imgKuang");
            Click("boxCtrl/skills/reuseLayout/cellClone3/btn");
            Shown("CommonSkillPanl/_name", "撕咬");
            Click("CommonSkillPanl/btn");
            Click("UIDelSkill/btnNo");
            Click("UIPetPanel/btnClose");
        });
    }

    // Melting takes the Huilu row's material and rolls a result; the result kept is the pet's new
    // attributes, its score (power) from them and one melting more. Without the material the game
    // server refuses (70654).
    [Fact]
    public void AMeltingKeptIsThePetsAndWithoutItsMaterialTheServerRefuses()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/baseCtrl/18003/btn");
            Click("petBasePetCtrl/petMelted");
            Click("UIPetMelted/btn1");
            Click("UIConfirmMsgBox/mBtn");
            // The result's hp, attack, defence and agility.
            long[] kept = Enumerable.Range(0, 4).Select(i => long.Parse(Shown("UIPetMelted/results/reuseLayout/cellClone0/symbols1" + i).GetComponent<TMPro.TMP_Text>().text)).ToArray();
            Click("UIPetMelted/results/reuseLayout/cellClone0/0");
            Shown("UIPetPanel/boxCtrl/hpText", kept[0] + "/" + kept[0]);
            Shown("UIPetPanel/boxCtrl/power", (kept[0] / 4 + kept[1] + kept[2] + kept[3]).ToString());
            Shown("UIPetPanel/boxCtrl/melt", "1");
            Click("petBasePetCtrl/petMelted");
            Click("UIPetMelted/btn1");
            Click("UIConfirmMsgBox/mBtn");
            Shown("UIRollTipMsgBox/row0/imgs0/text", Tip(70654));
            Click("UIPetMelted/btnClose");
            Click("UIPetPanel/btnClose");
        });
    }

    // A pet set to ride is the rider's mount (ridePetImage, its head marked), set to rest it is
    // not; the ride card of the bag (火狐坐骑, UIRideInfo's 坐骑) mounts the role on its look; the
    // partner tab shows the recruited partner, set to fight it is marked so.
    [Fact]
    public void APetRiddenMountsTheRoleAndAPartnerSetToFightIsMarked()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/baseCtrl/18001/btn");
            Click("petBasePetCtrl/btnRiding");
            Shown("UIPetPanel/baseCtrl/18001/riding");
            Until(() => Role.Instance.roleAttr.ridePetImage == 18001);
            Click("petBasePetCtrl/btnAwait");
            Shown("UIPetPanel/baseCtrl/18001/await");
            Until(() => Role.Instance.roleAttr.ridePetImage == 0);
            Click("UIPetPanel/btnClose");
            Click("UIFunctions/funcTF/btnBag");
            Click("boxCtrl/box/reuseLayout/18206/btn");
            Click("UIRideInfo/bottomCtrl/btnLeft");
            Until(() => Role.Instance.roleAttr.ridePetImage == 18001);
            Click("UIBagPanel/btnClose");
            Until(() => GameUIManager.Instance.GetUI<UIWuKaiScreen>() == null);

            Click("UIFunctions/funcTF/btnTeam");
            Click("UITeam/tabs/tabFriend");
            Click("friendCtrl/partners/friendLayout/18401/btn");
            Shown("friendDetails/txtName", "灵医");
            Shown("friendDetails/btnFire/txt", Tip(70185));
            Click("friendDetails/btnFire");
            Shown("friendCtrl/partners/friendLayout/18401/imgTag");
            Shown("friendDetails/btnFire/txt", Tip(70186));
            Click("UITeam/btnClose");
        });
    }

    // 灵儿 ridden, whose look has no Ride row, leaves the role on foot, and the role's updates still
    // reach the screens opened after: the sign-in tab shows the day signed.
    [Fact]
    public void APetRiddenWithoutARideRowLeavesTheRoleOnFootAndItsUpdatesStillReachTheScreens()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/baseCtrl/18004/btn");
            Click("petBasePetCtrl/btnRiding");
            Shown("UIPetPanel/baseCtrl/18004/riding");
            Until(() => Role.Instance.roleAttr.ridePetImage == 18004);
            Click("petBasePetCtrl/btnAwait");
            Until(() => Role.Instance.roleAttr.ridePetImage == 0);
            Click("UIPetPanel/btnClose");
            Click("TopCenter/Object/topFunctions/btnActivity");
            Click("UIActivity/tabs/togSignin");
            Shown("Signin/txtSigninDay", "累计签到0天");
            Click("Signin/days/reuse/cellClone0/btn");
            Shown("Signin/txtSigninDay", "累计签到1天");
        });
    }

    // The atlas lists the PetData groups and their pets; a pet caught there for a can joins the
    // panel at level 1, none past its 8 places; the synthesis of the group's made pet takes the two
    // pets it needs and the new one joins the panel. A pet handed in to the collection shows in the
    // collection's grid with its score.
    [Fact]
    public void TheAtlasSynthesisMakesAPetAndAPetHandedInShowsInTheCollection()
    {
        Home(() =>
        {
            Click("UIFunctions/funcTF/btnRide");
            Click("UIPetPanel/tabs/tabManual/toggle");
            Shown("petMapCtrl/groups/foldReuseLayout/cellClone1/_name", "灵兽之森");
            Click("petMapCtrl/groups/foldReuseLayout/cellClone0/btn");
            // A catch of 火狐: refused without the can, which the box's btnBuy buys; then it takes the can.
            int pets = Role.Instance.petInfos.Count;
            Click("petMapCtrl/groups/foldReuseLayout/0_0/btn");
            Click("petMapInfoCtrl/btnArrest");
            Click("UINeedConfirmMsgBox/btnOk");
            Click("UINeedConfirmMsgBox/btnBuy");
            Shown("UINeedConfirmMsgBox/txtNum", "<color=#36ff00>1</color>/1");
            Assert.Equal(pets, Role.Instance.petInfos.Count);
            Click("UINeedConfirmMsgBox/btnOk");
            Shown("UINeedConfirmMsgBox/txtNum", "<color=#ff0000>0</color>/1");
            Until(() => Role.Instance.petInfos.Count == pets + 1);
            // Caught to the role's 8th pet place (the panel's test may have released one), a catch
            // past it is refused (宠物数量已满) and the can kept.
            while (Role.Instance.petInfos.Count < 8)
            {
                int had = Role.Instance.petInfos.Count;
                Click("UINeedConfirmMsgBox/btnBuy");
                Click("UINeedConfirmMsgBox/btnOk");
                Until(() => Role.Instance.petInfos.Count > had);
            }
            Click("UINeedConfirmMsgBox/btnBuy");
            Shown("UINeedConfirmMsgBox/txtNum", "<color=#36ff00>1</color>/1");
            Click("UINeedConfirmMsgBox/btnOk");
            Shown("UIRollTipMsgBox/row0/imgs0/text", Tip(10000371));
            Shown("UINeedConfirmMsgBox/txtNum", "<color=#36ff00>1</color>/1");
            Assert.Equal(8, Role.Instance.petInfos.Count);
            Click("UINeedConfirmMsgBox/btnClose");
            Click("petMapCtrl/groups/foldReuseLayout/0_3/btn");
            Shown("petMapInfoCtrl/nameObj/_name", "岩鼠王");
                Click("petMapInfoCtrl/btnSynthesis");
            Click("UIPetSynthesis/btnSynthesis");
            Click("UIConfirmMsgBox/mBtn");
            Click("UIPetPanel/tabs/tabPet/toggle");
            Shown("UIPetPanel/baseCtrl/18008/leavel", "1");
            Shown("UIPetPanel/baseCtrl/18001/leavel", "1");
            Assert.DoesNotContain(Role.Instance.petInfos.Values, p => p.petId == 18006 || p.petId == 18007);
            Click("UIPetPanel/btnClose");

            Click("UIFunctions/funcTF/btnShouJi");
            // The screen picks the first group at each answer of the collection it asked for twice.
            Until(() =>
            {
                if (!Showing("JiTijiaoCtrl/txtName", "灵儿")) Device.Click("JiTijiaoCtrl/groups/reuseLayout/cellClone1/btn");
                for (int i = 0; i < 10; i++) Player.Tick();
                return Showing("JiTijiaoCtrl/txtName", "灵儿");
            });
            Click("JiTijiaoCtrl/btnTiJiao");
            Shown("UIShouJiBiChuTiJiao/bag/reuseBag/cellClone3/imgIcon");
            Click("UIShouJiBiChuTiJiao/bag/reuseBag/cellClone3/btn");
            Click("UIShouJiBiChuTiJiao/btn");
            Shown("JiTijiaoCtrl/txtSji", LanguageUtil.GetLanguageMsgByID(80051, "1/3"));
            Click("UIShouJi/toggles/toggle2");
            Shown("JiPetCtrl/grid/reuseLayout/cellClone2/txtName", "灵儿");
            Shown("JiPetCtrl/grid/reuseLayout/cellClone2/txtPoint", Tip(70276) + ":1650");
            Shown("JiPetCtrl/grid/reuseLayout/cellClone2/btnFangru");
            Click("UIShouJi/btnClose");
        });
    }

    // The album's swap (btnZhengli) picked on a filled slot and cancelled (btnQuxiao) leaves no pick:
    // the slot's highlight goes, and the next swap's click on an empty slot picks it, moving nothing.
    [Fact]
    public void AnAlbumSwapCancelledLeavesNoPickBehind()
    {
        bool moved = false;
        Action<int, Sproto.SprotoTypeBase> watch = (uid, request) => moved |= request is SprotoType.PetCollect_ChangePetPhotoPos.request;
        GameServer.Game.Received += watch;
        UnityEngine.GameObject Select(int cell) => Player.Roots.SelectMany(r => r.GetComponentsInChildren<UIShouJiMyItemCtrl>()).Single(c => c.name == "cellClone" + cell).select.gameObject;
        try { Home(() =>
        {
            Click("UIFunctions/funcTF/btnShouJi");
            Click("UIShouJi/toggles/toggle3");
            Click("ShouJiMyCtrl/album/reuseLayout/cellClone0/btn");
            Click("UIShouJiMyTiJiao/bag/reuseBag/cellClone0/btn");
            Click("UIShouJiMyTiJiao/btn");
            Shown("ShouJiMyCtrl/album/reuseLayout/cellClone0/txtName", "火狐");
            Click("ShouJiMyCtrl/btnZhengli");
            Click("ShouJiMyCtrl/album/reuseLayout/cellClone0/btn");
            Shown("ShouJiMyCtrl/album/reuseLayout/cellClone0/select");
            Click("ShouJiMyCtrl/btnQuxiao");
            Assert.False(Select(0).activeSelf);
            Click("ShouJiMyCtrl/btnZhengli");
            Click("ShouJiMyCtrl/album/reuseLayout/cellClone2/btn");
            for (int i = 0; i < 20; i++) Player.Tick();
            Assert.True(Select(2).activeSelf);
            Assert.False(moved);
            Click("UIShouJi/btnClose");
        }); }
        finally { GameServer.Game.Received -= watch; }
    }
}
