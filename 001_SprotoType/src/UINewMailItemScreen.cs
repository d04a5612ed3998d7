using DG.Tweening;
using SprotoType;
using static SprotoType.NewEmail_GetNewEmailFriendList.response;

/// <summary>
/// One friend row. Each button's listeners are cleared before adding, so re-running OnInit never
/// stacks handlers.
/// </summary>
public class UINewMailItemScreen : SubScreenBase
{
    private UINewMailItemCtrl m_Ctrl;

    private ScrollCellParameter m_Param;
    private friendInfo friendInfo;

    private long index;
    private bool isSelect;

    public UINewMailItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UINewMailItemCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as ScrollCellParameter;
        // isSelect survives OnInit and UpdateItem, so the row keeps its highlight across
        // refreshes.
        SetSelect(isSelect);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.AddListener(() =>
       {
           // friendInfo is read at click time, so the click acts on the last friend passed to
           // UpdateItem.
           OnClick(friendInfo, index);
       });
        m_Ctrl.btnDel.onClick.RemoveAllListeners();
        m_Ctrl.btnDel.onClick.AddListener(() =>
        {

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
            new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(80029, friendInfo.name), result =>
            {
                if (result == EResult.Yes)
                {
                    // The removal request is sent only after the player confirms.
                    ClientSendProtocolMsg.SendDelFriendByProtocal(friendInfo.uid);
                }
            }, null, EBoxStyle.YesNo, true), true);

        });
        m_Ctrl.btnIcon.onClick.RemoveAllListeners();
        m_Ctrl.btnIcon.onClick.AddListener(() =>
        {
            // No profile opens until UpdateItem has set a friend with a positive uid.
            if (friendInfo != null && friendInfo.uid > 0)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIFriendInfoScreen>(new UIFriendInfoScreenParameter(friendInfo),true);
            }
        });
    }

    public void UpdateItem(friendInfo _friendInfo)
    {
        friendInfo = _friendInfo;
        m_Ctrl.imgIcon.sprite = UITool.GetMail((int)friendInfo.headId);
        m_Ctrl.txtName.text = friendInfo.name;
        // The red dot shows for any count above 0.
        m_Ctrl.imgPoint.SetActiveEx(_friendInfo.unReadMsgNum > 0); 		
        int unreadCount = (int)_friendInfo.unReadMsgNum;
        // Counts of 100 or more show "99+". For example, 99 shows "99" and 120 shows "99+".
        if (unreadCount < 100)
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

    private void OnClick(friendInfo _friendInfo, long index)
    {
        EventManager.OnClickNewMailItem.BroadcastMessage(_friendInfo, this);
        m_Ctrl.imgPoint.SetActiveEx(false);
        SetSelect(true);
    }

    public void SetReadPoint(int txtPoint)
    {
        m_Ctrl.imgPoint.SetActiveEx(txtPoint > 0);
        int unreadCount = txtPoint;
        if (unreadCount < 100)
        {
            m_Ctrl.txtPoint.text = unreadCount.ToString();
        }
        else
        {
            m_Ctrl.txtPoint.text = "99+";
        }
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.bg.SetActive(selected);
        isSelect = selected;
    }
}
