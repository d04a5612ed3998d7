/*
 * Carries a pet and its role into a screen as that screen's opening parameter.
 */
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPetGemScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public Role role;

    public UIPetGemScreenParameter(PetInfo _pet,Role _role)
    {
        pet = _pet;
        role = _role;
    }
}
