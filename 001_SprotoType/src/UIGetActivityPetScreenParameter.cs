using Data;
using Common;
using SprotoType;
using GameUI;

/// <summary>
/// Screen parameter holding one pet ID, set only through the constructor.
/// </summary>
public class UIGetActivityPetScreenParameter : ScreenParameter
{
    public int petId;
    public UIGetActivityPetScreenParameter(int _petId)
    {
        petId = _petId;
    }
}
