/*
 * Inspector references for a buff icon: image, button and an integer size.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
public class UIBuffItemCtrl : UISubCtrlBase
{
    public Image icon;
    public Button btn;
    public int size;
}
