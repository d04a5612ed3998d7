/*
 * Carries the Role given to its constructor as a ScreenParameter.
 */
using UnityEngine;
using Data;
using SprotoType;
using DG.Tweening;

public class UIItemGemRightScreenParameter : ScreenParameter
{
    public Role role;
    public UIItemGemRightScreenParameter(Role _role)
    {
        this.role = _role;
    }
}
