using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chat strip on the main screen: its buttons, the message list, the mail icons and the panel
/// that the strip lengthens.
/// </summary>
public class ChatPanelCtrl : UICtrlBase
{
    public Button btnUp;
    public Button btnSound;
    public Button btnSetting;
    public Button btnEmail;
    public Button btnNewEmail;
    public Button btnExpression;
    public Button btnFirend;
    public Button btnMessage;

    public ChatLayout chatLayout;
    public RectTransform simpleChatRectTrans;
    public Image rectImage;

    /// <summary>
    /// imgYoujian is the plain mail icon; imgTouXiang shows the sender and blinks on new mail.
    /// </summary>
    public Image imgYoujian;
    public Image imgTouXiang;
    public GameObject mailPoint;

    public UIChatPanelWeiToCtrl panelWeiToCtrl;
    public UIImgHuanPi huanPi;
}
