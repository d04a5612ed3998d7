/*
 * Carries the PetInfo and Role given to its constructor as public fields for a screen to read.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
//UIHuiLuLeftScreenParameter
public class UIHuiLuLeftScreenParameter : ScreenParameter
{
    public PetInfo Pet;
    public Role role;
    public UIHuiLuLeftScreenParameter(PetInfo _Pet, Role _role)
    {
        Pet = _Pet;
        role = _role;
    }
}
