/*
 * Lets a caster choose a teammate or pet to heal with a skill. OnInit reads the
 * UIBuJiScreenParameter, subscribes to events and fills two reusable lists. teamInfos holds the
 * caster's own entry first, then non-partner teammates, and petInfos holds every pet of the
 * caster's Role. A row click broadcasts OnHuiXue, which checks MP and sends the heal request. The
 * heal response rebuilds both lists, a Role_RoleInfo request for the caster rebuilds the team
 * list, and OnClose removes those subscriptions.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIBuJiScreen : ScreenBase
{
    UIBuJiCtrl m_Ctrl;
    UIBuJiScreenParameter m_Param;

    /// <summary>
    /// Row data for the pet list; cell index maps directly into this list.
    /// </summary>
    List<SprotoType.PetInfo> petInfos = new List<SprotoType.PetInfo>();
    /// <summary>
    /// Row data for the role list; filled by InitScreen and refilled by TeamInfoResponse.
    /// </summary>
    List<SprotoType.TeamInfo> teamInfos = new List<SprotoType.TeamInfo>();
    public UIBuJiScreen(ScreenParameter parameter) : base("UIBuJi", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBuJiCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Sets twelve sprites by fixed index into huanPi.images, so the prefab's image order must
    /// match these indices; images 4 and 7 get the same sprite, as do 5 and 10.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_tanchuang"), "img_anse-TONGYONG");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "jinglingbugei");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "redline");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "blueline");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "jinglingbugei");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "redline");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newrole"), "yellowline");

    }
    protected override void OnInit()
    {
        base.OnInit();

        // Cast before InitScreen, which reads role from it; a parameter of another type leaves it
        // null.
        m_Param = param as UIBuJiScreenParameter;
        InitEvent();
        InitScreen();
    }


    void InitScreen()
    {
        // Cleared so the caster's entry is always added before any teammate.
        teamInfos.Clear();
        //第一个为自己
        foreach (var item in m_Param.role.teamInfos.Values)
        {
            if (item.roleAttr.rid == m_Param.role.roleAttr.rid)
            {
                teamInfos.Add(item);
            }
        }
        //第二个，第三个为别人出战角色
        foreach (var item in m_Param.role.teamInfos.Values)
        {
            // This skips partner entries and PARTNER roles. Contains keeps the caster from
            // being added a second time.
            if (!teamInfos.Contains(item) && item.partnerInfo == null && item.roleAttr.roleType != (long)RoleType.PARTNER)
            {
                teamInfos.Add(item);
            }
        }

        // Each role cell is driven by a UIBuJiRoleScreen and filled through OnUpdateRole.
        m_Ctrl.reuseRole.cellScreenBase = typeof(UIBuJiRoleScreen);
        m_Ctrl.reuseRole.onUpdateCell = OnUpdateRole;
        // With more than one team entry each entry gets a cell, otherwise one cell shows the
        // caster's Role; e.g. 3 entries give 3 cells, while 0 or 1 give 1.
        if (teamInfos.Count > 1)
        {
            m_Ctrl.reuseRole.cellCount = teamInfos.Count;
        }
        else
        {
            m_Ctrl.reuseRole.cellCount = 1;
        }

        // Pets come from the caster's Role in the dictionary's enumeration order.
        petInfos.AddRange(m_Param.role.petInfos.Values);
        m_Ctrl.reusePet.cellScreenBase = typeof(UIBuJiPetScreen);
        m_Ctrl.reusePet.onUpdateCell = OnUpdatePet;
        m_Ctrl.reusePet.cellCount = petInfos.Count;
    }

    void InitEvent()
    {
        // The three subscriptions after the close button are removed again in OnClose.
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnHuiXue.AddEventListener(OnHuiXue);
        EventManager.RegSprotoEvent<SprotoType.NewRole_HealBySkill.response>(OnHealBySkill);
        MessageRoute.Reg(typeof(SprotoType.Role_RoleInfo.request), TeamInfoResponse);
    }



    void OnUpdateRole(SubScreenBase subScreen, int index)
    {
        UIBuJiRoleScreen tmpScreen = subScreen as UIBuJiRoleScreen;
        // Must agree with the cellCount rule in InitScreen and TeamInfoResponse: with a single
        // cell, index 0 is drawn from m_Param.role rather than teamInfos.
        if (teamInfos.Count > 1)
        {
            tmpScreen.Updata(teamInfos[index]);
        }
        else
        {
            tmpScreen.Updata(m_Param.role);
        }
    }

    void OnUpdatePet(SubScreenBase subScreen, int index)
    {
        UIBuJiPetScreen tmpScreen = subScreen as UIBuJiPetScreen;
        // cellCount equals petInfos.Count, so index stays within the list.
        tmpScreen.Updata(petInfos[index]);
    }

    /// <summary>
    /// Role rows pass (rid, 0) and pet rows pass (0, petIndex); both are forwarded unchanged
    /// together with the skill and the caster's rid.
    /// </summary>
    void OnHuiXue(long rid, long petIndex)
    {
        // Compares the caster's current MP with the threshold from the parameter, e.g. 40 against
        // 50 shows the tip instead of sending.
        if (m_Param.role.roleAttr.mp >= m_Param.mp)
        {
            //发协议
            ClientSendProtocolMsg.SendHealBySkill(m_Param.skillId, m_Param.skillLevel, rid, petIndex, m_Param.role.roleAttr.rid);
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70579), true);
        }
    }

    /// <summary>
    /// Rebuilds both lists so every visible cell's Updata runs again against the current data.
    /// </summary>
    void OnHealBySkill(SprotoType.NewRole_HealBySkill.response response)
    {
        m_Ctrl.reuseRole.Rebuild(true);
        m_Ctrl.reusePet.Rebuild(true);
    }

    void TeamInfoResponse(MessageRouteArg arg)
    {
        // Requests for any rid other than the caster's are ignored.
        if (arg.rid != m_Param.role.roleAttr.rid) return;
        teamInfos.Clear();
        //第一个为自己
        foreach (var item in m_Param.role.teamInfos.Values)
        {
            if (item.roleAttr.rid == m_Param.role.roleAttr.rid)
            {
                teamInfos.Add(item);
            }
        }
        //第二个，第三个为别人出战角色
        foreach (var item in m_Param.role.teamInfos.Values)
        {
            if (!teamInfos.Contains(item) && item.partnerInfo == null && item.roleAttr.roleType != (long)RoleType.PARTNER)
            {
                teamInfos.Add(item);
            }
        }


        if (teamInfos.Count > 1)
        {
            m_Ctrl.reuseRole.cellCount = teamInfos.Count;
        }
        else
        {
            m_Ctrl.reuseRole.cellCount = 1;
        }

        // Only the role list is rebuilt; petInfos keeps what InitScreen filled.
        m_Ctrl.reuseRole.Rebuild(true);

    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the three handlers InitEvent added.
        EventManager.OnHuiXue.RemoveListener(OnHuiXue);
        EventManager.UnRegSprotoEvent<SprotoType.NewRole_HealBySkill.response>(OnHealBySkill);
        MessageRoute.UnReg(typeof(SprotoType.Role_RoleInfo.request), TeamInfoResponse);
    }

}
