/*
 * Fills one chat row and measures it. OnUpdateItem shows the right-hand side for messages from the
 * logged-in role and the left-hand side for all others, then fills that side's level, name, head
 * and content. CalculateSize then sizes the same side. OnUpdateItem must run before CalculateSize,
 * because the size depends on _chatMsgInfo and on the text set there.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ChatDetailsScreen : ChatCellScreen
{
    private ChatDetailsCell m_Ctrl;
    /// <summary>
    /// Message last shown; CalculateSize reads its rid to choose which side to measure.
    /// </summary>
    ChatMsgInfo _chatMsgInfo;

    const float txtWidth = 208;

    public ChatDetailsScreen(ChatCell ctrl, int _index) : base(ctrl, _index)
    {
        m_Ctrl = ctrl as ChatDetailsCell;
    }

    public void OnUpdateItem(ChatMsgInfo chatMsgInfo)
    {
        _chatMsgInfo = chatMsgInfo;
        m_Ctrl = chatCell as ChatDetailsCell;

        m_Ctrl.rightGo.SetActive(chatMsgInfo.roleAttr.rid == Role.curLoginRid);
        m_Ctrl.leftGo.SetActive(chatMsgInfo.roleAttr.rid != Role.curLoginRid);

        if (chatMsgInfo.roleAttr.rid == Role.curLoginRid)
        {
            SetData(m_Ctrl.rightCtrl, chatMsgInfo);
        }
        else
        {
            SetData(m_Ctrl.leftCtrl, chatMsgInfo);
        }
    }

    /// <summary>
    /// Builds a new UICommonHeadScreen on every update. The content comes from
    /// ChatLogic.GetFinalMsg, and the vertical fit is applied at once so that the text's height
    /// matches the new content.
    /// </summary>
    void SetData(ChatCtrl ctrl, ChatMsgInfo chatMsgInfo)
    {
        ctrl.txtLv.text = chatMsgInfo.roleAttr.level.ToString();

        ctrl.txtName.text = chatMsgInfo.roleAttr.name;

        UICommonHeadScreen headScreen = new UICommonHeadScreen(ctrl.imgHead, new UICommonHeadScreenParam(chatMsgInfo.roleAttr));
        headScreen.Init();

        ctrl.txtContent.text = ChatLogic.GetFinalMsg(chatMsgInfo);
        ctrl.txtContent.GetComponent<ContentSizeFitter>().SetLayoutVertical();
    }

    /// <summary>
    /// Text narrower than txtWidth (208) keeps its own width. Wider text is pinned to 208 so it
    /// wraps. The size returned is read after the forced rebuild.
    /// </summary>
    public override Vector2 CalculateSize()
    {
        if (_chatMsgInfo.roleAttr.rid == Role.curLoginRid)
        {
            if (m_Ctrl.rightCtrl.txtContent.preferredWidth < txtWidth)
            {
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            else
            {
                // Width is pinned before the fitter switches to Unconstrained, so the fitter stops
                // overriding it. For example, a preferred width of 300 becomes 208, and the text
                // wraps within that width.
                m_Ctrl.rightCtrl.txtContent.rectTransform.sizeDelta = new Vector2(txtWidth, 10);
                m_Ctrl.rightCtrl.txtContent.GetComponent<ContentSizeFitter>().horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
            }

            // The rebuild must run before sizeDelta is read, or the returned size would not
            // reflect the text just set.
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
}
