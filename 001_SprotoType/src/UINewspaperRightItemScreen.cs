/*
 * Fills one right-hand newspaper entry with a guild's badge, name and total role count. OnInit
 * fetches the typed controller first, and Updata then writes into the widgets that controller
 * holds.
 */
using UnityEngine;
using SprotoType;
using Debug = UnityEngine.Debug;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;

public class UINewspaperRightItemScreen : SubScreenBase
{
    private UINewspaperRightItemCtrl m_Ctrl;
    public UINewspaperRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        // Updata depends on this cast having produced a UINewspaperRightItemCtrl, so OnInit must
        // run before any Updata call.
        m_Ctrl = ctrl as UINewspaperRightItemCtrl;
    }

    public void Updata(Other_GetManorFightNewspaper.response.guildInfo guildInfo)
    {
        SingletonTemplate<UIFamilyHelper>.Instance.SetFamlyBadgeTexture(m_Ctrl.raw, guildInfo.guildDiyIcon);
        m_Ctrl.txtName.text = guildInfo.guildName;
        m_Ctrl.txtNum.text = guildInfo.guildAllRoleNum.ToString();

    }


}
