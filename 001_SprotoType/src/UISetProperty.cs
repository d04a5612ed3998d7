using Data;
using SprotoType;
using UnityEngine;

/// <summary>
/// Element row of a pet or monster: the badges fill in the order earth, water, fire, wind, one per
/// element above zero; with no element at all one badge shows None. Badges left over are hidden.
/// </summary>
public class UISetProperty : MonoBehaviour
{
    public UIProperty[] properties;

    /// <summary>
    /// A null pet clears the row.
    /// </summary>
    public void SetProperty(PetInfo petInfo)
    {
        if (petInfo == null)
        {
            Show(0, 0, 0, 0, false);
            return;
        }
        Show(petInfo.earth, petInfo.water, petInfo.fire, petInfo.wind, true);
    }

    /// <summary>
    /// A null monster clears the row.
    /// </summary>
    public void SetMonsterProperty(MonsterDefine monster)
    {
        if (monster == null)
        {
            Show(0, 0, 0, 0, false);
            return;
        }
        Show(monster.property.earth, monster.property.water, monster.property.fire, monster.property.wind, true);
    }

    public void SetMonsterProperty(long earth, long water, long fire, long wind)
    {
        Show(earth, water, fire, wind, true);
    }

    private void Show(long earth, long water, long fire, long wind, bool showNone)
    {
        int index = 0;
        Show(ref index, propertyType.earth, earth);
        Show(ref index, propertyType.water, water);
        Show(ref index, propertyType.fire, fire);
        Show(ref index, propertyType.wind, wind);
        if (showNone && index == 0 && properties.Length > 0)
        {
            properties[0].SetActiveEx(true);
            properties[0].SetProperty(propertyType.None, 0);
            index = 1;
        }
        for (; index < properties.Length; index++)
        {
            properties[index].SetActiveEx(false);
        }
    }

    private void Show(ref int index, propertyType type, long value)
    {
        if (value > 0 && index < properties.Length)
        {
            properties[index].SetActiveEx(true);
            properties[index].SetProperty(type, value);
            index++;
        }
    }
}
