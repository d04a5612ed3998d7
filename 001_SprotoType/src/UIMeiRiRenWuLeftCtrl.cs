/*
 * Widget references for the stage panel: title, requirement list, page buttons and page text.
 */
using UnityEngine.UI;
using Sproto;
using SprotoType;
using TMPro;

public class UIMeiRiRenWuLeftCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtTitlle;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtPage;

}
