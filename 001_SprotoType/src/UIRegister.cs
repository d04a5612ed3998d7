/*
 * Groups screen names by EUIType so a whole group can be closed through GameUIManager at once.
 */
using System.Collections.Generic;

public class UIRegister : SingletonTemplate<UIRegister>
{
    //保存各个service的对应界面
    public Dictionary<EUIType, List<string>> list = new Dictionary<EUIType, List<string>>();

    public void Register(EUIType type, string screenBase)
    {
        if (!list.ContainsKey(type))
        {
            list[type] = new List<string>();
        }

        // Each name is kept once per type.
        if (!list[type].Contains(screenBase))
        {
            list[type].Add(screenBase);
        }
    }

    public void UnRegister(EUIType type, string screenBase)
    {
        // An unknown type gets an empty list, so UnRegister never fails on a missing key.
        if (!list.ContainsKey(type))
        {
            list[type] = new List<string>();
        }

        if (list[type].Contains(screenBase))
        {
            list[type].Remove(screenBase);
        }
    }

    public void CloseUI(EUIType type)
    {
        if (list.ContainsKey(type))
        {
            // Names stay registered after closing; only UnRegister removes them.
            foreach (var item in list[type])
            {
                SingletonMono<GameUIManager>.Instance.CloseUI(item);
            }
        }
    }

    public void CloseUI(params  EUIType[] types)
    {
        foreach (var item in types)
        {
            this.CloseUI(item);
        }
    }
}
