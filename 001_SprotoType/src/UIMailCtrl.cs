/*
 * Holds the widget fields for the mail list screen and its rows, plus UIMailItemScreen, which
 * binds one EmailInfo to a reused row. UIMailScreen's reuse layout calls UpdateItem for each
 * visible cell, passing the open mail's emailIndex. A row that matches it highlights itself and
 * calls OnClick again, so the detail panel reopens after a rebuild. OnClick broadcasts
 * OnClickMailItem with the row's bg and marks the mail read locally.
 */
using UnityEngine;
using SprotoType;
using Data;
using UnityEngine.UI;

/// <summary>
/// Widgets for UIMailScreen. openMailCtrl is the panel handed to OpenMailScreen, and noClick is
/// shown after an attachment fetch.
/// </summary>
public class UIMailCtrl : UICtrlBase
{
    public Button btnClose;
    public Button receiveAll;
    public Button deleteAll;
    public GameObject open;
    public TMPro.TextMeshProUGUI tips;
    public ReuseLayout reuseLayout;
    public Button left;
    public Button right;
    public TMPro.TextMeshProUGUI page;
    public OpenMailCtrl openMailCtrl;
    public GameObject noClick;
}

public class UIMailItemCtrl : UISubCtrlBase
{
    public GameObject bg;
    public GameObject notOpen;
    public GameObject open;
    public GameObject goods;
    public TMPro.TextMeshProUGUI _name;
    public TMPro.TextMeshProUGUI data;
    public GameObject point;
    public Button btn;
}

public class UIMailItemScreen : SubScreenBase
{
    private UIMailItemCtrl m_Ctrl;
    private EmailInfo emailInfo;
    private long index;
    public UIMailItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIMailItemCtrl;
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The lambda reads the fields at click time, so it uses whichever mail UpdateItem bound
        // last to this reused row.
        m_Ctrl.btn.AddListener(() => OnClick(emailInfo, index));
    }

    public void UpdateItem(EmailInfo _emailInfo,long _index,long openIndex)
    {
        emailInfo = _emailInfo;
        index = _index;
        // Matching the open mail re-runs OnClick, which reopens its detail panel whenever the list
        // is rebuilt.
        if (emailInfo.emailIndex == openIndex)
        {
            m_Ctrl.bg.SetActive(true);
            OnClick(emailInfo,index);
        }
        else
        {
            m_Ctrl.bg.SetActive(false);
        }
        if (emailInfo.emailReadFlag == true)
        {
            m_Ctrl.open.SetActive(true);
            m_Ctrl.notOpen.SetActive(false);
            m_Ctrl.point.SetActive(false);
        }
        else
        {
            m_Ctrl.notOpen.SetActive(true);
            m_Ctrl.open.SetActive(false);
            m_Ctrl.point.SetActive(true);
        }
        if (!string.IsNullOrEmpty(emailInfo.emailHeadMsg))
        {
            m_Ctrl._name.text = emailInfo.emailHeadMsg;
        }
        else if (emailInfo.HasSystemMsgInfo)
        {
            m_Ctrl._name.text = LanguageUtil.GetLanguageMsgByID(emailInfo.systemMsgInfo.emailSystemLanguage);
        }
        else
        {
            m_Ctrl._name.text = "No Title";
        }
        m_Ctrl.data.text = Common.GetDiffTimeString(emailInfo.emailExpire, SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
    }

    /// <summary>
    /// The broadcast comes first so UIMailScreen.OnShowMailInfo can hide the previous row's bg
    /// before this row's bg is turned on. The read flag is changed only on the client's EmailInfo
    /// object.
    /// </summary>
    private void OnClick(EmailInfo emailInfo,long index)
    {
        EventManager.OnClickMailItem.BroadcastMessage(emailInfo,index, m_Ctrl.bg);
        m_Ctrl.bg.SetActive(true);
        emailInfo.emailReadFlag = true;
        m_Ctrl.open.SetActive(true);
        m_Ctrl.notOpen.SetActive(false);
        m_Ctrl.point.SetActive(false);
    }
}
