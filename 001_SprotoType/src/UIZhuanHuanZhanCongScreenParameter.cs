/*
 * Carries a role, the current settings dictionary keyed by long with
 * RoleAttr.autoChangeFightPetSetInfo values, and a callback. The callback's dictionary values use
 * the request type instead, so callers must convert entries before invoking it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sproto;
using SprotoType;
using UnityEngine.Events;
using UnityEngine.UI;
public class UIZhuanHuanZhanCongScreenParameter : ScreenParameter
{

    public Role role;
    public Dictionary<long,RoleAttr.autoChangeFightPetSetInfo> autoChangeFightPetSet;
    public Action<Dictionary<long,WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo>> action;
    public UIZhuanHuanZhanCongScreenParameter(Role _role, Dictionary<long,RoleAttr.autoChangeFightPetSetInfo> autoChangeFightPetSet,Action<Dictionary<long,WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo>> action)
    {
        role = _role;
        this.autoChangeFightPetSet = autoChangeFightPetSet;
        this.action = action;
       
    }
}
