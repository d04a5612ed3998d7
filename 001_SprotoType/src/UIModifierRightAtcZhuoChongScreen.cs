/*
 * Builds this panel's two child screens, ZuoChong and ZiDong, through the parent screen's
 * CreateSubScreen. Each child gets the ctrl that UIModifierRightAtcZhuoChongCtrl references for
 * it, and this screen keeps no other state.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using Data;
using TMPro;
using SprotoType;

public class UIModifierRightAtcZhuoChongScreen : SubScreenBase 
{
	private UIModifierRightAtcZhuoChongCtrl m_Ctrl;
	
	public UIModifierRightAtcZhuoChongScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
	: base(_ctrl, parameter){}
	
	private UIModifierRightAtcZhuoChongZiDongScreen zhuoChongZiDongScreen;
	private UIModifierRightAtcZhuoChongZuoChongScreen zhuoChongZuoChongScreen;
	
	protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcZhuoChongCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
	 	// The null checks keep each child to one instance. ZuoChong is created before ZiDong, and
	 	// ZiDong's setup broadcasts the OnDiuQiChongWu event that ZuoChong listens for.
	 	if (zhuoChongZuoChongScreen == null)
        {
            zhuoChongZuoChongScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcZhuoChongZuoChongScreen>(m_Ctrl.zhuoChongZuoChongCtrl);
        }
        if (zhuoChongZiDongScreen == null)
        {
            zhuoChongZiDongScreen = ctrl.parentScreen.CreateSubScreen<UIModifierRightAtcZhuoChongZiDongScreen>(m_Ctrl.chongZiDongCtrl);
        }
    }
}
