/*
 * Inspector-assigned references for one list row: rank badge holders, up to six text slots, its
 * button and click highlight.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;


public class CreateFamilyItemCtrl : UISubCtrlBase
{
    public Transform top;
    public List<TextMeshProUGUI> symbols;
    public Button btn;
    public GameObject click;
    [Range(3,6)]
    public int showUI;
    public Transform Newtop;
}
