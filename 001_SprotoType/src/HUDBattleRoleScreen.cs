/*
 * Drives one battle role's overhead HUD from the RoleBattleEvent held in its parameter object. The
 * caller builds the screen with a HUDBattleRoleCtrl and a HUDBattleRoleScreenParam, then calls
 * InitScreen once to set the name, bar colour and bar sizes. After that, UpdateScreen refreshes
 * HP, MP and mount HP, and the Set methods toggle tips, funnel, name, selection and base info.
 * UpDataRoleBattleEvent swaps the event that all other methods read.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

/// <summary>
/// Carries the battle event of the role this HUD belongs to; the screen reads the role, its
/// attributes and its battle position from it.
/// </summary>
public class HUDBattleRoleScreenParam : ScreenParameter
{
    public RoleBattleEvent battleEvent;

    public HUDBattleRoleScreenParam(RoleBattleEvent roleBattle)
    {
        battleEvent = roleBattle;
    }
}
public class HUDBattleRoleScreen : SubScreenBase
{
    private HUDBattleRoleCtrl m_Ctrl;
    private HUDBattleRoleScreenParam m_Param;

    public HUDBattleRoleScreen(UISubCtrlBase _ctrl,ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as HUDBattleRoleCtrl;
        m_Param = param as HUDBattleRoleScreenParam;
  
    }
    protected override void OnInit()
    {
        base.OnInit();
    }

    /// <summary>
    /// Loads frame sprites from the uispr_battlehome atlas bundle: images 0 and 1 get
    /// img_zhandou_kuang2, image 2 gets img_zhandou_kuang.
    /// </summary>
    void setPic()
    {
        string abName = SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome");

        m_Ctrl.m_uiSpList[0].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(abName, "img_zhandou_kuang2");
        m_Ctrl.m_uiSpList[1].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(abName, "img_zhandou_kuang2");
        m_Ctrl.m_uiSpList[2].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(abName, "img_zhandou_kuang");
    }

    /// <summary>
    /// 更新战斗事件
    /// </summary>
    /// <param name="roleBattle"></param>
    public void UpDataRoleBattleEvent(RoleBattleEvent roleBattle)
    {
        setPic();
        // Only the stored event changes here; the bars and name are not redrawn until UpdateScreen
        // or InitScreen runs.
        m_Param.battleEvent = roleBattle;
    }

    public void InitScreen()
    {
        setPic();
        // Tips, funnel and selection start hidden. SetBaseInfo(true) decides name, MP, HP and
        // mount visibility before the name text is filled.
        m_Ctrl.goCmdTips.SetActive(false);
        m_Ctrl.goFunnel.SetActive(false);
        m_Ctrl.goSelectObj.SetActive(false);
        SetBaseInfo(true);

        // The name source depends on roleType. ROLE and PET use the attribute name. MONSTER uses
        // it unless it is empty, then falls back to the pet name of its monster config. PARTNER
        // uses the localised partner config name, and PARTNER_PET uses the pet name of its monster
        // config.
        if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.ROLE)
        {
            m_Ctrl.m_name.text = m_Param.battleEvent.m_Role.roleAttr.name;
        }
        else if(m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.MONSTER)
        {
            if (string.IsNullOrEmpty(m_Param.battleEvent.m_Role.roleAttr.name))
            {
                Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.battleEvent.m_Role.roleAttr.sroleId);
                m_Ctrl.m_name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
            }
            else
            {
                m_Ctrl.m_name.text = m_Param.battleEvent.m_Role.roleAttr.name;
            }
        }
        else if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.PET)
        {
            m_Ctrl.m_name.text = m_Param.battleEvent.m_Role.roleAttr.name;
        }
        else if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.PARTNER)
        {
            Data.PartnerDefine partner = Common.m_Configs.GetPartnerByID(m_Param.battleEvent.m_Role.roleAttr.sroleId);
            m_Ctrl.m_name.text = LanguageUtil.GetLanguageMsgByID(partner.name);
        }
        else if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.PARTNER_PET)
        {
            Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.battleEvent.m_Role.roleAttr.sroleId);
            m_Ctrl.m_name.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
        }



        // Colour is set by type first: green for ROLE, yellow for MONSTER or PARTNER. It is then
        // overridden with red when the role's side differs from that of the battle number looked
        // up for rid 0 with RoleType.ROLE. Other types keep the image's current colour unless they
        // are on the other side.
        if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.ROLE)
        {
            m_Ctrl.imgRoleHp.color = m_Ctrl.greedCol;
        }
        else if (m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.MONSTER || m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.PARTNER)
        {
            m_Ctrl.imgRoleHp.color = m_Ctrl.yollowCol;
        }

        int no =Singleton<BattleLogic>.Instance.GetBattleNoByRid(0, RoleType.ROLE);
        if (Singleton<BattleLogic>.Instance.ThisSide(m_Param.battleEvent.m_RoleBattlePos) != Singleton<BattleLogic>.Instance.ThisSide(no))
        {
            m_Ctrl.imgRoleHp.color = m_Ctrl.redCol;
        }
        // Bar size is the HP fraction, computed in float so it is not integer division: hp 30 of
        // hpMax 120 gives 0.25.
        m_Ctrl.roleHp.size = (float)m_Param.battleEvent.m_Role.roleAttr.hp / m_Param.battleEvent.m_Role.roleAttr.hpMax;
        m_Ctrl.roleMp.text = m_Param.battleEvent.m_Role.roleAttr.mp.ToString();
        // The mount bar is written only when a mount exists with positive hpMax, so this division
        // never uses zero; otherwise its size stays as it was.
        if (m_Param.battleEvent.m_Role.rideAttr != null && m_Param.battleEvent.m_Role.rideAttr.hpMax > 0)
        {
            m_Ctrl.petHp.size = (float)m_Param.battleEvent.m_Role.rideAttr.hp / m_Param.battleEvent.m_Role.rideAttr.hpMax;
        }
    }

    public void SetCmdTip(bool show)
    {
        m_Ctrl.goCmdTips.SetActive(show);
    }

    /// <summary>
    /// Showing the funnel requires the HP group to be active and HP above zero. When the funnel is
    /// shown and the pet group is visible, the pet group is hidden if there is no mount or the
    /// mount's HP is zero. Hiding the funnel needs no checks.
    /// </summary>
    public void SetFunnel(bool show)
    {
        if (show)
        {
            bool v = m_Ctrl.goHp.activeSelf & show && m_Param.battleEvent.m_Role.roleAttr.hp > 0;
            m_Ctrl.goFunnel.SetActive(v);
            if (v && m_Ctrl.goPet.activeSelf)
            {
                var rideShow = m_Param.battleEvent.m_Role.rideAttr != null && m_Param.battleEvent.m_Role.rideAttr.hp > 0;
                m_Ctrl.goPet.SetActive(rideShow);
            }
        }
        else
        {
            m_Ctrl.goFunnel.SetActive(show);
        }
    }

    /// <summary>
    /// 设置名字是否显示
    /// </summary>
    /// <param name="show"></param>
    public void SetName(bool show)
    {
        m_Ctrl.m_name.gameObject.SetActiveEx(show);
    }

    /// <summary>
    /// 设置选择对象
    /// </summary>
    /// <param name="show"></param>
    public void SetSelectObj(bool show)
    {
        m_Ctrl.goSelectObj.SetActive(show);
    }

    /// <summary>
    /// 设置基本信息（等级，mp等）
    /// </summary>
    public void SetBaseInfo(bool show)
    {
        // The name also needs the locally stored ShowName setting to equal 1.
        m_Ctrl.m_name.gameObject.SetActiveEx(show && LocalStore.GetIntValue(LocalName.ShowName) == 1);

        var mpShow = false;
        // MP is shown only for a ROLE whose rid is in Role.hadLoginRid.
        if( Role.hadLoginRid.ContainsKey(m_Param.battleEvent.m_Role.roleAttr.rid) && m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.ROLE)
        {
            mpShow = true;
        }
        m_Ctrl.goMp.SetActive(show && mpShow);
        m_Ctrl.goHp.SetActive(show && m_Param.battleEvent.m_Role.roleAttr.hp > 0);
        BattleSide side = Singleton<BattleLogic>.Instance.ThisSide(m_Param.battleEvent.m_RoleBattlePos);
        int no = Singleton<BattleLogic>.Instance.GetBattleNoByRid(0, RoleType.ROLE);
        BattleSide battleSide = Singleton<BattleLogic>.Instance.ThisSide(no);
        // The mount group needs a ROLE with a mount of positive hpMax, and the role must be on the
        // local player's side unless the battle is being watched.
        var rideShow = show && m_Param.battleEvent.m_Role.rideAttr != null && m_Param.battleEvent.m_Role.rideAttr.hpMax > 0 && m_Param.battleEvent.m_Role.roleAttr.roleType == (long)RoleType.ROLE &&
                       (side == battleSide || SingletonTemplate<BattleScene>.Instance.isWatchBattle);
        m_Ctrl.goPet.SetActive(rideShow);
    }

    /// <summary>
    /// 更新ui
    /// </summary>
    public void UpdateScreen()
    {
        m_Ctrl.roleHp.size = (float)m_Param.battleEvent.m_Role.roleAttr.hp / m_Param.battleEvent.m_Role.roleAttr.hpMax;
        m_Ctrl.roleMp.text = m_Param.battleEvent.m_Role.roleAttr.mp.ToString();
        if(m_Param.battleEvent.m_Role.rideAttr != null && m_Param.battleEvent.m_Role.rideAttr.hpMax > 0)
        {
            m_Ctrl.petHp.size = (float)m_Param.battleEvent.m_Role.rideAttr.hp / m_Param.battleEvent.m_Role.rideAttr.hpMax;
        }
    }

    /// <summary>
    /// Moves only the command tips object, replacing its world y and keeping x and z.
    /// </summary>
    public void SetPostion(float y)
    {
        Vector3 pos = m_Ctrl.goCmdTips.transform.position;
        pos.y = y;
        m_Ctrl.goCmdTips.transform.position = pos;
    }
}
