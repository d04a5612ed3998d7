/*
 * Inspector references for the warehouse screen: close and action buttons, two reuse layouts, and
 * a sprite skin.
 */
using UnityEngine;
using Data;
using UnityEngine.UI;

public class UITradingWarehouseCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseItem;
    public ReuseLayout reusePet;
    public Button btn;
    public UIImgHuanPi huanPi;
}
