/*
 * Screen parameter carrying one pet id, set by its constructor.
 */
using Data;
using SprotoType;

public class UIGetActivityPetScreenParameter : ScreenParameter
{
    public int petId;
    public UIGetActivityPetScreenParameter(int _petId)
    {
        petId = _petId;
    }
}
