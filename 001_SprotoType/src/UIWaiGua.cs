/*
 * Holds inspector references to a UI control's buttons and its text input field, and has no
 * behaviour of its own.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIWaiGua : UICtrlBase
{
    public Button moveTo;
    public Button transfer;
    public Button btnBuy;
    public TMPro.TMP_InputField input;
    public Button btn;
    public Button btnClose;
}
