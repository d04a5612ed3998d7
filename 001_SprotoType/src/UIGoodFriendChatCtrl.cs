/*
 * Widget references for the private chat view, including the emoji anchor, used by
 * UIGoodFriendChatScreen.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGoodFriendChatCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TMP_InputField input;
    public Button btnSend;
    public Button btnMic;
    public Button btnEmj;
    public ChatLayout reuseLayout;
    public Transform emjPos;
}
