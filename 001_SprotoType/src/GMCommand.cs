/*
 * Base class for GM commands. The constructor stores the name and fills attr with one UIDataNode
 * per parameter declared by the class's GMCommandParamAttribute. Each parameter's starting value
 * comes from GMLocalStore under the command name. The constructor also registers a handler for the
 * GM command response. Subclasses override RequestProtocol to send the request. OnGMResponse calls
 * ReceiveProtocol before logging whether the response reported success.
 */
using System.Collections.Generic;
using System.Reflection;

public class GMCommand
{
    public string name;
    public List<UIDataNode> attr = new List<UIDataNode>();

    public GMCommand(string n)
    {
        name = n;
        // The name must be set first because GetAttribute uses it as the store key. GetType here
        // reports the derived class, so the subclass's attribute is read even though this runs in
        // the base constructor.
        GetAttribute();
        EventManager.RegSprotoEvent<SprotoType.Other_GmCommand.response>(OnGMResponse);
    }
    private void OnGMResponse(SprotoType.Other_GmCommand.response resp)
    {
        ReceiveProtocol();
        if (resp.isOK)
        {
            UnityEngine.Debug.LogError("Gm命令发送成功！");
        }
        else
        {
            UnityEngine.Debug.LogError("Gm命令错误！");
        }
    }
    protected void GetAttribute()
    {
        object[] attrs = GetType().GetCustomAttributes(typeof(GMCommandParamAttribute), true);
        if (attrs != null && attrs.Length > 0)
        {
            GMCommandParamAttribute commandParam = attrs[0] as GMCommandParamAttribute;
            string[] props = SingletonTemplate<GMLocalStore>.Instance.LoadData(name);
            for (int i = 0; i < commandParam.commadAttributeSets.Count; i++)
            {
                // Saved values are matched to parameters by position. For example, two declared
                // parameters and a saved "5" give "5" and "0".
                if (i < props.Length)
                {
                    attr.Add(new UIDataNode(commandParam.commadAttributeSets[i].name, commandParam.commadAttributeSets[i].type, props[i]));
                }
                else
                {
                    attr.Add(new UIDataNode(commandParam.commadAttributeSets[i].name, commandParam.commadAttributeSets[i].type, "0"));
                }
            }
        }
    }
    public virtual void RequestProtocol(List<object> _params)
    {

    }
    public virtual void ReceiveProtocol()
    {

    }
}
