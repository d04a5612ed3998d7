/*
 * Carries the selection mode, NPC id and interaction args (task and script ids) to the put-in
 * screen.
 */
using SprotoType;

public class UIPutInPetScreenParameter : ScreenParameter
{
	public PutInType type;

	public long npcId;

	public NpcInteractArgInfo arg;

	public UIPutInPetScreenParameter(PutInType _type, long _npcId, NpcInteractArgInfo _arg)
	{
		type = _type;
		npcId = _npcId;
		arg = _arg;
	}
}
