/*
 * Fills one chat-history row and measures it for the list that hosts it. OnUpdateItem picks the
 * right-hand side when the sender's rid equals the logged-in rid and the left side otherwise. It
 * fills that side through SetData, then picks the content color from the configured chatColors
 * list. CalculateSize must run after OnUpdateItem, since it reads the stored message and the text
 * SetData wrote. It sizes the content box and returns the size the row needs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIChatDetailsItemScreen : SubScreenBase
{
    private UIChatDetailsItemCtrl m_Ctrl;

    public ChatMsgInfo _chatMsgInfo;

    private const float txtWidth = 290;

    /// <summary>
    /// Read once when the row object is built; colorIndex and talkColor are 1-based into this list,
    /// so 1 maps to chatColors[0] and 0 means no color.
    /// </summary>
    private List<string> chatColors = Common.m_Configs.GetConfig().chatColors;

    public UIChatDetailsItemScreen(UISubCtrlBase _ctrl) : base(_ctrl, null)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatDetailsItemCtrl;
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="chatMsgInfo">Chat message info.</param>
    public void OnUpdateItem(ChatMsgInfo chatMsgInfo)
    {
        _chatMsgInfo = chatMsgInfo;
        // Exactly one side is active per row; a reused row switches sides as the sender changes.
        m_Ctrl.rightGo.SetActive(chatMsgInfo.roleAttr.rid == Role.curLoginRid);
        m_Ctrl.leftGo.SetActive(!(chatMsgInfo.roleAttr.rid == Role.curLoginRid));
        if (chatMsgInfo.roleAttr.rid == Role.curLoginRid)
        {
            SetData(m_Ctrl.rightCtrl, chatMsgInfo);
            // Own message: the message's colorIndex wins when in range; if it is out of range or
            // absent, the player's current talkColor from Role is tried. With 5 colors, colorIndex
            // 6 fails 5 > 5 and falls through to talkColor.
            if (chatMsgInfo.colorIndex > 0)
            {
                if (chatColors.Count > chatMsgInfo.colorIndex - 1)
                {
                    ColorConst.Get(chatColors[chatMsgInfo.colorIndex - 1], out Color color);
                    m_Ctrl.rightCtrl.txtContent.color = color;
                    // SetAllDirty makes the text rebuild so the new color shows at once.
                    m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                }
                else
                {
                    //判断自己有没有颜色
                    if (Singleton<Role>.Instance.roleAttr.HasTalkColor && Singleton<Role>.Instance.roleAttr.talkColor > 0)
                    {
                        // A talkColor beyond the list gives white; when the player has no
                        // talkColor, neither branch assigns a color, so the text keeps the color
                        // from an earlier use of this row.
                        if (chatColors.Count > Singleton<Role>.Instance.roleAttr.talkColor - 1)
                        {
                            ColorConst.Get(chatColors[(int)Singleton<Role>.Instance.roleAttr.talkColor - 1], out Color color);
                            m_Ctrl.rightCtrl.txtContent.color = color;
                            m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                        }
                        else
                        {
                            m_Ctrl.rightCtrl.txtContent.color = Color.white;
                            m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                        }
                    }
                }
            }
            else
            {
                if (Singleton<Role>.Instance.roleAttr.HasTalkColor && Singleton<Role>.Instance.roleAttr.talkColor > 0)
                {
                    if(chatColors.Count > Singleton<Role>.Instance.roleAttr.talkColor - 1)
                    {
                        ColorConst.Get(chatColors[(int)Singleton<Role>.Instance.roleAttr.talkColor - 1], out Color color);
                        m_Ctrl.rightCtrl.txtContent.color = color;
                        m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                    }
                    else
                    {
                        m_Ctrl.rightCtrl.txtContent.color = Color.white;
                        m_Ctrl.rightCtrl.txtContent.SetAllDirty();
                    }
                }
            }
        }
        else
        {
            SetData(m_Ctrl.leftCtrl, chatMsgInfo);
            if (chatMsgInfo.colorIndex > 0)
            {
                // Other senders: only the message's colorIndex counts, and missing or out-of-range
                // values give white; this test equals the right side's count > colorIndex - 1.
                if (chatColors.Count >= chatMsgInfo.colorIndex)
                {
                    ColorConst.Get(chatColors[chatMsgInfo.colorIndex - 1], out Color color);
                    m_Ctrl.leftCtrl.txtContent.color = color;
                    m_Ctrl.leftCtrl.txtContent.SetAllDirty();
                }
                else
                {
                    m_Ctrl.leftCtrl.txtContent.color = Color.white;
                    m_Ctrl.leftCtrl.txtContent.SetAllDirty();
                }
            }
            else
            {
                m_Ctrl.leftCtrl.txtContent.color = Color.white;
                m_Ctrl.leftCtrl.txtContent.SetAllDirty();
            }
        }
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    /// <param name="ctrl">Ctrl.</param>
    /// <param name="chatMsgInfo">Chat message info.</param>
    private void SetData(ChatCtrl ctrl, ChatMsgInfo chatMsgInfo)
    {
        // rid 0 is shown without role data: a fixed head, level text "999" and a localized name
        // replace it.
        if (chatMsgInfo.roleAttr.rid != 0)
        {
            m_Ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(ctrl.imgHead, new UICommonHeadScreenParam(chatMsgInfo.roleAttr));

            // txtLv is optional; a side without a level label skips it.
            if (ctrl.txtLv != null)
            {
                ctrl.txtLv.text = StringUtil.GetLevel(chatMsgInfo.roleAttr.trans, chatMsgInfo.roleAttr.level);
            }
            ColorConst.GetRoleNameColor((int)chatMsgInfo.roleAttr.trans, out Color color);
            ctrl.txtName.text = chatMsgInfo.roleAttr.name;
            ctrl.txtName.color = color;
        }
        else
        {
            m_Ctrl.parentScreen.CreateSubScreen<UICommonHeadScreen>(ctrl.imgHead, new UICommonHeadScreenParam(0, 10143, null));
            if (ctrl.txtLv != null)
            {
                ctrl.txtLv.text = "999";
            }
            ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(71127);
            ctrl.txtName.color = Color.white;
        }
        // Asking the fitter for its vertical layout now lets the box height follow the new text
        // before CalculateSize measures it.
        ctrl.txtContent.text = ChatLogic.GetFinalMsg(chatMsgInfo);
        ctrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
    }

    /// <summary>
    /// 计算以后返回高度
    /// </summary>
    /// <returns>The size.</returns>
    public Vector2 CalculateSize()
    {
        // Chooses the same side as OnUpdateItem from _chatMsgInfo, so OnUpdateItem must run first.
        int lineCount = 0;
        if (_chatMsgInfo.roleAttr.rid == Role.curLoginRid)
        {
            // Text narrower than 290 makes the box hug its preferred width; wider text fixes width
            // at 290 with a placeholder height of 10 and turns off horizontal fitting so the text
            // wraps.
            if (m_Ctrl.rightCtrl.txtContent.preferredWidth < txtWidth)
            {
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                m_Ctrl.rightCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            // Height is 20 per wrapped line, e.g. 3 lines give 60; the side root is then rebuilt
            // so the returned sizeDelta includes the resized text.
            lineCount = m_Ctrl.rightCtrl.txtContent.GetTextInfo(m_Ctrl.rightCtrl.txtContent.text).lineCount;
            m_Ctrl.rightCtrl.txtContent.rectTransform().sizeDelta = new Vector2(m_Ctrl.rightCtrl.txtContent.rectTransform().sizeDelta.x, lineCount * 20);
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rightGo.GetComponent<RectTransform>());
            return m_Ctrl.rightGo.GetComponent<RectTransform>().sizeDelta;
        }
        else
        {
            // Mirror of the right-hand branch for other senders.
            if (m_Ctrl.leftCtrl.txtContent.preferredWidth < txtWidth)
            {
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                m_Ctrl.leftCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.leftCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            lineCount = m_Ctrl.leftCtrl.txtContent.GetTextInfo(m_Ctrl.leftCtrl.txtContent.text).lineCount;
            m_Ctrl.leftCtrl.txtContent.rectTransform().sizeDelta = new Vector2(m_Ctrl.leftCtrl.txtContent.rectTransform().sizeDelta.x, lineCount * 20);
            LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.leftGo.GetComponent<RectTransform>());
            return m_Ctrl.leftGo.GetComponent<RectTransform>().sizeDelta;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
