/*
 * Wraps one PetInfo as a ScreenParameter so a screen receives it when opened.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using LitJson;
using Sproto;
using SprotoType;
public class UINewPetGrowScreenParameter : ScreenParameter
{
    public PetInfo info;
    public UINewPetGrowScreenParameter(PetInfo _info)
    {
        info = _info;
    }

}
