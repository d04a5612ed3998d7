/*
 * Attaches, configures and removes sprite effect components on sprite renderers. FxDic maps each
 * effect type to its component class. The add methods look up that class, add the component only
 * if it is absent and, when given a UnitFxInfo, copy its param values in through SpriteFxRegister.
 * Role-level overloads fan out to the ride role, back and front renderers, and the index 1, 2 or 3
 * in saved data picks one of those renderers. The fx-id overloads load a JSON text asset, pick the
 * entry matching the role's image, and apply each unit through LoadSpriteFx, which clears every
 * effect on a renderer before adding the new one. Deleting also resets the renderer's shared
 * material to the "Sprites/Default" shader.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpriteFxHelper : SingletonTemplate<SpriteFxHelper>
{
    /// <summary>
    /// Only types listed here can be added, removed or detected; the add and delete methods
    /// silently ignore other types. SpriteFxRegister indexes both this map and its own SpriteFxList
    /// by the same key, so a new type needs an entry in both.
    /// </summary>
    public static Dictionary<SpriteFXType, System.Type> FxDic = new Dictionary<SpriteFXType, Type>()
    {
        { SpriteFXType.Lightning, typeof(_2dxFX_Lightning) },
        { SpriteFXType.LightningBolt, typeof(_2dxFX_LightningBolt) },
        { SpriteFXType.Ice, typeof(_2dxFX_Ice) },
        { SpriteFXType.IcedFx, typeof(_2dxFX_IcedFX) },
        { SpriteFXType.GoldFx, typeof(_2dxFX_GoldFX) },
        { SpriteFXType.Fire, typeof(_2dxFX_Fire) },
        { SpriteFXType.FireAdd, typeof(_2dxFX_FireAdditive) },
        { SpriteFXType.NewTeleportation, typeof(_2dxFX_NewTeleportation) },
        { SpriteFXType.Compression, typeof(_2dxFX_CompressionFX) },
        { SpriteFXType.Destroyed, typeof(_2dxFX_DestroyedFX) },
        { SpriteFXType.GoldenFX, typeof(_2dxFX_GoldenFX) },
        { SpriteFXType.Pixel, typeof(_2dxFX_Pixel) },
        { SpriteFXType.Waterfall, typeof(_2dxFX_Waterfall) },
        { SpriteFXType.PlasmaRainbowColor, typeof(_2dxFX_PlasmaRainbow_Color) },
        { SpriteFXType.PlasmaRainbow, typeof(_2dxFX_PlasmaRainbow) },
        { SpriteFXType.PlasmaShield, typeof(_2dxFX_PlasmaShield) },
        { SpriteFXType.ShinyReflect, typeof(_2dxFX_Shiny_Reflect) },
    };

    /// <summary>
    /// Adds nothing if a component of that class is already there, so repeated calls leave one
    /// component with its existing values untouched.
    /// </summary>
    public void AddSpriteFx(SpriteRenderer spriteRenderer, SpriteFXType fXType)
    {
        if(!FxDic.ContainsKey(fXType)) return;
        if (spriteRenderer.GetComponent(FxDic[fXType]) == null)
        {
            spriteRenderer.gameObject.AddComponent(FxDic[fXType]);
        }
    }
    /// <summary>
    /// Reuses an existing component or adds one, then always overwrites its fields from
    /// unitFxInfo.param in SpriteFxRegister list order. For that reason param needs at least as
    /// many values as the list for that type has entries.
    /// </summary>
    public void AddSpriteFx(SpriteRenderer spriteRenderer, SpriteFXType fXType, UnitFxInfo unitFxInfo)
    {
        if(!FxDic.ContainsKey(fXType)) return;
        var component = spriteRenderer.GetComponent(FxDic[fXType]);
        if (component == null)
        {
            component = spriteRenderer.gameObject.AddComponent(FxDic[fXType]);
        }
        SpriteFxRegister.SetFieldValues(fXType, component, unitFxInfo.param);
        
    }

    /// <summary>
    /// Applies the same effect type to all three ride renderers.
    /// </summary>
    public void AddSpriteFx(RoleNormalEvent roleNormalEvent, SpriteFXType fXType)
    {
        AddSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, fXType);
        AddSpriteFx(roleNormalEvent.m_RideBackSpriteRender, fXType);
        AddSpriteFx(roleNormalEvent.m_RideFrontSpriteRender, fXType);
    }

    /// <summary>
    /// Returns false when the asset or the role is missing, or when the JSON has no entry for the
    /// chosen id. With ridePetImage 0 the lookup uses imageId: for imageId 5, the entry whose rid
    /// is 5 is applied. With ridePetImage 7, the entry whose rid is 7 is applied instead.
    /// </summary>
    public bool AddSpriteFx(RoleNormalEvent roleNormalEvent, int fxId)
    {
        var textAsset = SingletonTemplate<AssetsBundleManager>.Instance.LoadCharFx(fxId);
        if(textAsset == null || roleNormalEvent == null) return false;
        var jsonInfo = JsonUtility.FromJson<SpriteFxJsonInfo>( textAsset.text);
        // The entry key depends on whether the role rides a pet, so the same file can hold
        // separate settings for the role alone and for each mount.
        if (roleNormalEvent.m_Role.roleAttr.ridePetImage == 0)
        {
            if(!jsonInfo.IsContains(roleNormalEvent.m_Role.roleAttr.imageId)) return false;
            foreach (var unitFxInfo in jsonInfo.FindElement(roleNormalEvent.m_Role.roleAttr.imageId).unitList)
            {
                LoadSpriteFx(roleNormalEvent, unitFxInfo);
            }
            return true;
        }
        else if(roleNormalEvent.m_Role.roleAttr.ridePetImage != 0)
        {
            if(!jsonInfo.IsContains(roleNormalEvent.m_Role.roleAttr.ridePetImage)) return false;
            foreach (var unitFxInfo in jsonInfo.FindElement(roleNormalEvent.m_Role.roleAttr.ridePetImage).unitList)
            {
                LoadSpriteFx(roleNormalEvent, unitFxInfo);
            }
            return true;
        }

        return false;
    }
    /// <summary>
    /// Follows the RoleNormalEvent overload, except that with no ride pet it looks up the entry by
    /// roleAttr.rid rather than imageId.
    /// </summary>
    public bool AddSpriteFx(RoleBattleEvent roleNormalEvent, int fxId)
    {
        var textAsset = SingletonTemplate<AssetsBundleManager>.Instance.LoadCharFx(fxId);
        if(textAsset == null) return false;
        var jsonInfo = JsonUtility.FromJson<SpriteFxJsonInfo>( textAsset.text);
        if (roleNormalEvent.m_Role.roleAttr.ridePetImage == 0)
        {
            if(!jsonInfo.IsContains(roleNormalEvent.m_Role.roleAttr.rid)) return false;
            foreach (var unitFxInfo in jsonInfo.FindElement(roleNormalEvent.m_Role.roleAttr.rid).unitList)
            {
                LoadSpriteFx(roleNormalEvent, unitFxInfo);
            }
            return true;
        }
        else if(roleNormalEvent.m_Role.roleAttr.ridePetImage != 0)
        {
            if(!jsonInfo.IsContains(roleNormalEvent.m_Role.roleAttr.ridePetImage)) return false;
            foreach (var unitFxInfo in jsonInfo.FindElement(roleNormalEvent.m_Role.roleAttr.ridePetImage).unitList)
            {
                LoadSpriteFx(roleNormalEvent, unitFxInfo);
            }
            return true;
        }

        return false;
    }
    
    /// <summary>
    /// Chooses the renderer by index (1 role, 2 back, 3 front) and skips other indexes. Unlike
    /// LoadSpriteFx, it neither clears existing effects nor applies param values, so components
    /// keep their current field values.
    /// </summary>
    public void AddSpriteFx(RoleNormalEvent roleNormalEvent, UnitRoleFxInfo unitRoleFxInfo)
    {
        foreach (var unitFxInfo in unitRoleFxInfo.unitList)
        {
            if (unitFxInfo.index == 1)
            {
                AddSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, (SpriteFXType)unitFxInfo.fxType);
            }
            else if (unitFxInfo.index == 2)
            {
                AddSpriteFx(roleNormalEvent.m_RideBackSpriteRender, (SpriteFXType)unitFxInfo.fxType);
            }
            else if (unitFxInfo.index == 3)
            {
                AddSpriteFx(roleNormalEvent.m_RideFrontSpriteRender, (SpriteFXType)unitFxInfo.fxType);
            }
        }
    }

    /// <summary>
    /// The UI-role counterpart of the RoleNormalEvent overload, covering the same three renderers.
    /// </summary>
    public void AddSpriteFx(UIRoleNormalEvent roleNormalEvent, SpriteFXType fXType)
    {
        AddSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, fXType);
        AddSpriteFx(roleNormalEvent.m_RideBackSpriteRender, fXType);
        AddSpriteFx(roleNormalEvent.m_RideFrontSpriteRender, fXType);
    }
    /// <summary>
    /// The battle variant touches only the role and back renderers; the front renderer is left
    /// unchanged.
    /// </summary>
    public void AddSpriteFx(RoleBattleEvent roleNormalEvent, SpriteFXType fXType)
    {
        AddSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, fXType);
        AddSpriteFx(roleNormalEvent.m_RideBackSpriteRender, fXType);
    }

    /// <summary>
    /// Removes this one type from all three renderers, and each removal also resets that renderer's
    /// shader.
    /// </summary>
    public void DelSpriteFx(RoleNormalEvent roleNormalEvent, SpriteFXType fXType)
    {
        DelSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, fXType);
        DelSpriteFx(roleNormalEvent.m_RideBackSpriteRender, fXType);
        DelSpriteFx(roleNormalEvent.m_RideFrontSpriteRender, fXType);
    }
    
    public void DelSpriteFx(UIRoleNormalEvent roleNormalEvent, SpriteFXType fXType)
    {
        DelSpriteFx(roleNormalEvent.m_RideFrontSpriteRender, fXType);
        DelSpriteFx(roleNormalEvent.m_RideRoleSpriteRender, fXType);
        DelSpriteFx(roleNormalEvent.m_RideBackSpriteRender, fXType);
    }

    /// <summary>
    /// Strips every registered effect from all three renderers of the UI role.
    /// </summary>
    public void DelAnySpriteFx(UIRoleNormalEvent roleNormalEvent)
    {
        DelAnySpriteFx(roleNormalEvent.m_RideFrontSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideRoleSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideBackSpriteRender);
    }

    public void DelAnySpriteFx(RoleNormalEvent roleNormalEvent)
    {
        DelAnySpriteFx(roleNormalEvent.m_RideFrontSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideRoleSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideBackSpriteRender);
    }
    public void DelAnySpriteFx(RoleBattleEvent roleNormalEvent)
    {
        DelAnySpriteFx(roleNormalEvent.m_RideFrontSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideRoleSpriteRender);
        DelAnySpriteFx(roleNormalEvent.m_RideBackSpriteRender);
    }

    /// <summary>
    /// Tries every registered type. Each DelSpriteFx call resets the shader, so the renderer ends
    /// on "Sprites/Default" even when no effect was present.
    /// </summary>
    public void DelAnySpriteFx(SpriteRenderer spriteRenderer)
    {
        foreach (var keyValuePair in FxDic)
        {
            DelSpriteFx(spriteRenderer, keyValuePair.Key);
        }
    }

    /// <summary>
    /// Returns the first type, in dictionary enumeration order, whose component is present, or None
    /// when none is. If one renderer carries several effects, only one of them is reported.
    /// </summary>
    public static SpriteFXType FindSpriteFxType(SpriteRenderer spriteRenderer)
    {
        foreach (var keyValuePair in FxDic)
        {
            if (spriteRenderer.GetComponent(keyValuePair.Value) != null)
            {
                return keyValuePair.Key;
            }
        }

        return SpriteFXType.None;
    }

    /// <summary>
    /// Returns early, without touching the shader, for a type missing from FxDic.
    /// </summary>
    public void DelSpriteFx(SpriteRenderer spriteRenderer, SpriteFXType fXType)
    {
        if(!FxDic.ContainsKey(fXType)) return;
        var component = spriteRenderer.GetComponent(FxDic[fXType]);
        if (component != null)
        {
            // Removes the component at once rather than at the end of the frame. LoadSpriteFx
            // calls AddSpriteFx straight after, and the GetComponent check there must not find the
            // old component still in place.
            GameObject.DestroyImmediate(component);
        }
        var shaderPath = "Sprites/Default";
        // Runs even when no component was found. Because it changes sharedMaterial, every renderer
        // that uses the same material also switches shader.
        spriteRenderer.sharedMaterial.shader = Shader.Find(shaderPath);
    }

    /// <summary>
    /// The index picks the renderer, and all effects on that renderer are cleared first, so each
    /// renderer ends with at most one effect. If two units share an index, the later one wins; an
    /// index other than 1–3 does nothing.
    /// </summary>
    public void LoadSpriteFx(RoleNormalEvent uIRoleNormal, UnitFxInfo unitFxInfo)
    {
        if (unitFxInfo.index == 1)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 2)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 3)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
    }
    
    /// <summary>
    /// The battle counterpart of the method above, with the same clear-then-add order on the same
    /// three renderers.
    /// </summary>
    public void LoadSpriteFx(RoleBattleEvent uIRoleNormal, UnitFxInfo unitFxInfo)
    {
        if (unitFxInfo.index == 1)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideRoleSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideRoleSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 2)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideBackSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideBackSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
        else if (unitFxInfo.index == 3)
        {
            Instance.DelAnySpriteFx(uIRoleNormal.m_RideFrontSpriteRender);
            Instance.AddSpriteFx(uIRoleNormal.m_RideFrontSpriteRender, (SpriteFXType)unitFxInfo.fxType, unitFxInfo);
        }
    }
}
