/*
 * Runs one base attribute row whose attribute type comes from UIRoleBaseAttrScreenParam. Add and
 * subtract input becomes an OnAddBaseAttr or OnSubBaseAttr broadcast tagged with that type. The
 * handler elsewhere shows the resulting count through UpdateItem.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UIRoleBaseAttrScreenParam : ScreenParameter
{
    public EBaseAttrType baseAttrType;
    public UIRoleBaseAttrScreenParam(EBaseAttrType _baseAttrType)
    {
        baseAttrType = _baseAttrType;
    }
}

/// <summary>
///UIRoleBaseAttrScreen界面管理 
/// </summary>
public class UIRoleBaseAttrScreen : SubScreenBase
{
    private UIRoleBaseAttrCtrl m_Ctrl;
    private UIRoleBaseAttrScreenParam m_Param;

    public UIRoleBaseAttrScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) 
        : base(_ctrl, parameter)
    {
        m_Ctrl = this.ctrl as UIRoleBaseAttrCtrl;
        // A parameter that is not UIRoleBaseAttrScreenParam leaves m_Param null, and OnInit and
        // the click handlers then fail when they read baseAttrType.
        m_Param = param as UIRoleBaseAttrScreenParam;
    }

    protected override void OnInit()
    {
        base.OnInit();

        UGUIClickEventer.Get(m_Ctrl.btnAdd.gameObject).onClick += OnClickAdd;
        UGUIClickEventer.Get(m_Ctrl.btnAdd.gameObject).onLongDown += OnClickAdd;
        UGUIClickEventer.Get(m_Ctrl.btnSub.gameObject).onClick += OnClickSub;
        UGUIClickEventer.Get(m_Ctrl.btnSub.gameObject).onLongDown += OnClickSub;

        // Only a Speed row does this: it sends twenty add broadcasts at init, equal to twenty
        // presses of add.
        if(m_Param.baseAttrType == EBaseAttrType.Speed)
        {
            for ( int i = 0; i < 20; ++i)
            {
                EventManager.OnAddBaseAttr.BroadcastMessage(this, m_Param.baseAttrType);
            }
        }
    }

    public void UpdateItem(int num)
    {
        // Shows the number exactly as given, with no clamping or formatting.
        m_Ctrl.txtNum.text = num.ToString();
    }

    public void OnClickAdd(PointerEventData pointerEvent)
    {
        EventManager.OnAddBaseAttr.BroadcastMessage(this, m_Param.baseAttrType);
    }
    public void OnClickSub(PointerEventData pointerEvent)
    {
        EventManager.OnSubBaseAttr.BroadcastMessage(this, m_Param.baseAttrType);
    }
}
