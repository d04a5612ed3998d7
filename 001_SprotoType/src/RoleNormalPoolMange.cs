/*
 * Singleton whose Init and UnInit only call the base versions; it holds no pool state of its own.
 */
using UnityEngine;

/// <summary>
/// 角色对象池管理类
/// </summary>
public class RoleNormalPoolMange : SingletonTemplate<RoleNormalPoolMange>
{
    public override void Init()
    {
        base.Init();
    }

    public override void UnInit()
    {
        base.UnInit();
    }

}
