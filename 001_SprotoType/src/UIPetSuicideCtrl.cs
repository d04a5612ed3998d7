/*
 * Holds two toggles, two images, and close and confirm buttons for a pet screen.
 */
using UnityEngine.UI;

public class UIPetSuicideCtrl : UICtrlBase
{
    public Toggle toggle1;
    public Toggle toggle2;
    public Image image1;
    public Image image2;
    public Button btnClose;
    public Button btnOk;
}
