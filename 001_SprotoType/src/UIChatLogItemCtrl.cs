/*
 * Widget references for one row of the chat log list: name, time, text, a marker image and a click
 * button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIChatLogItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtTime;
    public TextMeshProUGUI txtInfo;
    public Image imgDian;
    public Button btn;
}
