/*
 * Keeps a sub-screen's three toggle images in step with a role's auto point-setting state and
 * sends each user change to the server. The role comes from the parent UIModifierScreen at init,
 * and the same refresh runs again whenever the OnWaiGuaRole event delivers a role or a
 * WaiGua_AutoRolePointSet response arrives. btnZDY and btnTJ exclude each other: switching one on
 * clears the other and sends type 1 or 2, and switching it off sends 0. btnTB is independent and
 * sends allRoleSetFlg. Listeners added in InitEvent are removed in OnDestroy.
 */
using System.Collections.Generic;
using Data;
using UnityEngine.Events;

public class UIModifierRightBianJieTeSeJiaDianScreen : SubScreenBase
{
    private UIModifierRightBianJieTeSeJiaDianCtrl m_Ctrl;
    private Role role;
    private bool btnZDY;
    private bool btnTJ;
    private bool btnTB = false;
    /// <summary>
    /// Replaced on each refresh by the role's own autoPointDiyList dictionary, and handed to
    /// UIZiDongJiaDianScreen when btnSet is clicked.
    /// </summary>
    private Dictionary<long, SprotoType.diyPointListInfo> diyPointListInfos = new Dictionary<long, SprotoType.diyPointListInfo>();
    public UIModifierRightBianJieTeSeJiaDianScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // m_Ctrl must be cast before InitEvent and InitScreen, because both read its buttons and
        // images.
        m_Ctrl = ctrl as UIModifierRightBianJieTeSeJiaDianCtrl;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.OnWaiGuaRole.AddEventListener(OnWaiGuaRole);
        EventManager.RegSprotoEvent<SprotoType.WaiGua_AutoRolePointSet.response>(OnAutoRolePointSet);
        m_Ctrl.btnZDY.onClick.AddListener(() =>
        {
            // The local flag is flipped first and then pushed to the image, so the image always
            // matches the flag that was just sent. For example, turning ZDY on while TJ is on
            // hides imgTJ, clears btnTJ and sends type 1.
            btnZDY = !btnZDY;
            m_Ctrl.imgZDY.SetActiveEx(btnZDY);
            if (btnZDY)
            {
                m_Ctrl.imgTJ.SetActiveEx(false);
                btnTJ = false;
                ClientSendProtocolMsg.SendAutoRolePointSet(autoSetPointType: 1, rid: role.roleAttr.rid);
            }
            else
            {
                ClientSendProtocolMsg.SendAutoRolePointSet(autoSetPointType: 0, rid: role.roleAttr.rid);
            }
        });
        m_Ctrl.btnSet.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIZiDongJiaDianScreen>(new UIZiDongJiaDianScreenParameter(diyPointListInfos, role));
        });
        m_Ctrl.btnTJ.onClick.AddListener(() =>
        {
            btnTJ = !btnTJ;
            m_Ctrl.imgTJ.SetActiveEx(btnTJ);
            if (btnTJ)
            {
                m_Ctrl.imgZDY.SetActiveEx(false);
                btnZDY = false;
                ClientSendProtocolMsg.SendAutoRolePointSet(autoSetPointType: 2, rid: role.roleAttr.rid);
            }
            else
            {
                ClientSendProtocolMsg.SendAutoRolePointSet(autoSetPointType: 0, rid: role.roleAttr.rid);
            }
        });
        m_Ctrl.btnTB.onClick.AddListener(() =>
        {
            btnTB = !btnTB;
            m_Ctrl.imgTB.SetActiveEx(btnTB);
            ClientSendProtocolMsg.SendAutoRolePointSet(allRoleSetFlg: btnTB, rid: role.roleAttr.rid);
        });
    }

    /// <summary>
    /// The response payload is not read. The state is read again from role.roleAttr, so this shows
    /// whatever that object holds when the response is handled.
    /// </summary>
    private void OnAutoRolePointSet(SprotoType.WaiGua_AutoRolePointSet.response response)
    {
        if (role != null)
        {
            if (role.roleAttr.autoSetPointType == 0)
            {
                btnZDY = false;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 1)
            {
                btnZDY = true;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 2)
            {
                btnZDY = false;
                btnTJ = true;
            }
            // If autoSetPointType is not 0, 1 or 2, no branch runs and both flags keep their
            // earlier values before they reach the images.
            m_Ctrl.imgZDY.SetActiveEx(btnZDY);
            m_Ctrl.imgTJ.SetActiveEx(btnTJ);

            btnTB = role.roleAttr.allRoleSetFlg;
            m_Ctrl.imgTB.SetActiveEx(btnTB);
            diyPointListInfos = role.roleAttr.autoPointDiyList;
        }
    }

    private void InitScreen()
    {
        // The parent screen supplies the initial role. When it is null, no image is changed and
        // both mode flags stay at their default of false.
        UIModifierScreen uIModifierScreen = ctrl.parentScreen as UIModifierScreen;
        role = uIModifierScreen.role;
        if (role != null)
        {
            if (role.roleAttr.autoSetPointType == 0)
            {
                btnZDY = false;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 1)
            {
                btnZDY = true;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 2)
            {
                btnZDY = false;
                btnTJ = true;
            }
            m_Ctrl.imgZDY.SetActiveEx(btnZDY);
            m_Ctrl.imgTJ.SetActiveEx(btnTJ);

            btnTB = role.roleAttr.allRoleSetFlg;
            m_Ctrl.imgTB.SetActiveEx(btnTB);
            diyPointListInfos = role.roleAttr.autoPointDiyList;
        }
    }

    private void OnWaiGuaRole(Role _role)
    {
        // The role is replaced even when the event passes null. In that case the images keep their
        // last state.
        role = _role;
        if (role != null)
        {
            if (role.roleAttr.autoSetPointType == 0)
            {
                btnZDY = false;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 1)
            {
                btnZDY = true;
                btnTJ = false;
            }
            else if (role.roleAttr.autoSetPointType == 2)
            {
                btnZDY = false;
                btnTJ = true;
            }
            m_Ctrl.imgZDY.SetActiveEx(btnZDY);
            m_Ctrl.imgTJ.SetActiveEx(btnTJ);
            btnTB = role.roleAttr.allRoleSetFlg;
            m_Ctrl.imgTB.SetActiveEx(btnTB);
            diyPointListInfos = role.roleAttr.autoPointDiyList;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Unregisters both handlers so that global events and protocol responses no longer call
        // into this destroyed screen.
        EventManager.OnWaiGuaRole.RemoveListener(OnWaiGuaRole);
        EventManager.UnRegSprotoEvent<SprotoType.WaiGua_AutoRolePointSet.response>(OnAutoRolePointSet);
    }
}
