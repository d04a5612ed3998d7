/*
 * References for one daily reward cell: item view, title, claimed markers, claim button and
 * effect.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISigninItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl CommonItem;
    public TextMeshProUGUI txtTitle;
    public Image imgReceive;
    public Image imgMask;
    public Button btn;
    public GameObject effect;
}
