/*
 * Holds the slot objects that the gem sub-screen shows or hides.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemRightInfoGemCtrl : UISubCtrlBase
{
    public List<GameObject> gem;
}
