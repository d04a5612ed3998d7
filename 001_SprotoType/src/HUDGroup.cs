/*
 * Owns a named list of HUD entities. The CreateHUD overloads build, initialise and bind an entity
 * and add it to the list. DelHUD closes and removes one entity, UpdateEntity drives them each
 * frame, and Clear closes them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class HUDGroup
{
    public string name;
    List<HUDEntity> entities = new List<HUDEntity>();

    public HUDEntity CreateHUD(string perfabName, HUDParameter parameter, Transform transform, Vector3 screenPos)
    {
        HUDEntity hudEntity = new HUDEntity(perfabName, parameter);
        hudEntity.Init();
        hudEntity.BindGameObject(transform, screenPos);
        entities.Add(hudEntity);
        return hudEntity;
    }

    public HUDEntity CreateHUD(HUDParameter parameter, Transform transform, Vector3 screenPos)
    {
        HUDEntity hudEntity = new HUDEntity("", parameter);
        hudEntity.Init();
        hudEntity.BindGameObject(transform, screenPos);
        entities.Add(hudEntity);
        return hudEntity;
    }

    /// <summary>
    /// HUD must have a public constructor taking (string, HUDParameter). Any exception there, in
    /// Init or in binding is logged, and null is returned.
    /// </summary>
    public HUD CreateHUD<HUD>(string perfabName, HUDParameter parameter, Transform transform, Vector3 screenPos) where HUD : HUDEntity
    {
        try
        {
            HUD hud = System.Activator.CreateInstance(typeof(HUD), perfabName, parameter) as HUD;
            hud.Init();
            hud.BindGameObject(transform, screenPos);
            entities.Add(hud);
            return hud;
        }
        catch (System.Exception)
        {
            Debug.LogError("CreateHUD 构造函数参数错误 !");
            return default(HUD);
        }
    }

    /// <summary>
    /// Needs a public constructor taking only HUDParameter; HUDNpcTalkEntity and HUDRoleName are
    /// built this way.
    /// </summary>
    public HUD CreateHUD<HUD>(HUDParameter parameter, Transform transform, Vector3 screenPos) where HUD : HUDEntity
    {
        try
        {
            HUD hud = System.Activator.CreateInstance(typeof(HUD), parameter) as HUD;
            hud.Init();
            hud.BindGameObject(transform, screenPos);
            entities.Add(hud);
            return hud;
        }
        catch (System.Exception)
        {
            Debug.LogError( string.Format("{0}构造函数参数错误 !",typeof(HUD)));
            return default(HUD);
        }
    }

    /// <summary>
    /// 删除组里面对应的HUD
    /// </summary>
    /// <param name="hUDEntity"></param>
    public void DelHUD(HUDEntity hUDEntity)
    {
        if(hUDEntity != null)
        {
            hUDEntity.Close();
            entities.Remove(hUDEntity);
        }
    }

    public void DelHUD(HUDObject hUDObject)
    {
        DelHUD(hUDObject.entity);
    }

    public void UpdateEntity()
    {
        foreach (var entity in entities)
        {
            // An entity whose instance was destroyed is closed and removed. The loop breaks at
            // once because changing the list ends the foreach. So at most one entity is removed
            // per call, and the entities after it skip Update on that pass.
            if(entity.IsMissHudObj())
            {
                entity.Close();
                entities.Remove(entity);
                break;
            }
            entity.Update();
        }
    }

    public void Clear()
    {
        foreach(var entity in entities)
        {
            entity.Close();
        }
        // The list is emptied only after every entity has been closed.
        entities.Clear();
    }
}
