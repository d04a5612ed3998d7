/*
 * Carries a KillPetDefine and an int id into the screen opened with it.
 */
using Data;

public class UIItemCombinSacrificeManualScreenParameter : ScreenParameter
{
    public KillPetDefine petDefine;
    public int id;
    public UIItemCombinSacrificeManualScreenParameter(KillPetDefine _petDefine, int _id)
    {
        petDefine = _petDefine;
        id = _id;
    }
}
