/*
 * Draws one entry in the stranger list and handles its buttons. Updata binds a friendInfo and
 * shows the name, online state and unread badge. Clicking the row broadcasts the stranger, clears
 * the badge and makes this row the only selected one in the list. The delete and add buttons send
 * requests for whichever stranger is currently bound.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStrangerItemScreen : SubScreenBase
{
    UINewMailStrangerItemCtrl m_Ctrl;
    ScrollCellParameter m_Param;
    StrangerEmail_GetStangerList.response.friendInfo friendInfo;
    /// <summary>
    /// Kept so that OnInit and Updata reapply the selection after the row is rebound.
    /// </summary>
    bool isSelect = false;
    public UINewMailStrangerItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailStrangerItemCtrl;
        m_Param = param as ScrollCellParameter;
        SetSelect(isSelect);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        GameObjectEx.AddListener(m_Ctrl.btn, () =>
        {
            OnClick();
        });
        m_Ctrl.btnDel.onClick.RemoveAllListeners();
        GameObjectEx.AddListener(m_Ctrl.btnDel, () =>
        {
            ClientSendProtocolMsg.SendDelStanger(friendInfo.uid);
        });
        m_Ctrl.btnAdd.onClick.RemoveAllListeners();
        GameObjectEx.AddListener(m_Ctrl.btnAdd, () =>
        {
            ClientSendProtocolMsg.SendNewFrendRequest(friendInfo.rid, true);
        });
    }

    public void Updata(StrangerEmail_GetStangerList.response.friendInfo _friendInfo)
    {
        
        friendInfo = _friendInfo;
        m_Ctrl.imgIcon.sprite = UITool.GetMail(0);
        m_Ctrl.txtName.text = friendInfo.name;
        m_Ctrl.imgPoint.SetActiveEx(_friendInfo.unReadMsgNum>0);
        int unreadCount = (int)_friendInfo.unReadMsgNum;
        // Counts up to 99 are shown as they are (7 shows as 7), while 100 or more shows 99+; the
        // badge itself is hidden at 0.
        if (unreadCount<100)
        {
            m_Ctrl.txtPoint.text = unreadCount.ToString();
        }
        else
        {
            m_Ctrl.txtPoint.text = "99+";
        }
        
        m_Ctrl.line.SetActiveEx(friendInfo.isOnline);
        m_Ctrl.notLine.SetActiveEx(!friendInfo.isOnline);
        SetSelect(isSelect);
    }



    public void OnClick()
    {
        EventManager.OnStranger.BroadcastMessage(friendInfo);
        m_Ctrl.imgPoint.SetActiveEx(false);
        // The loop casts every row in the list to this type and deselects all of them except this
        // one.
        foreach (UINewMailStrangerItemScreen screen in m_Param.reuseLayout.subScreenList)
        {
            if (screen != this)
            {
                screen.SetSelect(false);
            }
        }
        SetSelect(true);
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.bg.SetActive(selected);
        this.isSelect = selected;
    }
}
