/*
 * Shows one emoji in the chat input panel, loading its icon through AssetsBundleManager; clicking
 * broadcasts Emoji mode with the full markup and marker.
 */
using System;
using UnityEngine;

/// <summary>
/// 聊天界面输入框，表情
/// </summary>
public class UIChatInputEmojiScreen : SubScreenBase
{
    private UIChatInputEmojiItem m_Ctrl;
    private int id;
    private string emojistr;
    private string biaozhi;

    public UIChatInputEmojiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatInputEmojiItem;
        //绑定表情事件
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    private void OnClickBtn()
    {
        EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Emoji, emojistr, biaozhi);
    }

    public void UpdateItem(string emoji,int index,string _biaozhi)
    {
        biaozhi = _biaozhi;
        emojistr = emoji;
        id = index;
        //获取真实Emoji
        int startIndex = emoji.IndexOf("=") + 1;
        int endInndex = emoji.LastIndexOf(">");
        // The name sits between the first '=' and the last '>', so "<x=smile>" gives "smile"; a
        // string with no '>' after the start makes Substring throw.
        string strs = emoji.Substring(startIndex, endInndex - startIndex);

        m_Ctrl.imgIcon.sprite = SingletonTemplate<AssetsBundleManager>.Instance.LoadEmojiIconAsset(strs);
    }
}
