/*
 * Renders one chat message as a compact line: a channel tag icon and label, followed by the
 * formatted message in its configured color. OnInit must run before UpdateScreen, because it
 * resolves the typed control and fills the six tag sprite slots. The switch in UpdateScreen
 * indexes those slots as map 0, team 1, guild 2, world 3, system 4 and Local 5. UpdateScreen then
 * sizes the text height from its line count, and CalculateSize forces a layout pass so callers can
 * read the line's final size.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SprotoType;

public class ChatSimpleScreen : SubScreenBase
{
    private ChatSimpleCtrl m_Ctrl;
    public ChatMsgInfo chatMsg;
    /// <summary>
    /// The color list is read from config when the screen is constructed. A message's colorIndex is
    /// 1-based into it.
    /// </summary>
    List<string> chatColors = Common.m_Configs.GetConfig().chatColors;
    public ChatSimpleScreen(UISubCtrlBase _ctrl) : base(_ctrl,null)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as ChatSimpleCtrl;

        // The loads overwrite slots 0 to 5, so the sprs list must already hold at least six
        // entries.
        m_Ctrl.sprs[0] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_ditu");
        m_Ctrl.sprs[1] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_duiwu");
        m_Ctrl.sprs[2] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_jiazhu");
        m_Ctrl.sprs[3] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_shijie");
        m_Ctrl.sprs[4] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_xitong");
        m_Ctrl.sprs[5] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatpanel"), "img_biaozhu_rizhi");
    }
    /// <summary>
    /// sizeDelta is read again after the rebuild, so the returned size follows the new text.
    /// </summary>
    public Vector2 CalculateSize()
    {
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rectTransform());

        return m_Ctrl.rectTransform().sizeDelta;
    }
    private string GetChatSimpleFinalMsg(ChatMsgInfo chatMsgInfo)
    {
        string str;
        switch (chatMsgInfo.channelType)
        {
            case ChannelType.MAP:
            case ChannelType.TEAM:
            case ChannelType.GUILD:
            case ChannelType.WORLD:
                //角色名+消息
                str = "";
                // The player-channel branch reads roleAttr directly, so public messages shown here
                // must carry a speaker.
                str = TMPUtils.TMPLinkData(new TMPLinkSet(chatMsgInfo.roleAttr.rid, (int)TextType.Role, -1, 0,
                            chatMsgInfo.roleAttr.name), "", false) + ":";

                str += chatMsgInfo.msg;
                return DataManager.Instance.changeBreakString(str);
            case ChannelType.PRIVATE:
            case ChannelType.Local:
                return DataManager.Instance.changeBreakString(chatMsgInfo.msg);
            case ChannelType.SYSTEM:
                if (chatMsgInfo.systemInfo != null)
                {
                    str = StringUtil.PareSystemTip(chatMsgInfo.systemInfo.languageId, chatMsgInfo.systemInfo.paraList);
                }
                else
                {
                    str = chatMsgInfo.msg;
                }
                return DataManager.Instance.changeBreakString(str);
        }

        return null;
    }
    public void UpdateScreen(ChatMsgInfo _chatMsg)
    {
        this.chatMsg = _chatMsg;
        this.m_Ctrl.tmp.text = "<nobr>.·；·）"+ GetChatSimpleFinalMsg(chatMsg);
        // colorIndex 0 or below means the default white. For example, colorIndex 2 uses
        // chatColors[1] when the list has at least two entries, and an index past the end also
        // falls back to white.
        if(chatMsg.colorIndex > 0)
        {
            if (chatColors.Count > (chatMsg.colorIndex - 1))
            {
                Color color;
                ColorConst.Get(chatColors[chatMsg.colorIndex - 1], out color);
                m_Ctrl.tmp.color = color;
                // SetAllDirty forces the text graphic to redraw with the new color.
                m_Ctrl.tmp.SetAllDirty();
            }
            else
            {
                m_Ctrl.tmp.color = Color.white;
                m_Ctrl.tmp.SetAllDirty();
            }
        }
        else
        {
            m_Ctrl.tmp.color = Color.white;
            m_Ctrl.tmp.SetAllDirty();
        }
        // PRIVATE has no case, so the tag keeps whatever sprite and label were set before.
        switch (chatMsg.channelType)
        {
            case ChannelType.MAP:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[0];
                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71025);
                break;

            case ChannelType.TEAM:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[1];

                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71026);
                break;
            case ChannelType.GUILD:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[2];

                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71027);
                break;
            case ChannelType.WORLD:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[3];

                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71028);
                break;
            case ChannelType.Local:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[5];

                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71029);
                break;
            case ChannelType.SYSTEM:
                this.m_Ctrl.imgTag.sprite = this.m_Ctrl.sprs[4];

                this.m_Ctrl.tmpTag.text = LanguageUtil.GetLanguageMsgByID(71030);
                break;
        }
        // The line count is computed for the current text. The height is 22.5 per line, so 3 lines
        // give 67.5, while the width is left unchanged.
        int lineCount  = m_Ctrl.tmp.GetTextInfo(m_Ctrl.tmp.text).lineCount;
        m_Ctrl.tmp.rectTransform().sizeDelta = new Vector2(m_Ctrl.tmp.rectTransform().sizeDelta.x, 22.5f*lineCount);
        
    }
}
