/*
 * Fills one row of the stranger chat list and reports the row's size to the list. OnUpdateItem
 * picks the side from the sender. The player's own messages use the right bubble with the player's
 * head, name and YiDu label. Other messages use the left bubble with the stranger's name.
 * CalculateSize must run after OnUpdateItem, because it measures the bubble that call chose and
 * filled. SetYiDu lets the owning stranger screen mark a row as read when a read notice arrives
 * while the row is on screen.
 */
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStangerItemScreen : SubScreenBase
{
    UINewMailStangerItemCtrl m_Ctrl;
    public NewEmailfMsgInfo msgInfo;
    /// <summary>
    /// Maximum width of the bubble text; CalculateSize wraps wider text at this width.
    /// </summary>
    const float txtWidth = 290;
    private Role role = Singleton<Role>.Instance;
    public UINewMailStangerItemScreen(UISubCtrlBase _ctrl) : base(_ctrl)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailStangerItemCtrl;
    }

    public void OnUpdateItem(NewEmailfMsgInfo _msgInfo, StrangerEmail_GetStangerList.response.friendInfo targetRoleAttr, int headId, string name,UINewMailStangerScreen mailStangerScreen)
    {
        msgInfo = _msgInfo;
        // Exactly one side is shown, and the same uid test decides which bubble is filled below.
        m_Ctrl.rightGo.SetActive(msgInfo.senderRid == role.roleAttr.uid);
        m_Ctrl.leftGo.SetActive(msgInfo.senderRid != role.roleAttr.uid);
        if (msgInfo.senderRid == role.roleAttr.uid)
        {
            UICommonHeadScreen headScreen1 = new UICommonHeadScreen(m_Ctrl.rightCtrl.imgHead);
            headScreen1.Init();
            headScreen1.UpdateScreen(UITool.GetMail(headId), name);
            m_Ctrl.rightCtrl.txtName.text = name;
            m_Ctrl.rightCtrl.txtContent.SetActiveEx(true);
            m_Ctrl.rightCtrl.txtContent.SetAllDirty();
            m_Ctrl.rightCtrl.txtContent.text = _msgInfo.msg;
            // readFlg comes from the message data. When it is set, the label shows the read text
            // in the fixed color; otherwise it shows the other text in white.
            if (msgInfo.readFlg)
            {
                if(m_Ctrl.txtYiDu!=null)
                {
                    Color yiDuColor;
                    ColorUtility.TryParseHtmlString("#01FF00", out yiDuColor);
                    m_Ctrl.txtYiDu.color = yiDuColor;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019L);
                }

            }
            else
            {
                if (m_Ctrl.txtYiDu != null)
                {
                    m_Ctrl.txtYiDu.color = Color.white;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80018L);
                }
            }

            // A read notice that arrived while no row showed this message is held by the owning
            // screen. IsRead consumes that notice, so it overrides readFlg for only one bind.
            if (mailStangerScreen.IsRead(_msgInfo.msgUniqueIndex))
            {
                if (m_Ctrl.txtYiDu != null)
                {
                    Color yiDuColor;
                    ColorUtility.TryParseHtmlString("#01FF00", out yiDuColor);
                    m_Ctrl.txtYiDu.color = yiDuColor;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019L);
                }
            }

            // Sizes the text vertically now, with the new content, before CalculateSize measures
            // the row.
            m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();

        }
        else
        {
            UICommonHeadScreen headScreen2 = new UICommonHeadScreen(m_Ctrl.leftCtrl.imgHead);
            headScreen2.Init();
            // In this path the stranger's head uses the sprite that UITool.GetMail returns for 0,
            // not a per-stranger id.
            headScreen2.UpdateScreen(UITool.GetMail(0), targetRoleAttr.name);
            m_Ctrl.leftCtrl.txtName.text = targetRoleAttr.name;
            m_Ctrl.leftCtrl.txtContent.SetActiveEx(true);
            m_Ctrl.leftCtrl.txtContent.text = _msgInfo.msg;
            m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
        }
        // Each bind of an incoming message whose local readFlg is still false sends this notice;
        // the flag on msgInfo is not changed here.
        if(!_msgInfo.readFlg && _msgInfo.senderRid != role.roleAttr.uid)
        {
            ClientSendProtocolMsg.SendGetNewFrendThings(_msgInfo.senderRid, _msgInfo.msgUniqueIndex);
        }
    }

    /// <summary>
    /// Returns zero before any message has been bound. Otherwise the width decides the fit: for
    /// example, a preferredWidth of 150 keeps the preferred size, while 400 fixes the width at 290
    /// and wraps the text. The chosen side's root is then rebuilt at once so that its sizeDelta is
    /// current.
    /// </summary>
    public Vector2 CalculateSize()
    {
        if (msgInfo == null)
        {
            return Vector2.zero;
        }
        if (msgInfo.senderRid == role.roleAttr.uid)
        {
            if (m_Ctrl.rightCtrl.txtContent.preferredWidth < txtWidth)
            {
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                m_Ctrl.rightCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rightGo.GetComponent<RectTransform>());
            return m_Ctrl.rightGo.GetComponent<RectTransform>().sizeDelta;
        }
        else
        {
            if (m_Ctrl.leftCtrl.txtContent.preferredWidth < txtWidth)
            {
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                m_Ctrl.leftCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.leftGo.GetComponent<RectTransform>());
            return m_Ctrl.leftGo.GetComponent<RectTransform>().sizeDelta;
        }

    }

    /// <summary>
    /// Gives the same display as the readFlg branch in OnUpdateItem, and does nothing when the row
    /// has no YiDu label.
    /// </summary>
    public void SetYiDu()
    {
        if (m_Ctrl.txtYiDu != null)
        {
            Color yiDuColor;
            ColorUtility.TryParseHtmlString("#01FF00", out yiDuColor);
            m_Ctrl.txtYiDu.color = yiDuColor;
            m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019L);
        }
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
