/*
 * Carries a single PetInfo to a screen, null unless one is passed.
 */
using SprotoType;
using UnityEngine;

/// <summary>
/// 宠物属性传递参数
/// </summary>
public class UIPetPropertyScreenParameter : ScreenParameter
{
    public PetInfo pet;

    public UIPetPropertyScreenParameter(PetInfo _pet = null)
    {
        pet = _pet;
    }
}
