/*
 * Displays the battlefield element and its turn count held by BattleScene, and hides the panel
 * when the field is NONE. The view is filled in OnInit and rebuilt on every RefreshBattleField
 * event, whose listener OnDestroy removes.
 */
using DG.Tweening;
using Data;
using SprotoType;
using UnityEngine.EventSystems;
using BestHTTP;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;


public class UIBattleFieldCtrl : UISubCtrlBase
{
    public  Image imgField;
    public  TMPro.TextMeshProUGUI txtTrun;
}

public class UIBattleFieldScreen : SubScreenBase
{
    private UIBattleFieldCtrl m_Ctrl;
    public UIBattleFieldScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBattleFieldCtrl;
        EventManager.RefreshBattleField.AddEventListener(OnRefreshBattleField);
        InitScreen();
    }

    private void InitScreen()
    {
        // The panel is hidden for NONE, but the turn text and sprite below are still updated.
        m_Ctrl.SetActiveEx(BattleScene.Instance.m_battleField != BattleField.NONE);
        m_Ctrl.txtTrun.text = BattleScene.Instance.m_battleFieldTurn.ToString();
        // Earth, water, fire and wind each load one sprite from the same bundle. Any other value
        // keeps the sprite already set.
        if (BattleScene.Instance.m_battleField == BattleField.EARTH)
        {
            m_Ctrl.imgField.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "ee_di");

        }
        else if (BattleScene.Instance.m_battleField == BattleField.WATER)
        {
            m_Ctrl.imgField.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "ee_water");
        }
        else if (BattleScene.Instance.m_battleField == BattleField.FIRE)
        {
            m_Ctrl.imgField.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "ee_fire");
        }
        else if (BattleScene.Instance.m_battleField == BattleField.WIND)
        {
            m_Ctrl.imgField.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "ee_wind");
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.RefreshBattleField.RemoveListener(OnRefreshBattleField);
    }

    /// <summary>
    /// The event payload is ignored, and the state is read again from BattleScene.
    /// </summary>
    private void OnRefreshBattleField(object obj)
    {
        InitScreen();
    }
}
