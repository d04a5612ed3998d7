/*
 * Holds the image, sub-control, reusable layout and button that TestUIScreen wires up.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestUICtrl : UICtrlBase
{
    public Image img;
    public TestSubCtrl subCtrl;
    public ReuseLayout reuseLayout;

    public Button btn;
}
