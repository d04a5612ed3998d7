/*
 * Holds UI references for a panel: two toggle buttons with their check images, one dropdown, and
 * two buttons that open target pickers.
 */
using UnityEngine;
using UnityEngine.UI;
 

 

public class UIModifierRightAtcAtcFuHuoCtrl : UISubCtrlBase
{
    
    [HideInInspector]
    public Button btnJinLing;

    [HideInInspector]
    public Image imgJinLing;

    
    [HideInInspector]
    public CommonNewDropDown dropDownJL;

    
    [HideInInspector]
    public Button btnDuiXiangJL;

    
    [HideInInspector]
    public Button btnWuPing;

    [HideInInspector]
    public Image imgWuPing;

    
    [HideInInspector]
    public Button btnWPDuiXiang;
}
