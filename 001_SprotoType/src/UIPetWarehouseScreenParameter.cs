/*
 * Carries the pet, an index, the role and an isNew flag into the pet warehouse screen, stored as
 * given.
 */
using SprotoType;
using UnityEngine.UI;

public class UIPetWarehouseScreenParameter : ScreenParameter
{
    public PetInfo Pet;
    public int index;
    public Role role;
    public bool isNew;
    public UIPetWarehouseScreenParameter(PetInfo pet,int _index, Role role,bool _isNew)
    {
        Pet = pet;
        index = _index;
        this.role = role;
        isNew = _isNew;
    }
}
