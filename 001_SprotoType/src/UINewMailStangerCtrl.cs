/*
 * Scene references for the stranger chat panel: the input field, send and emoji buttons, message
 * list and overlay.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewMailStangerCtrl : UISubCtrlBase
{
    public TMP_InputField input;
    public Button btnSend;
    public Button btnEmj;
    public ChatLayout reuseLayout;
    public Transform newPos;
    public Transform emjPos;
    public Image imgZhezhao;
}
