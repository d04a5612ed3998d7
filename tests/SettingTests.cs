using System.Linq;
using UnityEngine;
using UnityPlayer;
using Xunit;
using static GameStartTests;

// The home screen's bars, then settings and logout as the host plays them: the bottom bar's Setting
// button opens UISettingScreen on its Graphics panel, each tab shows its own panel alone, and the
// role panel's logout, confirmed, goes through the LoginOut state back to the login screen.
[Collection("Engine")]
public class SettingTests
{
    [Fact]
    public void HomeBarOpensSettingsWhoseTabsSwitchAndLogoutReturnsToLogin()
    {
        var server = Boot("account\tplayer1\tsecret1\t555\nrole\tplayer1\tgame1\t501\tHero\t1\t0\t0\t0\t0\t0\t100000\n");
        try
        {
            Device.Type("NewLogin/accon", "player1");
            Device.Type("NewLogin/password", "secret1");
            Click("NewLogin/btnLogin");
            Click("SvrPanel/roles/mRoleInfoList/cellClone0/mBtn");
            Shown("TopCenter/Object/topFunctions/btnPay");
            Shown("UIChatPanel/btnSetting");
            Click("UIFunctions/funcTF/btnSetting");
            Shown("UISetting/graphicsCtrl");
            var ctrl = (UISettingCtrl)GameUIManager.Instance.GetUI<UISettingScreen>().ctrl;
            foreach (string tab in new[] { "Sound", "Chat", "Other", "Graphics" })
            {
                Click("UISetting/tabs/tog" + tab);
                var panels = new Component[] { ctrl.soundCtrl, ctrl.chatCtrl, ctrl.otherCtrl, ctrl.graphicsCtrl };
                Assert.Equal(tab.ToLower() + "Ctrl", panels.Single(p => p.gameObject.activeSelf).name);
            }
            Click("UISetting/roleInfoCtrl/btnLoginOut");
            Click("UIConfirmMsgBox/mBtn");
            Shown("NewLogin/btnLogin");
            Assert.Equal((0L, null, null), (Role.curLoginRid, GameUIManager.Instance.GetUI<UIHomeScreen>(), GameUIManager.Instance.GetUI<UISettingScreen>()));
        }
        finally
        {
            Stop(server);
        }
    }
}
