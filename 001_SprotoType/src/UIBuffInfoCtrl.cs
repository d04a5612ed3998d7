/*
 * Inspector references for the buff popup: row template, four-row container, scrolling list, skin.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class UIBuffInfoCtrl : UICtrlBase
{
    public UIBuffInfoItemCtrl buff;
    public GameObject four;
    public GameObject more;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}
