/*
 * Carries the skill id and level, the caster Role, and the MP threshold that UIBuJiScreen checks
 * before sending.
 */
using DG.Tweening;
using UnityEngine;

public class UIBuJiScreenParameter : ScreenParameter
{
    public long skillId;
    public long skillLevel;
    public Role role;
    public long mp;

    public UIBuJiScreenParameter(long _skillId, long _skillLevel, Role _role, long _mp)
    {
        skillId = _skillId;
        skillLevel = _skillLevel;
        role = _role;
        mp = _mp;
    }
}
