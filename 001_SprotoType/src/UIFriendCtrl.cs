/*
 * Holds the partner view's two lists, the battle-status button, four type filter toggles, the
 * attribute bars, the name and type labels, the model position, and the detail and default panels.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class UIFriendCtrl : UISubCtrlBase
{
    public ReuseLayout friendLayout;
    public ReuseLayout skillLayout;

    public Button btnFire;
    public FuncToggle atkToggle;
    public FuncToggle defToggle;
    public FuncToggle healToggle;
    public FuncToggle assisToggle;

    public List<AttrProgress> attrProgresses;
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtType;

    public Transform rolePos;
    
    public Transform friendDetails;
    public Transform defaultUI;
}
