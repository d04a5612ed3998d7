/*
 * Keeps HUD groups by name and runs their per-frame updates from Unity's Update. Create calls look
 * up the group by its EHUDGroup name and register it on first use. Init finds the canvas and the
 * HUD root that HUDEntity parents its objects under, so it must run before any HUD is created.
 * UnInit clears every group.
 */
using System.Collections.Generic;
using UnityEngine;

public class HUDManager : SingletonMono<HUDManager>
{
    Dictionary<string, HUDGroup> groups = new Dictionary<string, HUDGroup>();

    public Canvas canvas { get; private set; }
    public Transform hudRoot { get; private set; }

    public override void Init()
    {
        base.Init();
        canvas = GetComponentInChildren<Canvas>();
        // The first child is taken as the root for HUD-type objects.
        hudRoot = transform.GetChild(0);
    }

    public override void UnInit()
    {
        base.UnInit();
        foreach(var group in groups.Values)
        {
            group.Clear();
        }
        groups.Clear();
    }

    HUDGroup RegisterHUDGroup(EHUDGroup name)
    {
        return RegisterHUDGroup(name.ToString());
    }
    HUDGroup RegisterHUDGroup(string name)
    {
        HUDGroup group = new HUDGroup();
        group.name = name;
        // Dictionary.Add throws on a duplicate name, which is why the CreateHUD methods check
        // ContainsKey first.
        groups.Add(name,group);
        return group;
    }

    void UnRegisterHUDGroup(EHUDGroup name)
    {
        UnRegisterHUDGroup(name.ToString());
    }

    void UnRegisterHUDGroup(string name)
    {
        HUDGroup group = null;
        if(groups.TryGetValue(name, out group))
        {
            group.Clear();
            groups.Remove(name);
        }
    }

    public void CreateHUD(EHUDGroup name,string perfabName, HUDParameter parameter, Transform bindObj, Vector3 screenPos)
    {
        if (groups.ContainsKey(name.ToString()))
        {
            groups[name.ToString()].CreateHUD(perfabName, parameter, bindObj, screenPos);
        }
        else
        {
            RegisterHUDGroup(name).CreateHUD(perfabName, parameter, bindObj, screenPos);
        }
    }

    public void CreateHUD(EHUDGroup name, HUDParameter parameter, Transform bindObj, Vector3 screenPos)
    {
        if (groups.ContainsKey(name.ToString()))
        {
            groups[name.ToString()].CreateHUD(parameter, bindObj, screenPos);
        }
        else
        {
            RegisterHUDGroup(name).CreateHUD(parameter, bindObj, screenPos);
        }
    }

    /// <summary>
    /// Uses the group overload without a prefab name, so HUD must be constructible from
    /// HUDParameter alone; returns null if creation fails.
    /// </summary>
    public HUD CreateHUD<HUD>(EHUDGroup name, HUDParameter parameter, Transform bindObj, Vector3 screenPo) where HUD : HUDEntity
    {
        if (groups.ContainsKey(name.ToString()))
        {
            return groups[name.ToString()].CreateHUD<HUD>(parameter, bindObj, screenPo);
        }
        else
        {
            return RegisterHUDGroup(name).CreateHUD<HUD>(parameter, bindObj, screenPo);
        }
    }

    public bool DelHUD(EHUDGroup name, HUDEntity entity)
    {
        // Returns true whenever the group exists, whether or not the entity was in it.
        if (groups.ContainsKey(name.ToString()))
        {
            groups[name.ToString()].DelHUD(entity);
            return true;
        }
        return false;
    }

    /// <summary>
    /// parameter defaults to null and pos to Vector3.zero, which binds the entity with no offset.
    /// </summary>
    public HUD CreateRoleHUD<HUD>(Transform bindObj,HUDParameter parameter = null,Vector3 pos = default(Vector3)) where HUD:HUDEntity
    {
        return CreateHUD<HUD>(EHUDGroup.RoleHUD,parameter, bindObj, pos);
    }

    public void DelRoleHUD(HUDEntity entity)
    {
        DelHUD(EHUDGroup.RoleHUD, entity);
    }

    void Update()
    {
        foreach (var group in groups.Values)
        {
            group.UpdateEntity();
        }
    }
}
