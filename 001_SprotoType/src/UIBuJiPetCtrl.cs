/*
 * Pet row widgets: a CommonPetCtrl, an HP bar and its text, an experience bar and a button.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBuJiPetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public Image imgHp;
    public TextMeshProUGUI txtHp;
    public Image imgExp;
    public Button btn;
}
