/*
 * One emoji cell of the chat input panel: icon and button.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 聊天界面输入框，表情一个
/// </summary>
public class UIChatInputEmojiItem : UISubCtrlBase
{
    public Image imgIcon;
    public Button btn;
}
