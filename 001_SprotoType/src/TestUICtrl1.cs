/*
 * Holds references to an image and a button for a UI control.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestUICtrl1 : UICtrlBase
{
    public Image img;
    public Button button;
}
