/*
 * Drives one recycled row of the chat log list. UIChatLogScreen calls OnUpdateItem with a message
 * and both display names. The row turns green when the current role sent the message and white
 * otherwise. It keeps the shown name and time in Tname and Ttime so its click handler can open
 * UIChatLogInfoScreen with the same strings.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIChatLogItemScreen : SubScreenBase
{
    private UIChatLogItemCtrl m_Ctrl;
    private NewEmailfMsgInfo msgInfo;
    private Role role = Singleton<Role>.Instance;

    private string Tname;
    private string Ttime;
    public UIChatLogItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatLogItemCtrl;
        m_Ctrl.imgDian.SetActiveEx(false);
        // Clearing listeners before adding one keeps repeated OnInit calls from stacking click
        // handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // The lambda reads Tname, Ttime and msgInfo when the row is clicked, so the popup
            // shows the message from the latest OnUpdateItem call.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIChatLogInfoScreen>(new UIChatLogInfoScreenParameter(Tname, Ttime, msgInfo.msg), true);
        });
    }
    public void OnUpdateItem(NewEmailfMsgInfo _msgInfo, string myName, string fName)
    {
        msgInfo = _msgInfo;
        // A message counts as the player's own only when its sender id equals the current role's
        // uid; every other sender gets the friend's name.
        if (msgInfo.senderRid == role.roleAttr.uid)
        {
            ColorUtility.TryParseHtmlString("#30f95a", out Color color);
            m_Ctrl.txtName.color = color;
            m_Ctrl.txtTime.color = color;
            m_Ctrl.txtInfo.color = color;
            m_Ctrl.txtName.text = myName;
            Tname = myName;
        }
        else
        {
            m_Ctrl.txtName.color = Color.white;
            m_Ctrl.txtTime.color = Color.white;
            m_Ctrl.txtInfo.color = Color.white;
            m_Ctrl.txtName.text = fName;
            Tname = fName;
        }
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(msgInfo.date, false, false, false);
        // The popup reuses the formatted label text, so it shows exactly what the row shows.
        Ttime = m_Ctrl.txtTime.text;
        m_Ctrl.txtInfo.text = msgInfo.msg;
    }
}
