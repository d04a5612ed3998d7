/*
 * Inspector-set select and close buttons, a reusable scrolling list and reskin images.
 */
using Data;
using TMPro;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBattleSelectItemCtrl : UICtrlBase
{
    public Button btnSelect;
    public Button btnClose;
    public ReuseLayout reuseLayout;           //滚动列表控件
    public UIImgHuanPi huanPi;
}
