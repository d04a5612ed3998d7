/*
 * Carries the pet into the pet property screen; if it is omitted, it stays null.
 */
using Data;
using SprotoType;
using UnityEngine;
using DG.Tweening;

public class UIPetInfoPropertyScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public UIPetInfoPropertyScreenParameter(PetInfo _pet = null)
    :base()
    {

        pet = _pet;
    }
}
