/*
 * Role name HUD loaded from the HUDRoleName prefab and placed as a UI-type entity under the
 * canvas; its overrides only defer to the base.
 */
using UnityEngine;

public class HUDRoleName : HUDEntity
{

    public HUDRoleName(HUDParameter parameter) : base(HUDConst.HUDRoleName, parameter)
    {
        _type = HUDType.UI;
    }

    protected override void OnBind(Transform bindObj)
    {
        base.OnBind(bindObj);
    }

    protected override void OnUpdate(Transform bindObj)
    {
        base.OnUpdate(bindObj);
    }
}
