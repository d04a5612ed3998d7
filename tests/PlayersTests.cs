using System;
using System.Collections.Concurrent;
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

// Other players, the first client in this process (Hero, rid 501) and the second one in its own
// (Mage, rid 502), both standing on (10, 10) of map 1: each sees the other's name over its role; a
// tap on it opens UIRoleSelector and its thumb UIRoleInfo with its name, level and ID; a walk of the
// second is seen by the first, which taps it where it went; a chat head opens UIRoleInfo through
// Role_GetRoleDetail; and the second's logout takes its role off the first's map.
// Teams, with the same two: Hero makes one, Mage asks to join from Hero's card and Hero agrees in its
// role messages; both clients show both in UITeam and the HUD's team panel, Hero's UIBuJi (the
// sheet's healing skill) each member's hp and mp, also after Hero heals Mage, Mage follows Hero's
// walk, and Mage's leave empties its team and takes it off Hero's; its request again, from the team
// finder, refused by Hero shows the refusal.
[Collection("Engine")]
public class PlayersTests
{
    const string Player2 = "account\tplayer2\tsecret2\t556\nrole\tplayer2\tgame1\t502\tMage\t2\t0\t0\t0\t0\t0\t100000\n";

    static bool Named(string name) => Player.Roots.Where(r => r.name == "RoleUIMgr").SelectMany(r => r.GetComponentsInChildren<TMP_Text>()).Any(t => t.text == name);

    [Fact]
    public void TwoPlayersSeeEachOtherWalkAndReadEachOthersDetails()
    {
        var sent = new ConcurrentQueue<SprotoTypeBase>();
        Action<int, SprotoTypeBase> watch = (uid, request) => sent.Enqueue(request);
        var server = World(Player2);
        GameServer.Game.Received += watch;
        try
        {
            using (var second = new SecondClient("player2", "secret2", "Mage"))
            {
                Until(() => Named("Mage"));
                second.Shown("m_tmpName(Clone)", "Hero");
                second.Do("tap 683 384");
                second.Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
                second.Shown("txtName", "Hero");
                second.Shown("txtID", "ID:501");
                second.Do("click UIRoleInfo/Mask");
                second.Do("click UIRoleSelector/Mask");

                second.Do("tap 825 307");
                RoleNormalEvent mage = AOIHandler.Instance.m_OtherRoleScriptMaps[502];
                Func<RoleAttr.RolePos> to = () => mage.m_Role.roleAttr.targetPos;
                Until(() => to().y > 12 && mage.m_curPos == new Vector2(to().x, to().y));
                TapCell((int)to().x, (int)to().y);
                Shown("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/txtName", "Mage");
                Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
                Shown("UIRoleInfo/txtName", "Mage");
                Shown("UIRoleInfo/txtID", "ID:502");
                Shown("UIRoleInfo/txtLv", string.Format(LanguageUtil.GetLanguageMsgByID(31007), 0, 1));
                Shown("UIRoleInfo/txtAllName", "Mage");
                Click("UIRoleInfo/btnTrading");
                Until(() => sent.OfType<RoleTrade_TradeRequest.request>().Any(r => r.targetRid == 502));
                Click("UIRoleSelector/Mask");

                second.Click("UIChatPanel/btnSound");
                second.Shown("inputField");
                second.Do("type ChatDetailsPanel/inputField hello");
                second.Click("ChatDetailsPanel/btnSend");
                Click("UIChatPanel/btnSound");
                Click("chatLayout/chatCell(Clone)/leftGo/head/btn");
                Shown("UIRoleInfo/txtName", "Mage");
                Assert.Contains(sent, r => r is Role_GetRoleDetail.request d && d.showRid == 502);
            }
            Until(() => !Named("Mage"));
            Assert.False(Role.Instance.otherRoles.ContainsKey(502));
        }
        finally
        {
            GameServer.Game.Received -= watch;
            Stop(server);
        }
    }

    [Fact]
    public void ATeamMadeByOneAndJoinedOnItsAgreementShowsBothAndLeavingEmptiesIt()
    {
        var server = World(Player2);
        try
        {
            using (var second = new SecondClient("player2", "secret2", "Mage"))
            {
                Until(() => Named("Mage"));
                Click("UIFunctions/funcTF/btnTeam");
                Click("UITeam/createTeamCtrl/btnCreate");
                Shown("createTeamCtrl/members/reuseLayout/cellClone0/txtName", "Hero");
                Click("UITeam/btnClose");

                second.Do("tap 683 384");
                second.Click("UIRoleSelector/roles/reuseLayout/cellClone0/thumbCtrl/btn");
                second.Click("UIRoleInfo/btnJion");
                second.Do("click UIRoleSelector/Mask");
                Click("UIChatPanel/btnMessage");
                Click("UIMessage/tabs/toggles4");
                Click("UIMessage/family/list/familyLayout/cellClone0/btnAgree");
                Click("UIMessage/btnClose");

                Click("taskPanelCtrl/btnTeam");
                Shown("taskPanelTeamCtrl/teams/reuseLayout/cellClone0/txtName", "Hero");
                Shown("taskPanelTeamCtrl/teams/reuseLayout/cellClone1/txtName", "Mage");
                Click("UIFunctions/funcTF/btnTeam");
                Shown("createTeamCtrl/members/reuseLayout/cellClone1/txtName", "Mage");
                Click("UITeam/btnClose");
                Click("UIHome/btnHead");
                Click("UINewRole/tabs/tabSkill/toggle");
                Click("skillCtrl/skills/reuseLayout/cellClone1/btn");
                Shown("UIBuJi/roles/reuseRole/cellClone1/txtHp", "60/100");
                Shown("UIBuJi/roles/reuseRole/cellClone1/txtMp", "50/50");
                Click("UIBuJi/roles/reuseRole/cellClone1/btn");
                Shown("UIBuJi/roles/reuseRole/cellClone1/txtHp", "90/100");
                Shown("UIBuJi/roles/reuseRole/cellClone0/txtMp", "40/50");
                Click("UIBuJi/btnClose");
                Click("UINewRole/btnClose");
                second.Do("click taskPanelCtrl/btnTeam");
                second.Shown("ImgLeader");
                second.Click("UIFunctions/funcTF/btnTeam");
                second.Shown("txtMembers", LanguageUtil.GetLanguageMsgByID(70298));
                second.Shown("txtName", "Hero");

                Transform camera = SingletonMono<CameraMgr>.Instance.TileCamera.transform, hero = Singleton<MainLogic>.Instance.m_MainRoleGo.transform;
                Until(() => Vector2.Distance(camera.position, hero.position) < 0.001f);
                TapCell(10, 14);
                RoleNormalEvent mage = AOIHandler.Instance.m_OtherRoleScriptMaps[502], main = Singleton<MainLogic>.Instance.m_MainRoleScript;
                Until(() => main.m_curPos == new Vector2(10, 14) && mage.m_curPos == new Vector2(11, 13));
                second.Shown("txtMapPos", "1:11,13");

                second.Click("UITeam/createTeamCtrl/members/reuseLayout/cellClone1/btn");
                second.Click("UITeamMenu/root/btnLeave");
                second.Shown("emptyGo");
                Until(() => !Shown("taskPanelTeamCtrl/teams/reuseLayout").GetComponentsInChildren<TMP_Text>().Any(t => t.text == "Mage"));

                second.Click("UITeam/tabs/tabFind");
                second.Click("findTeamCtrl/maps/reuseMap/cellClone0/btn");
                second.Shown("txtNum", "1/5");
                second.Click("findTeamCtrl/teams/reuseTeam/cellClone0/btn");
                Click("UIChatPanel/btnMessage");
                Click("UIMessage/tabs/toggles4");
                Click("UIMessage/family/list/familyLayout/cellClone0/btnDisagree");
                second.Shown("text", LanguageUtil.GetLanguageMsgByID(70609, "Hero"));
            }
        }
        finally
        {
            Stop(server);
        }
    }
}
