/*
 * Draws one chat bubble in the friend chat list. UINewMailHaoYouScreen refills a cell through
 * OnUpdateItem. The cell puts the player's own messages on the right side and the friend's on the
 * left, and shows either the text or an attachment block. Drawing an unread incoming message sends
 * a read notice and broadcasts OnMailRead, which flags the entry in the parent's list so a later
 * redraw does not send it again. CalculateSize then caps the text width and forces an immediate
 * layout rebuild.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UINewMailHaoYouItemCtrl : UISubCtrlBase
{
    /// <summary>
    /// leftGo and leftCtrl hold the friend's bubble, rightGo and rightCtrl hold the player's own;
    /// txtYiDu is the read-status label.
    /// </summary>
    public GameObject leftGo;
    public GameObject rightGo;
    public ChatCtrl leftCtrl;
    public ChatCtrl rightCtrl;
    public TextMeshProUGUI txtYiDu;
}

public class UINewMailHaoYouItemScreen : SubScreenBase
{
    private UINewMailHaoYouItemCtrl m_Ctrl;
    /// <summary>
    /// Width cap for bubble text; wider text is pinned to this width in CalculateSize.
    /// </summary>
    private const float txtWidth = 290f;
    Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Message last drawn into this cell. It is public so the parent's receipt handler can find
    /// visible cells by msgUniqueIndex.
    /// </summary>
    public NewEmailfMsgInfo msgInfo;
    public UINewMailHaoYouItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, null)
    {

    }


    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailHaoYouItemCtrl;
    }

    public void OnUpdateItem(NewEmailfMsgInfo _msgInfo,NewEmail_GetNewEmailFriendList.response.friendInfo targetRoleAttr, int headId,string name, UINewMailHaoYouScreen mailHaoYouScreen)
    {
        msgInfo = _msgInfo;
        // Exactly one side is active, chosen by comparing senderRid with the logged-in uid.
        m_Ctrl.rightGo.SetActive(msgInfo.senderRid == role.roleAttr.uid);
        m_Ctrl.leftGo.SetActive(msgInfo.senderRid != role.roleAttr.uid);
        if (msgInfo.senderRid == role.roleAttr.uid)
        {
            UICommonHeadScreen screen = new UICommonHeadScreen(m_Ctrl.rightCtrl.imgHead, null);
            screen.Init();
            screen.UpdateScreen(UITool.GetMail(headId), name);


            m_Ctrl.rightCtrl.txtName.text = string.Format("【{0}】", name);

            if (_msgInfo.hasThing)
            {
                m_Ctrl.rightCtrl.txtContent.SetActiveEx(false);
                m_Ctrl.rightCtrl.fuJIan.SetActive(true);
                if (_msgInfo.thingIsEmpty)
                {
                    m_Ctrl.rightCtrl.OnShow.SetActiveEx(true);
                    m_Ctrl.rightCtrl.btnLook.SetActiveEx(false);
                    m_Ctrl.rightCtrl.txtData.SetActiveEx(false);

                }
                else
                {
                    m_Ctrl.rightCtrl.OnShow.SetActiveEx(false);
                    m_Ctrl.rightCtrl.btnLook.SetActiveEx(true);
                    m_Ctrl.rightCtrl.txtData.SetActiveEx(true);

                    // The same cell is refilled for different messages, so old handlers are
                    // cleared before one is added.
                    m_Ctrl.rightCtrl.btnLook.onClick.RemoveAllListeners();
                    m_Ctrl.rightCtrl.btnLook.AddListener(() =>
                    {
                        // Uses the friend's uid and this message's index. The lambda reads the
                        // msgInfo field at click time, so it targets whatever message the cell
                        // holds then.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UILookMailScreen>(new UILookMailScreenParameter(targetRoleAttr.uid, msgInfo.msgUniqueIndex, msgInfo.msg, targetRoleAttr.diyName));
                    });
                }
                // An empty caption falls back to a language string.
                if (string.IsNullOrEmpty(msgInfo.msg))
                {
                    m_Ctrl.rightCtrl.txtEvent.text = LanguageUtil.GetLanguageMsgByID(80031);
                }
                else
                {
                    m_Ctrl.rightCtrl.txtEvent.text = msgInfo.msg;
                }
                m_Ctrl.rightCtrl.txtData.text = LanguageUtil.GetLanguageMsgByID(70374, TimeUtil.ConvertUnixTimeToString(msgInfo.thingDate, false, false, false));
                
            }
            else
            {
                m_Ctrl.rightCtrl.fuJIan.SetActive(false);
                m_Ctrl.rightCtrl.txtContent.SetActiveEx(true);
                m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                m_Ctrl.rightCtrl.txtContent.text = _msgInfo.msg;
            }

            // The label first follows readFlg. A parked receipt checked just below can still
            // switch it to read.
            if (msgInfo.readFlg)
            {
                if (m_Ctrl.txtYiDu != null)
                {
                    Color color;
                    ColorUtility.TryParseHtmlString("#01FF00", out color);
                    m_Ctrl.txtYiDu.color = color;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019);
                }
            }
            else
            {
                if (m_Ctrl.txtYiDu != null)
                {
                    m_Ctrl.txtYiDu.color = Color.white;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80018);
                }
            }
            // IsRead removes the parked receipt, so this override applies once. It covers receipts
            // that arrived while the cell was not visible and so never set readFlg.
            if (mailHaoYouScreen.IsRead(_msgInfo.msgUniqueIndex))
            {
                if (m_Ctrl.txtYiDu != null)
                {
                    Color color;
                    ColorUtility.TryParseHtmlString("#01FF00", out color);
                    m_Ctrl.txtYiDu.color = color;
                    m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019);
                }
            }

            m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
        }
        else
        {
            UICommonHeadScreen screen = new UICommonHeadScreen(m_Ctrl.leftCtrl.imgHead, null);
            screen.Init();
            // The friend's side uses targetRoleAttr for head and name; the headId and name
            // parameters are used only on the player's side.
            screen.UpdateScreen(UITool.GetMail((int)targetRoleAttr.headId), targetRoleAttr.name);
            m_Ctrl.leftCtrl.txtName.text = string.Format("【{0}】", targetRoleAttr.name);

            if (_msgInfo.hasThing)
            {
                m_Ctrl.leftCtrl.txtContent.SetActiveEx(false);
                m_Ctrl.leftCtrl.fuJIan.SetActive(true);
                if (_msgInfo.thingIsEmpty) {
                    m_Ctrl.leftCtrl.OnShow.SetActiveEx(true);
                    m_Ctrl.leftCtrl.btnLook.SetActiveEx(false);
                    m_Ctrl.leftCtrl.txtData.SetActiveEx(false);
                }
                else
                {
                    m_Ctrl.leftCtrl.OnShow.SetActiveEx(false);
                    m_Ctrl.leftCtrl.btnLook.SetActiveEx(true);
                    m_Ctrl.leftCtrl.txtData.SetActiveEx(true);

                    m_Ctrl.leftCtrl.btnLook.onClick.RemoveAllListeners();
                    // The friend's attachment opens the same claim screen as the parent's
                    // btnAllFuJian, built from the friend's uid, head and name.
                    m_Ctrl.leftCtrl.btnLook.AddListener(() =>
                    {
                        RoleAttr roleAttr = new RoleAttr();
                        roleAttr.rid = targetRoleAttr.uid;
                        roleAttr.headId = targetRoleAttr.headId;
                        roleAttr.name = targetRoleAttr.name;
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIGetMailFujianScreen>(new UIGetMailFujianScreenParameter(roleAttr));
                    });
                }

                if (string.IsNullOrEmpty(msgInfo.msg))
                {
                    m_Ctrl.leftCtrl.txtEvent.text = LanguageUtil.GetLanguageMsgByID(80030);
                }
                else
                {
                    m_Ctrl.leftCtrl.txtEvent.text = msgInfo.msg;
                }
                
                m_Ctrl.leftCtrl.txtData.text = LanguageUtil.GetLanguageMsgByID(70374, TimeUtil.ConvertUnixTimeToString(msgInfo.thingDate, false, false, false));
            }
            else
            {
                m_Ctrl.leftCtrl.txtContent.SetActiveEx(true);
                m_Ctrl.leftCtrl.fuJIan.SetActive(false);
                m_Ctrl.leftCtrl.txtContent.text = _msgInfo.msg;
                
            }
            m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
        }

        // Only unread messages from the friend trigger a notice. For example, a message with
        // readFlg false is drawn, the notice is sent, and the broadcast makes the parent set
        // readFlg true, so scrolling back later skips this block.
        if (_msgInfo.readFlg == false && _msgInfo.senderRid != role.roleAttr.uid) {
            ClientSendProtocolMsg.SendSendNewEmailHasReado(_msgInfo.senderRid, _msgInfo.msgUniqueIndex);
            EventManager.OnMailRead.BroadcastMessage(_msgInfo.msgUniqueIndex);
        }
        CalculateSize();
    }

    /// <summary>
    /// Chooses horizontal fit by text width. With a preferred width of 150 the bubble fits its
    /// text; at 400 the width is pinned to 290 and the fitter is set to Unconstrained so it won't
    /// widen it. The returned vector is the sizeDelta read before this change and the rebuild.
    /// </summary>
    public Vector2 CalculateSize() {
        if (msgInfo.senderRid == role.roleAttr.uid) {
            Vector2 vector2 = m_Ctrl.rightGo.GetComponent<RectTransform>().sizeDelta;
            if (m_Ctrl.rightCtrl.txtContent.preferredWidth < txtWidth) {
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else {
                m_Ctrl.rightCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10f);
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained; //取消自动对齐
            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rightGo.GetComponent<RectTransform>());
            return vector2;
        }
        else {
            Vector2 vector2 = m_Ctrl.leftGo.GetComponent<RectTransform>().sizeDelta;
            if (m_Ctrl.leftCtrl.txtContent.preferredWidth < txtWidth) {
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else {
                m_Ctrl.leftCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10f);
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.leftGo.GetComponent<RectTransform>());
            return vector2;
        }
    }

    /// <summary>
    /// Applies the same read styling as the readFlg branch; the parent calls it when a receipt
    /// arrives for a visible cell.
    /// </summary>
    public void SetYiDu()
    {
        if (m_Ctrl.txtYiDu != null)
        {
            Color color;
            ColorUtility.TryParseHtmlString("#01FF00", out color);
            m_Ctrl.txtYiDu.color = color;
            m_Ctrl.txtYiDu.text = LanguageUtil.GetLanguageMsgByID(80019);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
