/*
 * Button, tick image and label for one UIZhiHuiDouItemScreen row.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIZhiHuiDouItemCtrl : UISubCtrlBase
{
    public Button btn;
    public Image imgGou;
    public TextMeshProUGUI txt;
}
