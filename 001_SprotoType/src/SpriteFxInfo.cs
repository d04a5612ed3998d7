/*
 * Defines the data saved for sprite effects. A SpriteFxJsonInfo holds one UnitRoleFxInfo per rid,
 * and each lists units naming a renderer slot, an effect type stored as int, and that effect's
 * parameter values. SpriteFxInfo wraps one effect component so its public float fields can be read
 * or written by name.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[System.Serializable]
public class UnitFxInfo
{
    /// <summary>
    /// 1 is the role renderer, 2 the back and 3 the front, as SpriteFxHelper reads it.
    /// </summary>
    public int index;
    public int fxType;
    /// <summary>
    /// Values sit in the order of SpriteFxRegister's list for this fxType.
    /// </summary>
    public List<float> param;
}

[System.Serializable]
public class UnitRoleFxInfo
{
    public long rid;
    public List<UnitFxInfo> unitList;

}

[System.Serializable]
public class SpriteFxJsonInfo
{
    public long fxId;
    public bool isRidePet;
    public bool isRoleMaskSame;
    public string tag;

    public List<UnitRoleFxInfo> unitRoleFxInfos = new List<UnitRoleFxInfo>();

    /// <summary>
    /// Removes only the first entry with this rid; nothing happens if there is none.
    /// </summary>
    public void DelElement(long rid)
    {
        var info = FindElement(rid);
        if (info != null)
        {
            unitRoleFxInfos.Remove(info);
        }
    }

    /// <summary>
    /// Returns the first entry with a matching rid, or null when none exists.
    /// </summary>
    public UnitRoleFxInfo FindElement(long rid)
    {
        return unitRoleFxInfos.Find(fxInfo =>
        {
            if (fxInfo.rid == rid) return true;
            return false;
        });
    }

    public bool IsContains(long rid)
    {
        return unitRoleFxInfos.Find(fxInfo =>
        {
            if (fxInfo.rid == rid) return true;
            return false;
        }) != null;
    }

}
public class SpriteFxInfo
{
    private System.Type fxClass;
    private object fxComponent;
    public SpriteFxInfo(object fx)
    {
        fxComponent = fx;
        fxClass = fx.GetType();
    }
    

    /// <summary>
    /// GetField finds only public fields, so a missing or non-public field name yields null and a
    /// NullReferenceException.
    /// </summary>
    public void SetFieldInfo(string name, float v)
    {
        fxClass.GetField(name).SetValue(fxComponent, v);
    }
    public float GetFieldValue(string name)
    {
        // The unboxing cast succeeds only if the field is actually declared as float.
        return  (float)fxClass.GetField(name).GetValue(fxComponent);
    }
}
