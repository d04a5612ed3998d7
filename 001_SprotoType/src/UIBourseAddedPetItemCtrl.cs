/*
 * Scene references for one pet cell: preview, selection highlight, click button and blocked
 * overlay.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBourseAddedPetItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public GameObject select;
    public Button btn;
    public Image stop;
}
