/*
 * Holds UI references for a command panel: a first-action toggle with its image, dropdown and
 * target button, plus a second dropdown with its own target button.
 */
using UnityEngine;
using UnityEngine.UI;
 

 

public class UIModifierRightAtcAtcRenWuCtrl : UISubCtrlBase
{
    
    [HideInInspector]
    public Button btnShouci;

    [HideInInspector]
    public Image imgShouci;


    [HideInInspector]
    public CommonNewDropDown dropDownShouci;

    [HideInInspector]
    public Button shouciDuixiang;

    
    [HideInInspector]
    public CommonNewDropDown dropDownYiBan;

    
    [HideInInspector]
    public Button YiBanDuixiang;
}
