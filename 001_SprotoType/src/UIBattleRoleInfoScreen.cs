/*
 * Shows an info panel for one fighter, chosen by battle number, and places it near that fighter on
 * screen. The parameter looks up the Role in BattleScene.m_roleInfos when it is built. After the
 * UI loads, OnLoadSuccessed binds the control and reskins three images. OnInit then fills the
 * name, HP and MP, the attribute rows and the buff items, and delays positioning by 0.1 seconds.
 * Attribute rows and buff items are cloned from templates that are hidden afterwards.
 */
using TMPro;
using Data;
using SprotoType;
using UnityEngine;

public class UIBattleRoleInfoScreenParam : ScreenParameter
{
    public Role role;
    public long battleNo;

    /// <summary>
    /// The role is looked up only once, so the screen shows the Role object stored for that battle
    /// number when the parameter was built.
    /// </summary>
    public UIBattleRoleInfoScreenParam(long _battleNo)
    {
        battleNo = _battleNo;
        role = SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo];
    }
}

public class UIBattleRoleInfoScreen : ScreenBase
{
    private UIBattleRoleInfoCtrl m_Ctrl;
    private UIBattleRoleInfoScreenParam m_Param;

    public UIBattleRoleInfoScreen(ScreenParameter parameter) :
                                  base("UIBattleRoleInfo", parameter)
    {
    }


    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // Binds the control before the reskin, which reads m_Ctrl.huanPi.
        m_Ctrl = ctrl as UIBattleRoleInfoCtrl;
        OnHuanPi();
    }


    private void OnHuanPi()
    {
        //弹窗界面换皮
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");

        //技能框
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_battlehome"), "img_jineng-kuang");

        //技能Tips弹窗界面换皮
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_tanchuang");
    }


    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIBattleRoleInfoScreenParam;
        InitScreen();

        // Keeps the root at a far position until InitPos moves it, 0.1 seconds later.
        m_Ctrl.root.position = new Vector3(1000, 1000, 0);
        Scheduler.DaleyScheduler(0.1f, InitPos);
    }

    /// <summary>
    /// Clones the txtAttr template under the same parent, formats str with args and shows the copy;
    /// InitScreen hides the template after creating all rows.
    /// </summary>
    private void CreateAttr(string str,params object[] args)
    {
        TextMeshProUGUI txt = GameObject.Instantiate(m_Ctrl.txtAttr, m_Ctrl.txtAttr.transform.parent);
        txt.text = string.Format(str,args);
        txt.SetActiveEx(true);
    }

    /// <summary>
    /// Converts the fighter's world position into a UI position using the object camera. It then
    /// gives UITool.GetNewVector a Rect built from that position and the root's size to choose the
    /// final position. The null checks skip positioning if the control or root is missing when the
    /// delay ends.
    /// </summary>
    void InitPos()
    {
        Vector3 pos = SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[m_Param.battleNo].transform.position;
        var uiPos = GameUIManager.Instance.PosConvertToUiPos(pos, CameraMgr.Instance.ObjCamera);
        if (m_Ctrl != null && m_Ctrl.root != null)
        {
            RectTransform parentRect = m_Ctrl.root.rectTransform();
            if (parentRect != null)
            {
                Vector3 worldPos = UITool.GetNewVector(new Rect(uiPos, parentRect.sizeDelta));
                m_Ctrl.root.position = worldPos;
            }
        }
    }

    private void InitScreen()
    {
        // The mount line is hidden by default and shown only for a role that has a mount.
        m_Ctrl.texRide.SetActiveEx(false);

        // Monsters and pets take their name from GetPetNameById with the monster config id and
        // hide MP, although the monster's MP text is still filled. Partners use the localized
        // partner name. Any other type shows its own name and MP, plus the mount HP line when
        // rideAttr exists with an hpMax above zero.
        if (m_Param.role.roleAttr.roleType == (int)RoleType.MONSTER)
        {
            MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.role.roleAttr.sroleId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
            m_Ctrl.txtMp.text = string.Format("MP：{0}/{1}", m_Param.role.roleAttr.mp, m_Param.role.roleAttr.mpMax);
            m_Ctrl.txtMp.SetActiveEx(false);
        }
        else if (m_Param.role.roleAttr.roleType == (int)RoleType.PARTNER)
        {
            PartnerDefine partner = Common.m_Configs.GetPartnerByID(m_Param.role.roleAttr.sroleId);
            m_Ctrl.txtName.text = Common.GetLanguageMsgByIDEx(partner.name);
            m_Ctrl.txtMp.text = string.Format("MP：{0}/{1}", m_Param.role.roleAttr.mp, m_Param.role.roleAttr.mpMax);
        }
        else if (m_Param.role.roleAttr.roleType == (int)RoleType.PET)
        {
            MonsterDefine monster = Common.m_Configs.GetMonsterByID(m_Param.role.roleAttr.sroleId);
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(monster.ID);
            m_Ctrl.txtMp.SetActiveEx(false);
        }
        else 
        {
            m_Ctrl.txtName.text = m_Param.role.roleAttr.name;
            m_Ctrl.txtMp.text = string.Format("MP：{0}/{1}", m_Param.role.roleAttr.mp, m_Param.role.roleAttr.mpMax);
            if (m_Param.role.rideAttr != null && m_Param.role.rideAttr.hpMax > 0)
            {
                m_Ctrl.texRide.text = string.Format(LanguageUtil.GetLanguageMsgByID(71124), (m_Param.role.rideAttr.hp), (m_Param.role.rideAttr.hpMax));
                m_Ctrl.texRide.SetActiveEx(true);
            }
        }
        // HP is shown for every type, for example "HP：120/300".
        m_Ctrl.txtHp.text = string.Format("HP：{0}/{1}", m_Param.role.roleAttr.hp, m_Param.role.roleAttr.hpMax);
        // Adds three rows for level, shieldAbsorb and the battle number, each formatted with a
        // language template.
        CreateAttr(LanguageUtil.GetLanguageMsgByID(70876), m_Param.role.roleAttr.level);
        CreateAttr(LanguageUtil.GetLanguageMsgByID(70877), m_Param.role.shieldAbsorb);
        CreateAttr(LanguageUtil.GetLanguageMsgByID(70878), m_Param.battleNo);
        m_Ctrl.txtAttr.SetActiveEx(false);

        // Each buff gets its own clone of the buff item template, driven by a sub-screen; the buff
        // section shows only when there is at least one buff.
        foreach (var item in m_Param.role.buffInfos.Values)
        {
            BattleRoleInfoBuffItemCtrl battleRoleInfoBuffItemCtrl = GameObject.Instantiate(m_Ctrl.roleInfoBuffItemCtrl, m_Ctrl.roleInfoBuffItemCtrl.transform.parent);
            CreateSubScreen<BattleRoleInfoBuffItemScreen>(battleRoleInfoBuffItemCtrl).UpdateItem(item);
        }

        m_Ctrl.bufRoot.SetActiveEx(m_Param.role.buffInfos.Count > 0);
        m_Ctrl.roleInfoBuffItemCtrl.SetActiveEx(false);

        // The details panel starts hidden.
        m_Ctrl.details.SetActive(false);

    }
}
