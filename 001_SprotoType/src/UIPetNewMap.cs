/*
 * Holds the controller and parameter for a pet map sub-screen: the controller exposes a fold
 * layout and an info sub-controller, and the parameter carries a pet id and a role.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPetNewMapCtrl : UISubCtrlBase
{
    public FoldReuseLayout foldReuseLayout;
    public UIPetNewMapInfoCtrl newMapInfoCtrl;
}


public class UIPetNewMapScreenParameter : ScreenParameter
{
    public int petId;
    public Role role;

    public UIPetNewMapScreenParameter(int _petId, Role _role)
    {
        petId = _petId;
        role = _role;
    }
}
