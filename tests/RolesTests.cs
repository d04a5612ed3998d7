using System;
using System.Linq;
using TMPro;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// Several roles of an account and the character sheet as the host plays them. The account player1
// has Hero (rid 501, in the world), Mage (502) and Monk (503, never logged in by these tests) on
// game1, which takes 3 roles; the game-server stand-in seeds each new role from its settings (10 in
// each base attribute, 1 free point, hp 60/100, mp 50/50, the skills 16001 and 19501, a heal; a
// point of vitality raises hpMax by 5).
public sealed class RolesWorld : IDisposable
{
    readonly GameServer.Server server;

    public RolesWorld()
    {
        server = Boot("account\tplayer1\tsecret1\t555\n" + string.Concat(new[] { "501\tHero", "502\tMage", "503\tMonk" }
            .Select(r => "role\tplayer1\tgame1\t" + r + "\t1\t0\t0\t0\t0\t0\t100000\n")));
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("userBaseInfoCtrl/txtName", "Hero");
        }
        catch
        {
            Stop(server);
            throw;
        }
    }

    public void Dispose() => Stop(server);
}

// Each test starts and ends on the home screen with Hero controlled.
[Collection("Engine")]
public class RolesTests : IClassFixture<RolesWorld>
{
    const string Cells = "UISwitchRole/roles/reuseLayout/cellClone";

    // btnSwitchRole lists the account's roles (Role_SwitchRoleGetInfo); the other role's switch
    // button logs it in on a connection of its own and the home screen shows it; Hero, still logged
    // in, is switched back to without a login.
    [Fact]
    public void TheSwitchScreenLogsTheSecondRoleInAndSwitchesBetweenThem()
    {
        Click("UIHome/btnSwitchRole");
        Shown(Cells + "0/txtName", "Hero");
        Shown(Cells + "0/loginState");
        Shown(Cells + "1/txtName", "Mage");
        Shown(Cells + "1/txtLv", "Lv:1");
        Click(Cells + "1/btnSwitch");
        Shown("UIHome/userBaseInfoCtrl/txtName", "Mage");
        Assert.True(Role.hadLoginRid.ContainsKey(501) && Role.hadLoginRid.ContainsKey(502));

        Click("UIHome/btnSwitchRole");
        Shown(Cells + "0/onLineState");
        Shown(Cells + "1/loginState");
        Click(Cells + "0/btnSwitch");
        Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
        Assert.Equal(501, Role.curLoginRid);
    }

    // A notice that came on Mage's connection while Hero was controlled (the pet list full) is
    // shown once the switch brings Mage back.
    [Fact]
    public void ANoticeForALoggedInRoleIsShownWhenSwitchedToIt()
    {
        Click("UIHome/btnSwitchRole");
        Click(Cells + "1/btnSwitch");
        Shown("UIHome/userBaseInfoCtrl/txtName", "Mage");
        Click("UIHome/btnSwitchRole");
        Click(Cells + "0/btnSwitch");
        Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");

        ClientReceiveProtocolMsg.OnSystemCommonNotifyResponse(new SprotoType.System_CommonNotify.request { notifyType = (long)SystemNotify.PET_FULL }, 502);
        Click("UIHome/btnSwitchRole");
        Click(Cells + "1/btnSwitch");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(10000371));
        Shown("UIHome/userBaseInfoCtrl/txtName", "Mage");
        Click("UIHome/btnSwitchRole");
        Click(Cells + "0/btnSwitch");
        Shown("UIHome/userBaseInfoCtrl/txtName", "Hero");
    }

    // The sheet shows the role's values; a point added to vitality comes back from the stand-in as
    // vitality 11 and hpMax 105 with no point left, and a point added then is not taken (the stepper
    // stays at 0, no OK button).
    [Fact]
    public void TheSheetAddsAPointAsTheServerComputesAndTakesNoneWhenNoneIsLeft()
    {
        Click("UIHome/btnHead");
        Shown("UINewRole/leftCtrl/txtName", "Hero");
        Shown("baseCtrl/txtVitality", "10");
        Shown("baseCtrl/txtRemaining", "1");
        Click("baseCtrl/valueVitality/btnAdd");
        Click("baseCtrl/btnOk");
        Shown("baseCtrl/txtVitality", "11");
        Assert.EndsWith("/105", Shown("roleBaseInfoCtrl/txtHp").GetComponent<TMP_Text>().text);
        Shown("baseCtrl/txtRemaining", "0");

        Click("baseCtrl/valueVitality/btnAdd");
        Assert.Equal("0", Shown("baseCtrl/valueVitality/txtNum").GetComponent<TMP_Text>().text);
        Assert.False(Shown("UINewRole/baseCtrl").transform.Find("btnOk").gameObject.activeSelf);
        Click("UINewRole/btnClose");
    }

    // A logged-in role's auto command is picked from its skills and the commands (the stand-in
    // answers Role_SwitchRoleMange with it); a role not logged in gets the code's refusal.
    [Fact]
    public void TheAutoCommandIsSetForALoggedInRoleOnly()
    {
        Click("UIHome/btnSwitchRole");
        Click(Cells + "0/btnRole");
        Shown("UISwitchSelectSkill/root/skills/reuseLayout/cellClone4/btn/txtContent", "治愈术");
        Click("UISwitchSelectSkill/root/skills/reuseLayout/cellClone4/btn");
        Shown(Cells + "0/btnRole/txtRoleSkill", "治愈术");

        Click(Cells + "2/btnRole");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70705));
        Click("UISwitchRole/btnClose");
    }

    // An auto point plan set in UIZiDongJiaDian (strength moved up before vitality) and kept is shown
    // again once UIModifier is closed and opened again (its panels, the MM pet's watch slot too, built
    // anew).
    [Fact]
    public void TheAutoPointPlanIsShownAgainWhenTheAssistantIsReopened()
    {
        const string Cell = "UIZiDongJiaDian/attrs/reuseLayout/cellClone";
        string strength = "1:" + LanguageUtil.GetLanguageMsgByID(70038);
        Action open = () =>
        {
            Click("UIHome/btnAssA");
            Shown("UIModifier/leftCtrl/roles/reuseLayout/cellClone0/imgSelect");
            Click("UIModifier/rightCtrl/tog4");
            Click("rightBianJieCtrl/tog2/toggle");
            Click("jiaDianCtrl/btnSet");
        };
        open();
        Click(Cell + "1/btn");
        Click("UIZiDongJiaDian/btnUp");
        Shown(Cell + "0/txtName", strength);
        Click("UIZiDongJiaDian/btnOK");
        Click("UIModifier/btnClose");

        open();
        Shown(Cell + "0/txtName", strength);
        Click("UIZiDongJiaDian/btnClose");
        Click("UIModifier/btnClose");
    }

    // An element reset paid in gold comes back from the stand-in onto the sheet's element bars; a
    // heal costs the skill's mp, as UIBuJi then shows; a look paid in diamonds, which the role has
    // none of, is refused by the code.
    [Fact]
    public void TheSheetsResetHealAndLookArePaidForOrRefused()
    {
        Click("UIHome/btnHead");
        Click("baseCtrl/btnReset");
        Shown("UIResetElement/txtNum", "0");
        for (int i = 0; i < 3; i++)
        {
            Click("UIResetElement/earthAttr/btnSub");
            Click("UIResetElement/waterAttr/btnAdd");
        }
        Click("UIResetElement/elementItemCtrls2/btn");
        Click("UIResetElement/btnOk");
        Click("UIConfirmMsgBox/mBtnYes");
        for (var clock = System.Diagnostics.Stopwatch.StartNew(); Role.Instance.roleAttr.water != 30 && clock.Elapsed.TotalSeconds < 10;) UnityEngine.StandIn.Player.Tick();
        Assert.Equal(0.3f, Shown("roleBaseInfoCtrl/attrWater/imgProgress").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);
        Assert.Equal(0.7f, Shown("roleBaseInfoCtrl/attrEarth/imgProgress").GetComponent<UnityEngine.UI.Image>().fillAmount, 3);

        Click("UINewRole/tabs/tabSkill/toggle");
        Click("skillCtrl/skills/reuseLayout/cellClone1/btn");
        Shown("UIBuJi/roles/reuseRole/cellClone0/txtMp", "50/50");
        Click("UIBuJi/roles/reuseRole/cellClone0/btn");
        Shown("UIBuJi/roles/reuseRole/cellClone0/txtMp", "40/50");
        Click("UIBuJi/btnClose");

        Click("UINewRole/tabs/tabChange/toggle");
        Click("changeCtrl/currencies/togDiamond");
        Click("changeCtrl/btnOk");
        Shown("UIRollTipMsgBox/row0/imgs0/text", LanguageUtil.GetLanguageMsgByID(70678));
        Click("UINewRole/btnClose");
    }
}
