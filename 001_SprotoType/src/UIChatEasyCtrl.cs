/*
 * Scene references for the quick-pick panel: emoji, pet and item tabs, with a highlight image and
 * recycled list for each, a positioned root and a skin holder.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIChatEasyCtrl : UICtrlBase
{
    public Transform trans;
    public ToggleBase togBiaoQing;
    public ToggleBase togPet;
    public ToggleBase togItem;

    public Image imgTog;

    public Image imgBiaoQing;
    public Image imgPet;
    public Image imgItem;

    public ReuseLayout reuseBiaoQing;
    public ReuseLayout reusePet;
    public ReuseLayout reuseItem;
    public UIImgHuanPi huanPi;
}
