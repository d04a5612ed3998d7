/*
 * Fills a pet detail panel with text built from one PetInfo: initial stats, current stats, growth
 * rates, a row that is either level and the four arg values or stats projected to the level cap,
 * and a rating. OnInit casts the controller and blanks every field through InitScreen, after which
 * OnShowInfo must be called with a pet to fill them. Growth rates come from PetLogic, and the
 * level cap comes from the config list petMaxLevel indexed by the pet's trans value. Pets whose id
 * is in the config list eatSpriteStonePet take a separate branch that hides the imgHide objects
 * and shows plain growth values. Every other pet shows "current|cap" growth pairs and projected
 * stats.
 */
using System.Collections.Generic;
using Data;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetNewBoxInfoXQScreen : SubScreenBase
{
    private UIPetNewBoxInfoXQCtrl m_Ctrl;
    /// <summary>
    /// Read once from config when the screen object is built; OnShowInfo tests pet.petId against it
    /// to choose the display branch.
    /// </summary>
    private List<int> feeds = Common.m_Configs.GetConfig().eatSpriteStonePet;
    
    public UIPetNewBoxInfoXQScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }
    protected override void OnInit()
    {
        base.OnInit();
        // InitScreen reads the controller's text lists, so the cast has to happen first.
        m_Ctrl = ctrl as UIPetNewBoxInfoXQCtrl;
        InitScreen();
    }
    /// <summary>
    /// Clears every text slot so values left from a previously shown pet are not visible before
    /// OnShowInfo runs.
    /// </summary>
    public void InitScreen()
    {
        foreach (TextMeshProUGUI txtCS in m_Ctrl.txtCS)
            txtCS.text = "";

        foreach (TextMeshProUGUI txtDq in m_Ctrl.txtDQ)
            txtDq.text = "";
        foreach (TextMeshProUGUI txtYc in m_Ctrl.txtYC)
            txtYc.text = "";
        foreach (TextMeshProUGUI txtCZ in m_Ctrl.txtCZ)
            txtCZ.text = "";

        m_Ctrl.txtPF.text = "";
    }
    public void OnShowInfo(PetInfo pet = null)
    {
        PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
        // Uses Unity's object truth test on the first slot before writing slots 0 to 4, so the
        // list is expected to hold at least five entries.
        if(m_Ctrl.txtCS[0])
        {
            m_Ctrl.txtCS[0].text = pet.initInfo.level.ToString();
            m_Ctrl.txtCS[1].text = pet.initInfo.hp.ToString();
            m_Ctrl.txtCS[2].text = pet.initInfo.physicalAttack.ToString();
            m_Ctrl.txtCS[3].text = pet.initInfo.physicalDefense.ToString();
            m_Ctrl.txtCS[4].text = pet.initInfo.agile.ToString();
        }
        if (m_Ctrl.txtDQ[0])
        {
            m_Ctrl.txtDQ[0].text = pet.level.ToString();
            m_Ctrl.txtDQ[1].text = pet.hpMax.ToString();
            m_Ctrl.txtDQ[2].text = pet.physicalAttack.ToString();
            m_Ctrl.txtDQ[3].text = pet.physicalDefense.ToString();
            m_Ctrl.txtDQ[4].text = pet.agile.ToString();
        }
        // Maps monster quality to a value for the cap lookups: 0 gives AptitudeType.Color_blue, 1
        // gives EPetWuXing.Zhen, 2 gives EPetWuXing.huang, and any other value leaves 0.
        int quality = 0;
        MonsterDefine monsterDefine = Common.m_Configs.GetMonsterByID(pet.petId);
        if (monsterDefine.quality == 0)
        {
            quality = (int)AptitudeType.Color_blue;//金蓝色，先不改，因为有其他地方依赖这个逻辑
        }
        else if (monsterDefine.quality == 1)
        {
            quality = (int)EPetWuXing.Zhen;

        }
        else if (monsterDefine.quality == 2)
        {
            quality = (int)EPetWuXing.huang;

        }
        // These four current growth rates are used for display, for the projection row and for the
        // rating below.
        float PhysicalAttackGrow = m_PetLogic.CaclePetPhysicalAttackGrow(pet);
        float PhysicalDefenseGrow = m_PetLogic.CaclePetPhysicalDefenseGrow(pet);
        float HpGrow = m_PetLogic.CaclePetHpGrow(pet);
        float AgileGrow = m_PetLogic.CaclePetAgileGrow(pet);
        bool isTigerDef = feeds.Contains((int)pet.petId);
        // Both branches below replace the 140 default; a trans value past the end of petMaxLevel
        // uses the last entry. Example: petMaxLevel [100, 120, 140] gives 120 for trans 1 and 140
        // for trans 5.
        int maxLv = 140;
        var config = Common.m_Configs.GetConfig();
        if (pet.trans >= config.petMaxLevel.Count)
        {
            maxLv = config.petMaxLevel[config.petMaxLevel.Count - 1];
        }
        else
        {
            maxLv = config.petMaxLevel[(int)pet.trans];
        }
        // In this branch growth is shown as single two-decimal values and the txtYC row shows
        // level and the four arg values instead of projections.
        if (isTigerDef)
        {
            foreach (var item in m_Ctrl.imgHide)
            {
                item.SetActiveEx(false);
            }
            m_Ctrl.txts[0].SetActiveEx(false);
            m_Ctrl.txts[1].SetActiveEx(true);
            // The guard tests slot 2 but writes slots 1 to 4; slot 0 is filled after both
            // branches.
            if (m_Ctrl.txtCZ[2])
            {
                m_Ctrl.txtCZ[1].text = string.Format("{0:F2}", HpGrow);
                m_Ctrl.txtCZ[2].text = string.Format("{0:F2}", PhysicalAttackGrow);
                m_Ctrl.txtCZ[3].text = string.Format("{0:F2}", PhysicalDefenseGrow);
                m_Ctrl.txtCZ[4].text = string.Format("{0:F2}", AgileGrow);
            }
            m_Ctrl.txtYC[0].text = pet.level.ToString();
            m_Ctrl.txtYC[1].text = pet.vitArg.ToString();
            m_Ctrl.txtYC[2].text = pet.atkArg.ToString();
            m_Ctrl.txtYC[3].text = pet.defArg.ToString();
            m_Ctrl.txtYC[4].text = pet.dexArg.ToString();
        }
        else
        {
            foreach (var item in m_Ctrl.imgHide)
            {
                item.SetActiveEx(true);
            }
            m_Ctrl.txts[0].SetActiveEx(true);
            m_Ctrl.txts[1].SetActiveEx(false);
            // With trans 0 the cap comes from CaclePetMaxGrow, otherwise from
            // GetPetFourGrowInfoByTrans; both feed "current|cap" strings, e.g. 1.234 and 1.5
            // become "1.23|1.50".
            if (pet.trans==0)
            {

                m_PetLogic.CaclePetMaxGrow((int)monsterDefine.ID, out float HpGrow2, out float PhysicalAttackGrow2, out float PhysicalDefenseGrow2, out float AgileGrow2, null, quality);
                if (m_Ctrl.txtCZ[2])
                {
                    m_Ctrl.txtCZ[1].text = string.Format("{0:F2}|{1:F2}", HpGrow, HpGrow2);
                    m_Ctrl.txtCZ[2].text = string.Format("{0:F2}|{1:F2}", PhysicalAttackGrow, PhysicalAttackGrow2);
                    m_Ctrl.txtCZ[3].text = string.Format("{0:F2}|{1:F2}", PhysicalDefenseGrow, PhysicalDefenseGrow2);
                    m_Ctrl.txtCZ[4].text = string.Format("{0:F2}|{1:F2}", AgileGrow, AgileGrow2);
                }
            }
            else
            {
                m_PetLogic.GetPetFourGrowInfoByTrans(monsterDefine.ID, quality, out float HpGrow3, out float PhysicalAttackGrow3, out float PhysicalDefenseGrow3, out float AgileGrow3);
                m_Ctrl.txtCZ[1].text = string.Format("{0:F2}|{1:F2}", HpGrow, HpGrow3);
                m_Ctrl.txtCZ[2].text = string.Format("{0:F2}|{1:F2}", PhysicalAttackGrow, PhysicalAttackGrow3);
                m_Ctrl.txtCZ[3].text = string.Format("{0:F2}|{1:F2}", PhysicalDefenseGrow, PhysicalDefenseGrow3);
                m_Ctrl.txtCZ[4].text = string.Format("{0:F2}|{1:F2}", AgileGrow, AgileGrow3);
            }
            // Projection is initial stat plus the truncated product of levels from initial level
            // to maxLv and growth. Example: hp 500, level 1, maxLv 140, HpGrow 12.35 gives 139 ×
            // 12.35 = 1716.65, truncated to 1716, shown as 2216.
            if (m_Ctrl.txtYC[0])
            {
                m_Ctrl.txtYC[0].text = string.Format("{0}", maxLv);
                m_Ctrl.txtYC[1].text = string.Format("{0}", pet.initInfo.hp + (int)((maxLv - pet.initInfo.level) * HpGrow));
                m_Ctrl.txtYC[2].text = string.Format("{0}", pet.initInfo.physicalAttack + (int)((maxLv - pet.initInfo.level) * PhysicalAttackGrow));
                m_Ctrl.txtYC[3].text = string.Format("{0}", pet.initInfo.physicalDefense + (int)((maxLv - pet.initInfo.level) * PhysicalDefenseGrow));
                m_Ctrl.txtYC[4].text = string.Format("{0}", pet.initInfo.agile + (int)((maxLv - pet.initInfo.level) * AgileGrow));
            }
        }
        // Written for both branches: the trans count followed by a localized suffix.
        m_Ctrl.txtCZ[0].text = string.Format("{0}{1}", pet.trans, LanguageUtil.GetLanguageMsgByID(10000179));

        // The same projections are recomputed here whatever the branch, so the rating is based on
        // cap-level stats even for pets that showed arg values above.
        float fullHp = pet.initInfo.hp + (int)((maxLv - pet.initInfo.level) * HpGrow);
        float fullPhysicalAttack = pet.initInfo.physicalAttack + (int)((maxLv - pet.initInfo.level) * PhysicalAttackGrow);
        float fullPhysicalDefense = pet.initInfo.physicalDefense + (int)((maxLv - pet.initInfo.level) * PhysicalDefenseGrow);
        float fullAgile = pet.initInfo.agile + (int)((maxLv - pet.initInfo.level) * AgileGrow);

        // Rating is floor of a quarter of hp plus the other three stats. Example: 2216 hp, 800,
        // 700, 600 gives 554 + 2100 = 2654.
        int myAssessValue = (int)Mathf.Floor(fullHp * 0.25f + fullPhysicalAttack + fullPhysicalDefense + fullAgile);
        // From level 140 up, the pet's stored score is shown instead of the computed rating.
        if (pet.level >= 140)
        {
            m_Ctrl.txtPF.text = pet.score.ToString();
        }
        else
        {

            m_Ctrl.txtPF.text = myAssessValue.ToString();
        }
    }
}
