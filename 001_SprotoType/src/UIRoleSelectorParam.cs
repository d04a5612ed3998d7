/*
 * Carries the role list for the role selector screen; it stores the reference without copying it.
 */
using System.Collections.Generic;

public class UIRoleSelectorParam:ScreenParameter
{
    public List<RoleDetailInfo> roleList;
    public UIRoleSelectorParam(List<RoleDetailInfo> list)
    {
        roleList = list;
    }

}
