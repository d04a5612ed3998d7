/*
 * Drives one reward slot of an activity list. Updata stores the requirement and role, fills the
 * item icon and sets the required count text. SetDaDao, SetGrey and SetIsGetStage then compare the
 * role's active value from NetDataManager with needActive, and check the role's extra list, to
 * toggle the reached mark, the grey effect, the claim image and the claim button. Clicking the
 * button sends needActive to the server and hides the button.
 */
using UnityEngine;

public class UIMeiRiHuoYueItemScreen : SubScreenBase
{
    UIMeiRiHuoYueItemCtrl m_Ctrl;

    Data.activityrequireInfo info;
    Role role;

    public UIMeiRiHuoYueItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeiRiHuoYueItemCtrl;

        // The null guard skips clicks that arrive before Updata has stored info.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (info != null)
            {
                OnClick(info.needActive);
            }
        });
    }

    /// <summary>
    /// Must run before SetDaDao, SetGrey and SetIsGetStage, which all read info and role.
    /// </summary>
    public void Updata(Data.activityrequireInfo _info, Role _role)
    {
        info = _info;
        role = _role;
        UICommonItemScreen item = new UICommonItemScreen(m_Ctrl.itemCtrl);
        Data.ItemDefine itemData = Common.m_Configs.GetItemByID(info.itemId);
        item.UpdateItemByItemDefine(itemData, info.itemNum);
        m_Ctrl.txtNum.text = info.needActive.ToString();
        item.Init();
    }

    public void SetDaDao ()
    {
        m_Ctrl.imgOk.SetActiveEx(SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) >= info.needActive);
    }

    public void SetGrey()
    {
        if (SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) < info.needActive)
        {
            m_Ctrl.itemCtrl.GetComponent<UIGrey>().Apply();
        }
        else
        {
            m_Ctrl.itemCtrl.GetComponent<UIGrey>().UnApply();
        }
    }

    /// <summary>
    /// Both halves read the extra list through IsReceived. The button also needs the active value
    /// to reach needActive.
    /// </summary>
    public void SetIsGetStage()
    {
        SetGetImg();
        SetGetBtn();
    }

    void SetGetImg()
    {
        m_Ctrl.imgGet.SetActiveEx(!IsReceived(info.needActive));
    }

    void SetGetBtn()
    {
        if (IsReceived(info.needActive) && SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) >= info.needActive)
        {
            m_Ctrl.btn.SetActiveEx(true);
            m_Ctrl.eff.SetActive(true);
        }
        else
        {
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.eff.SetActive(false);
        }
    }


    /// <summary>
    /// Returns false only when extra holds dayTime; an empty list or no match gives true. Example:
    /// extra [20, 40] with dayTime 40 gives false, and with dayTime 60 gives true.
    /// </summary>
    bool IsReceived(int dayTime)
    {
        if(role.roleAttr.active.extra.Count == 0)
        {
            return true;
        }
        for(int i =0;i< role.roleAttr.active.extra.Count; i++)
        {
            if(role.roleAttr.active.extra[i] == dayTime)
            {
                return false;
            }
        }

        return true;
    }

    void OnClick(int activeNum)
    {
        ClientSendProtocolMsg.SendRoleActive(activeNum);
        // The button is hidden locally right after sending, so it cannot be clicked again until a
        // later SetGetBtn shows it.
        m_Ctrl.btn.SetActiveEx(false);
    }
}
