/*
 * Shows one emoji in the quick-pick panel; clicking broadcasts Emoji mode with the full emoji
 * markup and the panel's marker string.
 */
using System;
using UnityEngine;

public class UIChatEasyBQScreen : SubScreenBase
{
    private UIChatEasyBQCtrl m_Ctrl;
    private int index;
    private string emojistr;
    private string biaozhi;

    public UIChatEasyBQScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChatEasyBQCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickChatInputItem.BroadcastMessage(EUIChatInputMode.Emoji, emojistr,biaozhi);
        });
    }

    public void Updata(string emoji,int _index,string _biaozhi)
    {
        biaozhi = _biaozhi;
        emojistr = emoji;
        index = _index; 
        //获取真实Emoji
        int startIndex = emoji.IndexOf("=") + 1;
        int endInndex = emoji.LastIndexOf(">");
        // The sprite name is the text between the first '=' and the last '>', so "<x=smile>" gives
        // "smile"; without '=' the start is 0, and a '>' must follow the start or Substring
        // throws.
        string strs = emoji.Substring(startIndex, endInndex - startIndex);

        m_Ctrl.imgIcon.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_chatemoji"),strs);
    }
}
