/*
 * Declares the widgets of the skill-switch popup and the parameter object that opens it. The
 * parameter carries the role's skills, its type, the world position for the popup root, the target
 * rid and a callback that runs when the popup closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using SprotoType;

public class UISwitchSelectSkillCtrl : UICtrlBase
{
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public Transform root;
    //0.背景 1-3描边 4.线 5.底 
    public UIImgHuanPi huanPi;
}

public class UISwitchSelectSkillScreenParam : ScreenParameter
{
    public List<SkillInfo> skills;
    public RoleType roleType;
    public Vector3 pos;
    public long rid;
    public System.Action onConfirm;

    public UISwitchSelectSkillScreenParam(List<SkillInfo> _skills, RoleType _roleType, Vector3 _pos, long _rid, System.Action _onConfirm)
    {
        skills = _skills;
        roleType = _roleType;
        pos = _pos;
        rid = _rid;
        onConfirm = _onConfirm;
    }
}
