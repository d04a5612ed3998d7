/*
 * Carries the pet, its index and a role id as parameters for opening a screen.
 */
using UnityEngine;
using SprotoType;

public class UIPetSaveScreenParameter : ScreenParameter
{
    public PetInfo pet;
    public int petIndex;
    public long rid;

    public UIPetSaveScreenParameter(PetInfo _pet,int _petIndex,long rid)
    {
        this.pet = _pet;
        this.petIndex = _petIndex;
        this.rid = rid;
    }
}
