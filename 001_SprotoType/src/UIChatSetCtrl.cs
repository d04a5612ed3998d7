/*
 * Widget references for the chat profile editor: avatar image, change-avatar button, name input,
 * save and close buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIChatSetCtrl : UICtrlBase
{
    public Image imgIcon;
    public Button btnXiuGai;
    public TMP_InputField inputField;
    public Button btnSave;
    public Button btnClose;
    public UIImgHuanPi huanPi;
}
