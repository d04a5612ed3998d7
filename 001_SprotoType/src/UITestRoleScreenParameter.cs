/*
 * Screen parameter that stores the UIRoleNormalEvent passed to its constructor.
 */
using UnityEngine;

public class UITestRoleScreenParameter : ScreenParameter
{
    //ui对象
    public UIRoleNormalEvent uIRole;
    public UITestRoleScreenParameter(UIRoleNormalEvent uIRole)
    {
        this.uIRole = uIRole;
    }
}
