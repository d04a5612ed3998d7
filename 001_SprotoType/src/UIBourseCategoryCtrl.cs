/*
 * Scene references for a category view: a grid, a symbol text, left and right buttons and a no
 * object.
 */
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIBourseCategoryCtrl : UISubCtrlBase
{
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI symbol;


    public Button left;
    public Button right;

    public GameObject no;
}
