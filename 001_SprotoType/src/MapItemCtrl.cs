/*
 * Holds the label and button for one entry in the map transfer list.
 */
using Framework;
using UnityEngine.UI;
using TMPro;

public class MapItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtContent;
    public Button btn;
}
