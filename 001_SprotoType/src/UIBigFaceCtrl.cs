/*
 * References used by UIBigFaceScreen: the reusable layout, a safe-area-shifted transform, and skin
 * images.
 */
using UnityEngine.UI;
using UnityEngine;
using DG.Tweening;
public class UIBigFaceCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Transform trans;
    public UIImgHuanPi huanPi;
}
