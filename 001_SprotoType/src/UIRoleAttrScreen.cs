/*
 * Runs one elemental attribute row. Presses and long-presses on the add and subtract buttons are
 * turned into OnAddEleAttr and OnSubEleAttr broadcasts carrying the bar's attribute type. A
 * listener elsewhere pushes the resulting value back through UpdateScreen.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.EventSystems;

/// <summary>
///UIRoleAttrScreen界面管理 
/// </summary>
public class UIRoleAttrScreen : SubScreenBase
{
    private UIRoleAttrCtrl m_Ctrl;

    public UIRoleAttrScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        m_Ctrl = this.ctrl as UIRoleAttrCtrl;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    protected override void OnInit()
    {
        base.OnInit();

        // Both onClick and onLongDown go to the same handler, so a tap and each long-down event
        // each send one broadcast.
        UGUIClickEventer.Get(m_Ctrl.btnAdd.gameObject).onClick += OnClickAdd;
        UGUIClickEventer.Get(m_Ctrl.btnAdd.gameObject).onLongDown += OnClickAdd;
        UGUIClickEventer.Get(m_Ctrl.btnSub.gameObject).onClick += OnClickSub;
        UGUIClickEventer.Get(m_Ctrl.btnSub.gameObject).onLongDown += OnClickSub;

        m_Ctrl.attrProgress.Init();
        // The bar starts at 0 before any broadcast, so the listener's replies move it from there.
        m_Ctrl.attrProgress.SetProgress(0);

        // Only an Earth row does this: it sends ten add broadcasts during init, as if add had been
        // pressed ten times.
        if (m_Ctrl.attrProgress.type == EAttrProgressType.Earth)
        {
            for (int i = 0; i < 10; ++i)
            {
                EventManager.OnAddEleAttr.BroadcastMessage(this, m_Ctrl.attrProgress.type);
            }
        }
    }

    public void UpdateScreen(float v)
    {
        m_Ctrl.attrProgress.SetProgress(v);
    }

    private void OnClickAdd(PointerEventData pointerEvent)
    {
        EventManager.OnAddEleAttr.BroadcastMessage(this, m_Ctrl.attrProgress.type);
    }
    private void OnClickSub(PointerEventData pointerEvent)
    {
        EventManager.OnSubEleAttr.BroadcastMessage(this, m_Ctrl.attrProgress.type);
    }
}
