using System;
using System.Collections.Generic;
using System.Linq;
using Sproto;
using SprotoType;
using UnityEngine;
using UnityEngine.StandIn;
using UnityPlayer;
using Xunit;
using static GameStartTests;
using static WorldTests;

// The world the social tests share: Hero (rid 501) of player1 in this process and Mage (rid 502) of
// player2 in a second client, both standing on (10, 10) of map 1.
public class TwoPlayers : IDisposable
{
    public readonly GameServer.Server Server = World("account\tplayer2\tsecret2\t556\nrole\tplayer2\tgame1\t502\tMage\t2\t0\t0\t0\t0\t0\t100001\n");
    internal readonly SecondClient Second;
    readonly List<SprotoTypeBase> received = new List<SprotoTypeBase>();
    readonly Action<int, SprotoTypeBase> watch;

    public TwoPlayers()
    {
        watch = (uid, request) => { lock (received) received.Add(request); };
        GameServer.Game.Received += watch;
        try { Second = new SecondClient("player2", "secret2", "Mage"); }
        catch { Dispose(); throw; }
    }

    // How many requests of the kind the game server has had (from either client).
    public int Sent<T>(Func<T, bool> which = null)
    {
        lock (received) return received.OfType<T>().Count(r => which == null || which(r));
    }

    public void Dispose()
    {
        GameServer.Game.Received -= watch;
        Second?.Dispose();
        Stop(Server);
    }
}

// Mail, friends and role messages, guilds as the two hosts play them.
[Collection("Engine")]
public class SocialTests : IClassFixture<TwoPlayers>
{
    readonly TwoPlayers world;
    readonly SecondClient second;
    public SocialTests(TwoPlayers world) { this.world = world; second = world.Second; }

    static string Text(long id) => LanguageUtil.GetLanguageMsgByID(id);

    // The mail's badges: "Mail" stays lit while one page has mail, though another page is emptied
    // (OnRemoveAll, as a page's list comes) and read down again (OnRemove); emptied, it goes out.
    [Fact]
    public void TheMailBadgeStaysLitWhileAPageHasMail()
    {
        bool lit = false;
        var mail = new RedPoint(on => lit = on);
        RedPoint page1 = mail.OnCreatePoint("1", new RedPoint()), page2 = mail.OnCreatePoint("2", new RedPoint());
        page1.OnAdd();
        page2.OnRemoveAll();
        page2.OnRemove();
        Assert.True(lit);
        mail.OnRemoveAll();
        Assert.False(lit);
    }

    // UIMail lists the settings' mail, unread; read, it is no longer (the unread tip goes);
    // taking its attachment puts its two gift boxes (item 20001) into the bag.
    [Fact]
    public void TheSettingsMailIsListedReadAndItsAttachmentTakenIntoTheBag()
    {
        Click("UIChatPanel/btnEmail");
        Shown("UIMail/mails/reuseLayout/cellClone0/_name", "Welcome");
        Shown("UIMail/tips", Text(71146));
        Click("UIMail/mails/reuseLayout/cellClone0/btn");
        Shown("openMailCtrl/info", "Welcome to the world, here is a gift.");
        Until(() => world.Sent<Email_ReadEmail.request>() > 0);
        Click("UIMail/btnClose");
        Click("UIChatPanel/btnEmail");
        Shown("UIMail/tips", Text(71145));
        Click("UIMail/mails/reuseLayout/cellClone0/btn");
        Click("UIMail/open/openMailCtrl/btnGet");
        Until(() => world.Sent<Email_NewEmailInfo.request>(r => r.HasExtra) > 0);
        Click("UIMail/btnClose");
        Click("UIFunctions/funcTF/btnBag");
        Shown("boxCtrl/box/reuseLayout/20001/itemCtrl/txtNum", "2");
        Click("UIBagPanel/btnClose");
    }

    // On the second client Mage reads the settings' mail; opened again, UIMail's page holds it read
    // (the no-unread tip), and the chat panel's mail badge is out.
    [Fact]
    public void TheMailBadgeGoesOutOnceThePageHoldsOnlyReadMail()
    {
        int read = world.Sent<Email_ReadEmail.request>();
        second.Click("UIChatPanel/btnEmail");
        second.Click("UIMail/mails/reuseLayout/cellClone0/btn");
        Until(() => world.Sent<Email_ReadEmail.request>() > read);
        second.Click("UIMail/btnClose");
        second.Click("UIChatPanel/btnEmail");
        second.Shown("UIMail/tips", Text(71145));
        Assert.Throws<Xunit.Sdk.XunitException>(() => second.Shown("UIChatPanel/mailPoint", seconds: 2));
        second.Click("UIMail/btnClose");
    }

    // Mage's card (UIRoleInfo), from a tap on Mage's cell once the camera has come to Hero.
    static void OpenMagesCard()
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.TileCamera.transform;
        Until(() => AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(502) && Vector2.Distance(camera.position, Singleton<MainLogic>.Instance.m_MainRoleGo.transform.position) < 0.001f);
        Vector2 mage = AOIHandler.Instance.m_OtherRoleScriptMaps[502].m_curPos;
        TapCell((int)mage.x, (int)mage.y);
        Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
        Shown("UIRoleInfo/txtName", "Mage");
    }

    // Hero asks Mage to be friends from Mage's card; Mage's role messages show the
    // request and agreeing makes them friends: each lists the other, a letter of each shows on both
    // sides, and an item sent with a letter goes from Hero's bag to Mage's; Hero deletes Mage (gone
    // when the list is opened again), puts it on the blacklist from its card (listed there) and takes
    // it off.
    [Fact]
    public void AFriendRequestAgreedMakesFriendsWhoseLettersShowOnBothSides()
    {
        OpenMagesCard();
        Click("UIRoleInfo/btnFriend");
        Click("UIRoleSelector/Mask");
        second.Click("UIChatPanel/btnMessage");
        second.Click("UIMessage/tabs/toggles2");
        second.Shown("info", Text(71151));
        second.Click("UIMessage/family/list/familyLayout/cellClone0/btnAgree");
        second.Shown("noInfo");
        second.Do("click UIMessage/btnClose");

        const string Friend = "UINewMail/fObj/list/reuseLayout/cellClone0/";
        Click("UIChatPanel/btnNewEmail");
        Shown(Friend + "txtName", "Mage");
        Click(Friend + "btn");
        Device.Type("UINewMail/rightCtrl/HaoYouCtrl/input", "hello Mage");
        Click("rightCtrl/HaoYouCtrl/btnSend");
        Shown("HaoYouCtrl/msgs/reuseLayout/cellClone0/rightGo/txtContent", "hello Mage");
        second.Click("UIChatPanel/btnNewEmail");
        second.Click(Friend + "btn");
        second.Shown("txtContent", "hello Mage");
        second.Do("type UINewMail/rightCtrl/HaoYouCtrl/input hi Hero");
        second.Click("rightCtrl/HaoYouCtrl/btnSend");
        second.Shown("txtContent", "hi Hero");
        Shown("HaoYouCtrl/msgs/reuseLayout/cellClone1/leftGo/txtContent", "hi Hero");

        // A letter with one of the items of Hero's first bag cell: Mage (given the same items) takes it
        // into its bag, which then holds one more of them.
        ItemInfo first = Role.Instance.itemInfos.Values.First(i => i.itemStorge == 0 && i.itemPos == 1);
        long held = first.overlay;
        Click("rightCtrl/HaoYouCtrl/btnFuJian");
        Click("UIMailEnclosure/bag/reuseBag/cellClone0/btn");
        Click("UIMailEnclosure/btnPut");
        Device.Type("UIMailEnclosure/inputField", "a gift");
        Click("UIMailEnclosure/btn");
        Click("UIConfirmMsgBox/mBtn");
        Shown("HaoYouCtrl/msgs/reuseLayout/cellClone2/rightGo/fuJIan/txtEvent", "a gift");
        second.Click("rightCtrl/HaoYouCtrl/btnAllFuJian");
        second.Click("UIGetMailFujian/items/reuseItem/cellClone0/itemCtrl/btnBg");
        second.Do("click UIItemDetails/Mask");
        second.Click("UIGetMailFujian/btn");
        Until(() => world.Sent<NewEmail_GetNewFrendThings.request>() > 0);
        second.Do("click UIGetMailFujian/btnClose");
        second.Do("click UINewMail/btnClose");
        second.Click("UIFunctions/funcTF/btnBag");
        second.Shown("txtNum", (held + 1).ToString());
        Until(() => Role.Instance.itemInfos.Values.Where(i => i.itemId == first.itemId && i.itemStorge == 0).Sum(i => i.overlay) == held - 1);
        second.Do("click UIBagPanel/btnClose");

        int lists = world.Sent<NewEmail_GetNewEmailFriendList.request>();
        Click(Friend + "btnDel");
        Click("UIConfirmMsgBox/mBtnYes");
        Until(() => world.Sent<NewEmail_GetNewEmailFriendList.request>() > lists);
        Click("UINewMail/btnClose");
        Click("UIChatPanel/btnNewEmail");
        Until(() => world.Sent<NewEmail_GetNewEmailFriendList.request>() > lists + 1);
        for (int i = 0; i < 30; i++) Player.Tick();
        Assert.Null(Player.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>()).FirstOrDefault(t => t.name == "cellClone0" && t.parent.name == "reuseLayout" && t.parent.parent.parent.name == "fObj"));
        Click("UINewMail/btnClose");

        OpenMagesCard();
        Click("UIRoleInfo/btnBlacklist");
        Click("UIRoleSelector/Mask");
        Click("UIChatPanel/btnNewEmail");
        Click("UINewMail/btnBlack");
        Shown("UIGoodFriendBlackList/list/reuseLayout/cellClone0/txtName", "Mage");
        Click("UIGoodFriendBlackList/list/reuseLayout/cellClone0/btnRemove");
        Until(() => world.Sent<NewEmail_NewBlackListManage.request>(r => r.acion == 2) > 0);
        Click("UIGoodFriendBlackList/btnClose");
        Click("UINewMail/btnClose");
    }

    // A letter's two items on worlds of their own: Hero ticks the first and takes it; the list comes
    // back with the other in that cell, unticked, as the screen's ticked list is empty again.
    [Collection("Engine")]
    public class TakenAttachments : IClassFixture<TwoPlayers>
    {
        readonly TwoPlayers world;
        public TakenAttachments(TwoPlayers world) => this.world = world;

        [Fact]
        public void TheItemLeftAfterATakeShowsUnticked()
        {
            const string Friend = "UINewMail/fObj/list/reuseLayout/cellClone0/", Cell = "UIGetMailFujian/items/reuseItem/cellClone0/";
            SecondClient second = world.Second;
            OpenMagesCard();
            Click("UIRoleInfo/btnFriend");
            Click("UIRoleSelector/Mask");
            second.Click("UIChatPanel/btnMessage");
            second.Click("UIMessage/tabs/toggles2");
            second.Click("UIMessage/family/list/familyLayout/cellClone0/btnAgree");
            second.Shown("noInfo");
            second.Do("click UIMessage/btnClose");
            second.Click("UIChatPanel/btnNewEmail");
            second.Click(Friend + "btn");
            second.Click("rightCtrl/HaoYouCtrl/btnFuJian");
            second.Click("UIMailEnclosure/bag/reuseBag/cellClone0/btn");
            second.Click("UIMailEnclosure/btnPut");
            second.Click("UIMailEnclosure/bag/reuseBag/cellClone1/btn");
            second.Click("UIMailEnclosure/btnPut");
            second.Do("type UIMailEnclosure/inputField two gifts");
            second.Click("UIMailEnclosure/btn");
            second.Click("UIConfirmMsgBox/mBtn");
            second.Shown("txtEvent", "two gifts");

            Click("UIChatPanel/btnNewEmail");
            Click(Friend + "btn");
            Click("rightCtrl/HaoYouCtrl/btnAllFuJian");
            Shown("UIGetMailFujian/items/reuseItem/cellClone1/itemCtrl");
            Click(Cell + "itemCtrl/btnBg");
            Click("UIItemDetails/Mask");
            Shown(Cell + "imgGou");
            int lists = world.Sent<NewEmail_GetNewFrendThingsInfo.request>();
            Click("UIGetMailFujian/btn");
            Until(() => world.Sent<NewEmail_GetNewFrendThingsInfo.request>() > lists);
            for (int i = 0; i < 30; i++) Player.Tick();
            Assert.False(Shown(Cell + "itemCtrl").transform.parent.Find("imgGou").gameObject.activeSelf);
            Click("UIGetMailFujian/btnClose");
            Click("UINewMail/btnClose");
        }
    }

    // Manor wars from the manor steward (NPC 20001 at (6, 12)): its menu row shows the manors (UINpcManorLog),
    // a manor's look button its war time of Config.manorFight (UIFamilyTime).
    [Fact]
    public void TheManorStewardShowsTheManorsAndTheirWarTime()
    {
        Transform camera = SingletonMono<CameraMgr>.Instance.ObjCamera.transform;
        Until(() => AOIHandler.Instance.m_OtherRoleScriptMaps.ContainsKey(20001) && Vector2.Distance(camera.position, Singleton<MainLogic>.Instance.m_MainRoleGo.transform.position) < 0.001f);
        Vector3 npc = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(Singleton<MapLogic>.Instance.MapToWorld(6, 12) + new Vector3(0, 0.23f));
        Device.Tap(npc.x, npc.y);
        Click("funcLayout/20001");
        Shown("UINpcManorLog/manors/reuseLayout/cellClone0/txtName", Text(20001));
        Shown("UINpcManorLog/manors/reuseLayout/cellClone1/txtName", Text(20002));
        Click("UINpcManorLog/manors/reuseLayout/cellClone0/btnLook");
        Shown("UIFamilyTime/txtName", Text(20001));
        Shown("UIFamilyTime/Layout/timeItemCtrl(Clone)/week", Text(70548));
        Shown("UIFamilyTime/Layout/timeItemCtrl(Clone)/dataTime", "20:00");
        Click("UIFamilyTime/Mask");
        Click("UINpcManorLog/btnClose");
    }

    // A guild name of one character is refused by the create screen; "Heroes" is created and
    // listed; Mage asks to join it, Hero approves in the apply list, both see both members, and Mage
    // leaves (back to the guild list); Hero's leaving disbands it.
    [Fact]
    public void AGuildCreatedIsJoinedOnTheLeadersApprovalAndLeft()
    {
        Click("UIFunctions/funcTF/btnFamly");
        Click("UIFamily/butcreate");
        Click("UICreateFamily/btnAdd");
        Click("UIFamlyBadge/btnCreate");
        Device.Type("UICreateFamily/InputName", "A");
        Device.Type("UICreateFamily/InputTenet", "Hello");
        Click("UICreateFamily/butok");
        Shown("UIRollTipMsgBox/row0/imgs0/text", Text(70449));
        Device.Type("UICreateFamily/InputName", "Heroes");
        Click("UICreateFamily/butok");
        Click("UIConfirmMsgBox/mBtnYes");
        Shown("affairsCtrl/familyName", "Heroes");

        second.Click("UIFunctions/funcTF/btnFamly");
        second.Shown("symbols0", "Heroes");
        second.Click("UIFamily/guilds/reuseLayout/cellClone0/btn");
        second.Click("UIFamily/butadd");
        second.Shown("text", Text(70439));
        Click("UIFamilyPanel/affairsCtrl/apply");
        Shown("UIFamilyApply/applicants/reuseLayout/cellClone0/itemCtrl/symbols1", "Mage");
        Click("UIFamilyApply/applicants/reuseLayout/cellClone0/consent");
        Click("UIFamilyApply/btnClose");
        Shown("baseCtrl/members/reuseLayout/cellClone1/symbols1", "Mage");
        second.Do("click UIFamily/btnClose");
        second.Click("UIFunctions/funcTF/btnFamly");
        second.Shown("familyName", "Heroes");
        second.Shown("symbols1", "Hero");
        second.Shown("exitText", Text(70441));
        second.Click("UIFamilyPanel/affairsCtrl/exit");
        second.Click("UIConfirmMsgBox/mBtnYes");
        second.Shown("text", Text(71134));
        second.Shown("butcreate");
        second.Do("click UIFamily/btnClose");

        Click("UIFamilyPanel/affairsCtrl/exit");
        Click("UIConfirmMsgBox/mBtnYes");
        Shown("UIFamily/butcreate");
        Click("UIFamily/btnClose");
    }
}

// Manor wars and the melee, which take the roles to map 2.
[Collection("Engine")]
public class SocialWarTests : IClassFixture<TwoPlayers>
{
    readonly SecondClient second;
    public SocialWarTests(TwoPlayers world) => second = world.Second;

    static string Text(long id) => LanguageUtil.GetLanguageMsgByID(id);

    // In its guild Hero sees the settings' manors, joins the war of the first (to its war map,
    // where UIClanWars counts down and UIClanWarsNum lists the guild); the war (8 s on) has no other
    // guild, so Hero's holds the manor, and the newspaper that then shows tells so.
    [Fact]
    public void AGuildSignedUpForAManorWarWinsItAndTheNewspaperTellsSo()
    {
        Click("UIFunctions/funcTF/btnFamly");
        Click("UIFamily/butcreate");
        Click("UICreateFamily/btnAdd");
        Click("UIFamlyBadge/btnCreate");
        Device.Type("UICreateFamily/InputName", "Lords");
        Device.Type("UICreateFamily/InputTenet", "Hold");
        Click("UICreateFamily/butok");
        Click("UIConfirmMsgBox/mBtnYes");
        Click("UIFamilyPanel/tabs/tab2/toggle");
        Shown("manorCtrl/manors/reuseLayout/cellClone0/manorName", Text(20001));
        Shown("manorCtrl/manors/reuseLayout/cellClone1/manorName", Text(20002));
        Click("UIFamilyPanel/tabs/tab1/toggle");
        Click("clanWarsCtrl/wars/reuseLayout/cellClone0/join");
        Shown("mapPanelCtrl/txtMapPos", "2:5,5");
        Shown("UIClanWars/txtTitle", Text(71215));
        Click("UIClanWars/btn");
        Shown("UIClanWarsNum/guilds/reuseLayout/cellClone0/txtFamilyName", "Lords");
        Click("UIClanWarsNum/btnClose");

        Click("UIFunctions/funcTF/zhanBao");
        Shown("UINewspaper/ManorName", Text(20001));
        Shown("UINewspaper/rightCtrl/txtOccupyFamilyName", "Lords");
        Shown("UINewspaper/roles/reuseLayout/cellClone0/texts1", "Hero");
        Click("UINewspaper/brnClose");
        Click("UIFunctions/funcTF/btnFamly");
        Click("UIFamilyPanel/tabs/tab2/toggle");
        Shown("manorCtrl/manors/reuseLayout/cellClone0/familyName", "Lords");
        Click("UIFamilyPanel/tabs/tab0/toggle");
        Click("UIFamilyPanel/affairsCtrl/exit");
        Click("UIConfirmMsgBox/mBtnYes");
        Click("UIFamily/btnClose");
    }

    // Hero joins the melee (listed in Mage's melee screen, taken to its map), then Mage; its round
    // pairs them: Hero attacks (30 attack less 10 defence), Mage flees, and back on the melee's map
    // (UIMeleeTime) both leave it; its newspaper lists Hero first with one won fight and 20 damage.
    [Fact]
    public void TheMeleeListsItsRolesPairsThemAndItsNewspaperTellsTheResults()
    {
        Click("UIFunctions/funcTF/luanDou");
        Click("UIMelee/JoinCtrl/btnStart");
        Shown("mapPanelCtrl/txtMapPos", "2:7,5");
        second.Click("UIFunctions/funcTF/luanDou");
        second.Shown("txtName", "Hero");
        second.Click("UIMelee/JoinCtrl/btnStart");
        second.Shown("txtMapPos", "2:7,5");

        Shown("UIBattleHome/battleCmdCtrl/atkToggle");
        Until(() => BattleScene.Instance.initFinishFlag);
        second.Shown("atkToggle");
        Click("atkToggle/bg");
        Vector3 at = SingletonMono<CameraMgr>.Instance.ObjCamera.WorldToScreenPoint(BattleScene.Instance.m_battleRoleGo[22].transform.position);
        Device.Tap(at.x, at.y);
        second.Do("click escapeToggle/bg");
        Shown("UIMeleeTime/btnTxt", Text(70527));
        Click("UIMeleeTime/btn");
        second.Shown("btnTxt", Text(70527));
        second.Click("UIMeleeTime/btn");
        Shown("UIMeleeTime/btnTxt", Text(70531));

        Click("UIFunctions/funcTF/luanDou");
        Click("UIMelee/tabs/toggles1");
        Shown("NewspaperCtrl/roles/reuseLayout/cellClone0/texts1", "Hero");
        Shown("NewspaperCtrl/roles/reuseLayout/cellClone0/texts3", "1");
        Shown("NewspaperCtrl/roles/reuseLayout/cellClone0/texts4", "20");
        Shown("NewspaperCtrl/roles/reuseLayout/cellClone1/texts1", "Mage");
        Shown("NewspaperCtrl/txtName", "Hero");
        Click("UIMelee/btnClose");
    }
}

// A member push that carries only the online flag patches that member; a job of 0 sent removes it.
[Collection("Engine")]
public class GuildMemberPushTests
{
    [Fact]
    public void APushWithoutAJobPatchesTheMemberAndAJobOf0RemovesIt()
    {
        long rid = Role.curLoginRid;
        Role.curLoginRid = 990501;
        try
        {
            var members = MultiDataMgr<global::GuildMemberInfo>.GetEx(0).m_GuildMemberInfos;
            members[502] = new SprotoType.GuildMemberInfo { memberRid = 502, memberGuildJob = 3, memberOnline = false };
            var push = new Guild_UpdateGuildMember.request { guildMemberInfo = new SprotoType.GuildMemberInfo { memberRid = 502, memberOnline = true } };
            Singleton<GuildLogic>.Instance.OnGuildUpdateGuildMemberResponse(push, 0);
            Assert.True(members[502].memberOnline);
            Assert.Equal(3, members[502].memberGuildJob);
            push.guildMemberInfo.memberGuildJob = 0;
            Singleton<GuildLogic>.Instance.OnGuildUpdateGuildMemberResponse(push, 0);
            Assert.False(members.ContainsKey(502));
        }
        finally { Role.curLoginRid = rid; }
    }
}
