/*
 * Shows one pet's growth details. Once the view loads, it swaps 48 images for sprites taken from
 * asset bundles. On init it reads a PetInfo from the screen parameter, hooks up the close button
 * and fills text rows with growth ranges, starting-stat ranges, starting and current stats,
 * current growth rates, stats projected to a level cap and a score. OnInit reads m_Ctrl, which
 * OnLoadSuccessed assigns, so loading must finish before init runs or every view access throws.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINewPetGrowScreen : ScreenBase
{
    /// <summary>
    /// View controller, cast from the base ctrl. If the cast fails it stays null, and both the
    /// reskin and ShowInfo throw on first access.
    /// </summary>
    UINewPetGrowCtrl m_Ctrl;
    /// <summary>
    /// Set in OnInit by casting param. If the parameter is of another type this is null, and
    /// ShowInfo(m_Param.info) throws.
    /// </summary>
    UINewPetGrowScreenParameter m_Param;
    /// <summary>
    /// Captured when the screen is constructed. ShowInfo uses it for the growth ranges and
    /// starting-value lists, while the current growth rates are read through
    /// Singleton&lt;PetLogic&gt;.Instance directly.
    /// </summary>
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    public UINewPetGrowScreen(ScreenParameter parameter) : base("UINewPetGrow", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // Must run before OnHuanPi, which indexes m_Ctrl.huanPi right away.
        m_Ctrl = ctrl as UINewPetGrowCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// 换皮函数
    /// </summary>
    void OnHuanPi()
    {
        // Each line resolves a bundle name through GetABName and then loads one named sprite into
        // a fixed slot. huanPi.images needs at least 48 entries (indices 0–47), or an index
        // exception stops the reskin partway. Index 1 is the only slot that takes its sprite from
        // uispr_public.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_chongwu_xiangqing");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        // Indices 2 to 18 alternate between the same two sprites, even slots getting
        // img_zhankuang_di2 and odd slots btn_chongwu_dikuang.
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        // Slots 19–20 and 46–47 get the same pair of sprites. Slots 21–25 all get
        // btn_chongwu_dikuang, and slots 26–45 all get img_zhankuang_di2.
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_yucekuang");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhuangshi_yuce");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "btn_chongwu_dikuang");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[37].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[45].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhankuang_di2");
        m_Ctrl.huanPi.images[46].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_yucekuang");
        m_Ctrl.huanPi.images[47].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipet"), "img_zhuangshi_yuce");
    }
    protected override void OnInit()
    {
        base.OnInit();

        // Cast before ShowInfo because that call reads m_Param.info.
        m_Param = param as UINewPetGrowScreenParameter;

        // Wires btnClose to the base class's close handling; the close button depends on this
        // call.
        RegisterScreenClose(m_Ctrl.btnClose);
        ShowInfo(m_Param.info);
    }

    void ShowInfo(PetInfo info)
    {
        // The pet id is narrowed to int for the two growth-range calls, but info.petId is passed
        // unchanged as a long to GetPetInitLowMaxValueList.
        long cfgId = info.petId;

        float minPhysicalAttackGrowMin, MaxPhysicalAttackGrowMax;
        float minDefenseGrowMin, MaxDefenseGrowMax;
        float minHpGrowMin, MaxHpGrowMax;
        float minAgileGrowMin, MaxAgileGrowMax;

        // Both calls pass the same id, info and trailing 1, and return four per-stat bounds
        // through out parameters. The max bounds pair with the min bounds to make the ranges in
        // symbolTexts slots 0–3.
        m_PetLogic.CaclePetMaxGrow((int)cfgId, out MaxPhysicalAttackGrowMax, out MaxDefenseGrowMax, out MaxHpGrowMax, out MaxAgileGrowMax, info, 1);
        // Slot 4 shows a composite range that sums only the defense, HP and agility bounds; attack
        // is not added in. For example, minimums of 1.20, 1.50 and 1.10 display as 3.80 on the
        // first line, and the value breaks over three lines.
        m_PetLogic.CaclePetMinGrow((int)cfgId, out minPhysicalAttackGrowMin, out minDefenseGrowMin, out minHpGrowMin, out minAgileGrowMin, info, 1);
        //攻击成长区间
        m_Ctrl.symbolTexts[0].text = string.Format("{0:F2}~{1:F2}", minPhysicalAttackGrowMin, MaxPhysicalAttackGrowMax);
        //防御成长区间
        m_Ctrl.symbolTexts[1].text = string.Format("{0:F2}~{1:F2}", minDefenseGrowMin, MaxDefenseGrowMax);
        //生命成长区间
        m_Ctrl.symbolTexts[2].text = string.Format("{0:F2}~{1:F2}", minHpGrowMin, MaxHpGrowMax);
        //敏捷成长区间
        m_Ctrl.symbolTexts[3].text = string.Format("{0:F2}~{1:F2}", minAgileGrowMin, MaxAgileGrowMax);
        //综合成长区间
        m_Ctrl.symbolTexts[4].text = string.Format("{0:F2}\n~\n{1:F2}",
                                                                minDefenseGrowMin + minHpGrowMin + minAgileGrowMin,
                                                                MaxDefenseGrowMax + MaxHpGrowMax + MaxAgileGrowMax);

        // The boolean picks which list is returned. The true result is shown as the lower end and
        // the false result as the upper end. Both lists are read at indices 0–3, so each must hold
        // at least four values.
        List<long> minPetInit = m_PetLogic.GetPetInitLowMaxValueList(info.petId, (int)info.petStar, true);
        List<long> maxPetInit = m_PetLogic.GetPetInitLowMaxValueList(info.petId, (int)info.petStar, false);
        // Slots 5–8 take list entries 0–3 in order, each shown as "low~high" with no number
        // formatting.
        m_Ctrl.symbolTexts[5].text = minPetInit[0].ToString() + "~" + maxPetInit[0].ToString();
        m_Ctrl.symbolTexts[6].text = minPetInit[1].ToString() + "~" + maxPetInit[1].ToString();
        m_Ctrl.symbolTexts[7].text = minPetInit[2].ToString() + "~" + maxPetInit[2].ToString();
        m_Ctrl.symbolTexts[8].text = minPetInit[3].ToString() + "~" + maxPetInit[3].ToString();

        //初始
        if (m_Ctrl.initial[0])
        {
            // Only initial[0] is tested for existence; indices 1–4 are assumed present. The row
            // order is level, HP, attack, defense, agility, which the now, growth and forecast
            // rows also follow.
            m_Ctrl.initial[0].text = info.initInfo.level.ToString();
            m_Ctrl.initial[1].text = info.initInfo.hp.ToString();
            m_Ctrl.initial[2].text = info.initInfo.physicalAttack.ToString();
            m_Ctrl.initial[3].text = info.initInfo.physicalDefense.ToString();
            m_Ctrl.initial[4].text = info.initInfo.agile.ToString();
        }
        //当前
        if (m_Ctrl.now[0])
        {
            // The current row shows hpMax, not a current HP value, so it lines up with the HP used
            // in the projection.
            m_Ctrl.now[0].text = info.level.ToString();
            m_Ctrl.now[1].text = info.hpMax.ToString();
            m_Ctrl.now[2].text = info.physicalAttack.ToString();
            m_Ctrl.now[3].text = info.physicalDefense.ToString();
            m_Ctrl.now[4].text = info.agile.ToString();
        }
        //成长
        float PhysicalAttackGrow = Singleton<PetLogic>.Instance.CaclePetPhysicalAttackGrow(info);
        // These rates feed three places: the growth row, the forecast row and the score. A change
        // to them moves all three.
        float PhysicalDefenseGrow = Singleton<PetLogic>.Instance.CaclePetPhysicalDefenseGrow(info);
        float HpGrow = Singleton<PetLogic>.Instance.CaclePetHpGrow(info);
        float AgileGrow = Singleton<PetLogic>.Instance.CaclePetAgileGrow(info);
        if (m_Ctrl.growth[2])
        {

            // Index 0 is filled separately, so the rates go to indices 1–4 in the shared row
            // order: HP at 1, attack at 2, defense at 3, agility at 4.
            m_Ctrl.growth[2].text = string.Format("{0:F2}", PhysicalAttackGrow);
            m_Ctrl.growth[3].text = string.Format("{0:F2}", PhysicalDefenseGrow);
            m_Ctrl.growth[1].text = string.Format("{0:F2}", HpGrow);
            m_Ctrl.growth[4].text = string.Format("{0:F2}", AgileGrow);
            // Index 0 shows info.trans directly followed by the localized string with ID
            // 10000179L.
            m_Ctrl.growth[0].text = string.Format("{0}{1}", info.trans, LanguageUtil.GetLanguageMsgByID(10000179L));
        }
        //预测
        int lvTopValue = 140;
        // The cap is looked up in petMaxLevel by info.trans, and any trans at or past the list
        // length uses the last entry. For example, with three entries and trans 5, index 2 is
        // used. Both branches overwrite the initial 140.
        Data.ConfigDefine configDefine = Common.m_Configs.GetConfig();
        if (info.trans >= configDefine.petMaxLevel.Count)
        {
            lvTopValue = configDefine.petMaxLevel[configDefine.petMaxLevel.Count - 1];
        }
        else
        {
            lvTopValue = configDefine.petMaxLevel[(int)info.trans];
        }

        if (m_Ctrl.forecast[0])
        {
            // Each projected stat is the starting stat plus (cap − starting level) × growth rate,
            // with the product truncated to int before adding. For example, starting HP 500 at
            // level 1, cap 140 and HpGrow 3.25 gives 139 × 3.25 = 451.75, truncated to 451, so 951
            // is shown.
            m_Ctrl.forecast[0].text = string.Format("{0}", lvTopValue);
            m_Ctrl.forecast[1].text = string.Format("{0}", info.initInfo.hp + (int)((lvTopValue - info.initInfo.level) * HpGrow));
            m_Ctrl.forecast[2].text = string.Format("{0}", info.initInfo.physicalAttack + (int)((lvTopValue - info.initInfo.level) * PhysicalAttackGrow));
            m_Ctrl.forecast[3].text = string.Format("{0}", info.initInfo.physicalDefense + (int)((lvTopValue - info.initInfo.level) * PhysicalDefenseGrow));
            m_Ctrl.forecast[4].text = string.Format("{0}", info.initInfo.agile + (int)((lvTopValue - info.initInfo.level) * AgileGrow));
        }

        #region 计算评分 公式： (HP/4 + 物攻 + 物防 + 敏捷)
        // These repeat the forecast formulas so the score uses exactly the displayed projections,
        // stored as float only so that hp / 4 keeps its fraction.
        float hp = info.initInfo.hp + (int)((lvTopValue - info.initInfo.level) * HpGrow);
        float attack = info.initInfo.physicalAttack + (int)((lvTopValue - info.initInfo.level) * PhysicalAttackGrow);
        float def = info.initInfo.physicalDefense + (int)((lvTopValue - info.initInfo.level) * PhysicalDefenseGrow);
        float agility = info.initInfo.agile + (int)((lvTopValue - info.initInfo.level) * AgileGrow);
        // Score = floor(HP/4 + attack + defense + agility). For example, HP 951, attack 300,
        // defense 200 and agility 150 give 237.75 + 650 = 887.75, which floors to 887.
        int score = (int)Math.Floor(hp / 4 + attack + def + agility);
        // The test uses the fixed 140, not lvTopValue. At level 140 or above the screen shows the
        // stored info.score; below that it shows the projected score computed above.
        if (info.level >= 140)
        {
            m_Ctrl.txtAll.text = info.score.ToString();
        }
        else
        {
            m_Ctrl.txtAll.text = score.ToString();
        }
        #endregion
    }
}
