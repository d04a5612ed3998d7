/*
 * Holds the three tab controls and the three sub-panel controllers they switch between.
 * UIModifierRightAtcScreen creates a screen for each controller on demand.
 */
using UnityEngine;
using UnityEngine.UI;




public class UIModifierRightAtcCtrl : UISubCtrlBase
{

    [HideInInspector]
    public NewTab tog1;

    [HideInInspector]
    public NewTab tog2;

    [HideInInspector]
    public NewTab tog3; 


    [HideInInspector]
    public UIModifierRightAtcAtcCtrl atcCtrl;
    [HideInInspector]
    public UIModifierRightAtcYiBanCtrl yibanCtrl;

    [HideInInspector]
    public UIModifierRightAtcZhuoChongCtrl ZhuoChongCtrl;



}
