/*
 * Builds the GM menu. First it adds the fixed paths as menu nodes through GMData. Then it scans
 * the calling assembly for direct subclasses of GMCommand and lets each class's
 * GMCommandInfoAttribute create an instance. That instance is added under the attribute's path,
 * which GMData creates if missing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class GMUIRegsiter : SingletonTemplate<GMUIRegsiter>
{
    private Dictionary<string, GMUIBase> uiList = new Dictionary<string, GMUIBase>();


    public void RegsiterMenu(string name)
    {
        SingletonTemplate<GMData>.Instance.AppendNode(SingletonTemplate<GMData>.Instance.root, name);
    }

    public bool RegsiterGMCommand(string name, GMCommand command)
    {
        return SingletonTemplate<GMData>.Instance.AddGMCommand(name, command);
    }

    public void RegiterAllMenu()
    {
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("人物/等级");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("人物/属性");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("用户/设置货币");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("道具/道具属性");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("宠物/获取宠物");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("新手引导/完成引导");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("新手引导/完成所有引导");
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterMenu("新手引导/撤销引导");
        // Runs after the fixed menus, so the command nodes are added after the fixed menu entries.
        RegsiterGMCommandByAttribute();
    }

    private void LoadGMCommand(Type type)
    {
        object[] attrs = type.GetCustomAttributes(typeof(GMCommandInfoAttribute), true);
        if (attrs != null && attrs.Length > 0)
        {
            foreach (var atr in attrs)
            {
                (atr as GMCommandInfoAttribute).RegsiterGMCommand(type);
            }
        }
    }

    private void RegsiterGMCommandByAttribute()
    {
        // GetCallingAssembly gives the assembly of the method that called this one, and only its
        // types are scanned.
        Assembly ass = Assembly.GetCallingAssembly();
        Type[] types = ass.GetTypes();
        foreach (Type type in types)
        {
            // Only direct subclasses match exactly. A class deriving from another GMCommand
            // subclass is not registered.
            if (type.BaseType == typeof(GMCommand))
            {
                LoadGMCommand(type);
            }
        }
    }
}
