/*
 * References for one emote cell: its icon image and its click button.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;

public class UIBigFaceItemCtrl : UISubCtrlBase
{
    public Image img;
    public Button btn;
}
