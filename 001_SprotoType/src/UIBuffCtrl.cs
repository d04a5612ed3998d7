/*
 * Inspector references for a buff bar's template item, container, button and skin.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
public class UIBuffCtrl : UICtrlBase
{
    public UIBuffItemCtrl buff;
    public Transform content;
    public Button btn;
    public UIImgHuanPi huanPi;
}
