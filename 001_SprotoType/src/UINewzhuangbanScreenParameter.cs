/*
 * Passes a Role, set once in the constructor, to the screen.
 */
using UnityEngine;
using SprotoType;


public class UINewzhuangbanScreenParameter : ScreenParameter
{
    public Role role;
    public UINewzhuangbanScreenParameter(Role _role)
    {
        this.role = _role;
    }
}
