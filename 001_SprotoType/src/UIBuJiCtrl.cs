/*
 * Exposes the close button, the role and pet ReuseLayout lists, and huanPi.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIBuJiCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseRole;
    public ReuseLayout reusePet;
    public UIImgHuanPi huanPi;
}
