/*
 * Holds references to the panel's close, load, delete and tips buttons, three tabs, pet info,
 * property widgets and image slots.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIPetSaveCtrl : UICtrlBase
{
    public Button close;
    public UIPetBaseInfoCtrl infoCtrl;
    public Tab tab1;
    public Tab tab2;
    public Tab tab3;
    public List<Button> btnTabs;
    public GameObject no;
    public UIPetPropertyCtrl petPropertyCtrl;
    public Button load;
    public Button del;
    public Button tips;
    public UIImgHuanPi huanPi;
}
