/*
 * Carries a create flag and a string callback into the badge screen.
 */
using System;

public class UIFamlyBadgeScreenParameter : ScreenParameter
{
    public bool create;
    public Action<string> action;

    public UIFamlyBadgeScreenParameter(bool create, Action<string> action)
    {
        this.create = create;
        this.action = action;
    }
}
