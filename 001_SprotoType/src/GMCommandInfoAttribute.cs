/*
 * Class attribute that holds a menu path. RegsiterGMCommand creates the command type through its
 * parameterless constructor and hands the instance, with that path, to GMUIRegsiter.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public sealed class GMCommandInfoAttribute : System.Attribute
{
    private string path;
    public GMCommandInfoAttribute(string _path)
    {
        path = _path;
    }

    public void RegsiterGMCommand(Type type)
    {
        GMCommand command = Activator.CreateInstance(type) as GMCommand;
        // The as-cast gives null when the type is not a GMCommand.
        if (command == null)
        {
            Debug.LogError("注册GM命令失败！");
            return;
        }
        SingletonTemplate<GMUIRegsiter>.Instance.RegsiterGMCommand(path, command);
    }
}
