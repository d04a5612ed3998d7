/*
 * Read-only bundle of a camera module, a UI role event and a Role, set once in the constructor.
 */
using UnityEngine;

public class UIRoleResult
{
    public UIRoleCameraModule m_Module { get; private set; }
        
    public UIRoleNormalEvent m_UIRole { get; private set; }
    
    public Role m_Role { get; private set; }

    public UIRoleResult(UIRoleCameraModule m, UIRoleNormalEvent ui, Role r)
    {
        m_Module = m;
        this.m_UIRole = ui;
        this.m_Role = r;
    }
}
