/*
 * Bundles a pet info record and a role into one ScreenParameter, set at construction.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHuiLuScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo Pet;
    public Role role;
    public UIHuiLuScreenParameter(SprotoType.PetInfo _Pet, Role _role)
    {
        Pet = _Pet;
        role = _role;
    }
}
