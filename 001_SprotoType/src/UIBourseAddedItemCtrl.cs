/*
 * References for one bag slot: item icon, upgrade label, lock, selection and blocked overlays, and
 * its button.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


public class UIBourseAddedItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public TextMeshProUGUI txtQiangHua;
    public Image imgLock;
    public Image imgSelect;
    public Image stop;
    public Button btn;
}
