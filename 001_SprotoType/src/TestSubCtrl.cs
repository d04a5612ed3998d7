/*
 * Exposes the Text field of the sub-control that TestSubScreen is created on.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestSubCtrl : UISubCtrlBase
{
    public Text text;
}
