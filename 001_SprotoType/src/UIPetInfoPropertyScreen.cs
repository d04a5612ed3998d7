/*
 * Fills the pet property tab with the initial, current and projected stats, the four growth rates,
 * the rebirth count and two power figures. OnInit wires a button that swaps this info window for
 * the pet panel. It then renders the pet from the screen parameter, and can listen for pet-head
 * clicks to re-render. ShowInfo derives a level cap from the pet's trans count. It projects each
 * stat linearly from the initial values to that cap and sums the projections into a power
 * estimate. Pets whose id is in a configured list get a simpler growth display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;
using UnityEngine.UI;
using TMPro;
using Data;
using DG.Tweening;

public class UIPetInfoPropertyScreen : SubScreenBase
{
    UIPetInfoPropertyCtrl m_Ctrl;
    UIPetInfoPropertyScreenParameter m_Param;

    PetInfo Pet;

    /// <summary>
    /// Both fields are filled from singletons and config when the screen object is constructed,
    /// before OnInit runs.
    /// </summary>
    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    /// <summary>
    /// Pet ids read from config; membership decides which growth and forecast layout ShowInfo uses.
    /// </summary>
    private List<int> feeds = Common.m_Configs.GetConfig().eatSpriteStonePet;

    public UIPetInfoPropertyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetInfoPropertyCtrl;
        m_Param = param as UIPetInfoPropertyScreenParameter;

        // The subscription is made only when isOn is set, but OnDestroy removes it
        // unconditionally.
        if (m_Ctrl.isOn)
        {
            EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        }

        // The button acts only when a pet is shown; it closes the info window and opens the pet
        // panel in Manual mode for that pet's id.
        m_Ctrl.grow.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                SingletonMono<GameUIManager>.Instance.CloseUI<UIPetInfoScreen>();
                SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int)Pet.petId), true);
            }
        });
        ShowInfo(m_Param.pet);
    }


    /// <summary>
    /// Re-renders every field from pet; Pet is reassigned first, so passing null clears the grow
    /// button's target and leaves the labels as they were.
    /// </summary>
    public void ShowInfo(PetInfo pet = null, GameObject select = null, int petNum = 0)
    {
        Pet = pet;
        if (Pet != null)
        {
            // 初始属性
            if (m_Ctrl.initial[0])
            {
                // The check on slot 0 uses Unity's object truthiness, so it fails for a missing or
                // destroyed label; slots 1 to 4 are assumed present whenever slot 0 is.
                m_Ctrl.initial[0].text = pet.initInfo.level.ToString();
                m_Ctrl.initial[1].text = pet.initInfo.hp.ToString();
                m_Ctrl.initial[2].text = pet.initInfo.physicalAttack.ToString();
                m_Ctrl.initial[3].text = pet.initInfo.physicalDefense.ToString();
                m_Ctrl.initial[4].text = pet.initInfo.agile.ToString();
            }

            // 当前属性
            if (m_Ctrl.now[0])
            {
                m_Ctrl.now[0].text = pet.level.ToString();
                m_Ctrl.now[1].text = pet.hpMax.ToString();
                m_Ctrl.now[2].text = pet.physicalAttack.ToString();
                m_Ctrl.now[3].text = pet.physicalDefense.ToString();
                m_Ctrl.now[4].text = pet.agile.ToString();
            }

            // 预期属性
            int quality = 0;
            // Maps the monster's quality 0, 1 and 2 to 1, 6 and 7; any other quality leaves 0. The
            // result is passed to both max-growth lookups below.
            MonsterDefine monster = Common.m_Configs.GetMonsterByID(pet.petId);
            if (monster.quality == 0)
            {
                quality = 1;
            }
            else if (monster.quality == 1)
            {
                quality = 6;
            }
            else if (monster.quality == 2)
            {
                quality = 7;
            }


            // 四围成长
            float petAgileGrow = m_PetLogic.CaclePetPhysicalAttackGrow(pet);
            // The variable names don't match the stats they hold: petAgileGrow (above) holds
            // attack growth, and here intelligence is defense, strength is hp and vitality is
            // agile. growth slots 1 to 4 show them in hp, attack, defense, agile order.
            float petIntelligenceGrow = m_PetLogic.CaclePetPhysicalDefenseGrow(pet);
            float petStrengthGrow = m_PetLogic.CaclePetHpGrow(pet);
            float petVitalityGrow = m_PetLogic.CaclePetAgileGrow(pet);

            // Pets in the configured list show only their current growth values, and their
            // forecast row shows level and the four *Arg fields instead of projected stats.
            bool bFeed = feeds.Contains((int)pet.petId);

            // 实际等级上限
            int maxLevel = 140;
            ConfigDefine config = Common.m_Configs.GetConfig();
            // Both branches overwrite the 140 default. The cap is petMaxLevel indexed by trans,
            // and a trans count past the end uses the last entry; with three entries, trans 5
            // reads index 2.
            if (pet.trans >= config.petMaxLevel.Count)
            {
                maxLevel = config.petMaxLevel[config.petMaxLevel.Count - 1];
            }
            else
            {
                maxLevel = config.petMaxLevel[(int)pet.trans];
            }

            // Only txts[1] is shown, and growth values appear alone with two decimals.
            if (bFeed)
            {
                m_Ctrl.txts[0].SetActiveEx(false);
                m_Ctrl.txts[1].SetActiveEx(true);
                if (m_Ctrl.growth[2])
                {
                    m_Ctrl.growth[1].text = string.Format("{0:F2}", petStrengthGrow);
                    m_Ctrl.growth[2].text = string.Format("{0:F2}", petAgileGrow);
                    m_Ctrl.growth[3].text = string.Format("{0:F2}", petIntelligenceGrow);
                    m_Ctrl.growth[4].text = string.Format("{0:F2}", petVitalityGrow);
                }

                m_Ctrl.forecast[0].text = pet.level.ToString();
                m_Ctrl.forecast[1].text = pet.vitArg.ToString();
                m_Ctrl.forecast[2].text = pet.atkArg.ToString();
                m_Ctrl.forecast[3].text = pet.defArg.ToString();
                m_Ctrl.forecast[4].text = pet.dexArg.ToString();
            }
            else
            {
                // Only txts[0] is shown, and each growth label reads "current|target".
                m_Ctrl.txts[0].SetActiveEx(true);
                m_Ctrl.txts[1].SetActiveEx(false);

                // 满转成长
                if (pet.trans == 0)
                {
                    // With no rebirths, the target comes from CaclePetMaxGrow by monster ID; its
                    // out values are paired in declaration order with hp, attack, defense and
                    // agile growth.
                    m_PetLogic.CaclePetMaxGrow((int)monster.ID, out float vitalityNow, out float strengthNow, out float agileNow, out float intelligenceNow, null, quality);
                    if (m_Ctrl.growth[2])
                    {
                        m_Ctrl.growth[1].text = string.Format("{0:F2}|{1:F2}", petStrengthGrow, vitalityNow);
                        m_Ctrl.growth[2].text = string.Format("{0:F2}|{1:F2}", petAgileGrow, strengthNow);
                        m_Ctrl.growth[3].text = string.Format("{0:F2}|{1:F2}", petIntelligenceGrow, agileNow);
                        m_Ctrl.growth[4].text = string.Format("{0:F2}|{1:F2}", petVitalityGrow, intelligenceNow);
                    }
                }
                else
                {
                    // After a rebirth, targets come from the per-trans lookup instead; this branch
                    // writes the growth labels without the slot-2 guard.
                    m_PetLogic.GetPetFourGrowInfoByTrans(monster.ID, quality, out float addStrength, out float addAgile, out float addIntelligence, out float addVitality);
                    m_Ctrl.growth[1].text = string.Format("{0:F2}|{1:F2}", petStrengthGrow, addStrength);
                    m_Ctrl.growth[2].text = string.Format("{0:F2}|{1:F2}", petAgileGrow, addAgile);
                    m_Ctrl.growth[3].text = string.Format("{0:F2}|{1:F2}", petIntelligenceGrow, addIntelligence);
                    m_Ctrl.growth[4].text = string.Format("{0:F2}|{1:F2}", petVitalityGrow, addVitality);
                }

                // 预期数值
                if (m_Ctrl.forecast[0])
                {
                    // Each projection is the initial stat plus (int)((cap − initial level) ×
                    // growth); for example hp 100, level 1, cap 140 and growth 2.5 give 100 +
                    // (int)347.5 = 447.
                    m_Ctrl.forecast[0].text = string.Format("{0}", maxLevel);
                    m_Ctrl.forecast[1].text = string.Format("{0}", pet.initInfo.hp + (int)((maxLevel - pet.initInfo.level) * petStrengthGrow));
                    m_Ctrl.forecast[2].text = string.Format("{0}", pet.initInfo.physicalAttack + (int)((maxLevel - pet.initInfo.level) * petAgileGrow));
                    m_Ctrl.forecast[3].text = string.Format("{0}", pet.initInfo.physicalDefense + (int)((maxLevel - pet.initInfo.level) * petIntelligenceGrow));
                    m_Ctrl.forecast[4].text = string.Format("{0}", pet.initInfo.agile + (int)((maxLevel - pet.initInfo.level) * petVitalityGrow));
                }
            }

            // 转生次数
            m_Ctrl.growth[0].text = string.Format("{0}{1}", pet.trans, LanguageUtil.GetLanguageMsgByID(10000179));

            // 战力
            float forecastStrength = pet.initInfo.hp + (int)((maxLevel - pet.initInfo.level) * petStrengthGrow);
            float forecastAgile = pet.initInfo.physicalAttack + (int)((maxLevel - pet.initInfo.level) * petAgileGrow);
            float forecastIntelligence = pet.initInfo.physicalDefense + (int)((maxLevel - pet.initInfo.level) * petIntelligenceGrow);
            float forecastVitality = pet.initInfo.agile + (int)((maxLevel - pet.initInfo.level) * petVitalityGrow);
            // The four projections are recomputed for every pet, list members included, and power
            // is floor(hp/4 + attack + defense + agile); for example 447, 200, 150 and 100 give
            // floor(561.75) = 561.
            long power = (int)Mathf.Floor((forecastStrength / 4f) + forecastAgile + forecastIntelligence + forecastVitality);
            // power always shows the pet's score, while power2 shows the projection below level
            // 140.
            m_Ctrl.power.text = pet.score.ToString();
            if(pet.level >= 140) //此处由于现在  140级宠物已控制无法升级所以，直接取宠物的战力值。解BUG
            {
                m_Ctrl.power2.text = pet.score.ToString();
            }
            else
            {
                m_Ctrl.power2.text = power.ToString();
            }

            // 成长
            string growRate = string.Format("{0:F2}", m_PetLogic.CaclePetGrow(pet));


            // Overall growth is shown with two decimals.
            m_Ctrl.allGrow.text = growRate;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // The removal runs even when OnInit skipped the subscription.
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
    }
}
