/*
 * Holds the Text component that an item cell's screen writes into.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemCtrl : UISubCtrlBase
{
    public Text mTxt;
}
