/*
 * A row in the message list. It shows the friend's head and name, the message time, and a
 * localized line built from the thing date. A tap, or a selection made in code, requests that
 * message's things and broadcasts its index to the parent screen. The row then marks itself as the
 * only selected row among the layout's cells.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIGetMailFujianTimeCtrl : UISubCtrlBase
{
    public Image imgHead;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtData;
    public Image select;
    public Button btn;
}

public class UIGetMailFujianTimeScreen : SubScreenBase
{
    UIGetMailFujianTimeCtrl m_Ctrl;
    /// <summary>
    /// The cell parameter gives access to the owning layout, whose cell list OnClick walks to clear
    /// the other selections.
    /// </summary>
    ScrollCellParameter m_Param;
    NewEmailfMsgInfo msgInfo;
    bool isSelect = false;
    /// <summary>
    /// Copied from roleAttr.rid in Updata and used as the first argument of the info request.
    /// </summary>
    long fRid;
    public UIGetMailFujianTimeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIGetMailFujianTimeCtrl)ctrl;
        m_Param = (ScrollCellParameter)param;
        m_Ctrl.select.SetActiveEx(false);
        // Listeners are cleared before this one is added, so a tap calls OnClick once.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        ClientSendProtocolMsg.SendGetNewFrendThingsInfo(fRid, msgInfo.msgUniqueIndex);
        EventManager.OnSendmsgUniqueIndex.BroadcastMessage(msgInfo.msgUniqueIndex);
        // Every cell in the layout is cast to this row type and deselected except this one, which
        // is selected last. Exactly one row ends up highlighted.
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            var subScreen = (UIGetMailFujianTimeScreen)item;
            if (subScreen != this) subScreen.SetSelect(false);
        }
        SetSelect(true);
        
    }

    public void Updata(NewEmailfMsgInfo _msgInfo, RoleAttr roleAttr)
    {
        fRid = roleAttr.rid;
        msgInfo = _msgInfo;
        if (roleAttr != null)
        {
            m_Ctrl.imgHead.sprite = UITool.GetMail((int)roleAttr.headId);
            m_Ctrl.txtName.text = roleAttr.name;
        }
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(msgInfo.date, false);
        // The thing date is formatted first and then inserted into a localized text template.
        m_Ctrl.txtData.text = LanguageUtil.GetLanguageMsgByID(70374, TimeUtil.ConvertUnixTimeToString(msgInfo.thingDate, false));
        // This reapplies this cell's stored selection to the highlight image.
        SetSelect(isSelect);

    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
        isSelect = selected;
    }
}
