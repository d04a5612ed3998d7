/*
 * Holds the pet cell template and the container its copies go into.
 */
using UnityEngine;

public class ItemRightInfoSetPetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public Transform petObj;
}
