/// <summary>
/// Carries the NPC id that the pet skill store window is opened for.
/// </summary>
public class UIPetSkillStoreScreenParam : ScreenParameter
{
    public long npcId;

    public UIPetSkillStoreScreenParam(long _npcId)
    {
        npcId = _npcId;
    }
   
}
