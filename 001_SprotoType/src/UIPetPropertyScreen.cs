/*
 * Fills a pet's stat panel with initial stats, current stats, per-level growth, stats projected to
 * the level cap and a projected power, or zeroes the panel when no pet is given. OnInit casts the
 * shared ctrl and parameter, and, when the ctrl's isOn is set, subscribes ShowInfo to pet-head
 * clicks so the panel follows whichever pet is picked. It also wires the grow button and finally
 * shows the parameter's pet. ShowInfo stores each pet it shows in Pet, which the grow button reads
 * at click time. OnDestroy removes the ShowInfo listener.
 */
using UnityEngine;
using System;
using TMPro;

public class UIPetPropertyScreen : SubScreenBase
{
    #region 变量
    private UIPetPropertyCtrl m_Ctrl;
    private UIPetPropertyScreenParameter m_Param;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;
    /// <summary>
    /// Last pet passed to ShowInfo, or null; the grow button opens the growth screen for this value
    /// at click time, so it always targets the pet currently displayed.
    /// </summary>
    private SprotoType.PetInfo Pet;
    #endregion

    #region 生命周期
    public UIPetPropertyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetPropertyCtrl;
        m_Param = param as UIPetPropertyScreenParameter;

        // Subscribing here means later pet-head clicks call ShowInfo directly and replace the
        // shown pet without reopening the screen.
        if (m_Ctrl.isOn)
        {
            EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        }
        if (m_Ctrl.grow)
        {
            // Clicks while no pet is shown (Pet is null) do nothing.
            m_Ctrl.grow.onClick.AddListener(() =>
            {
                if (Pet != null)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIGrowthScreen>(new UIGrowthScreenParameter(Pet, m_Ctrl.pos), true);
                }
            });
        }
        ShowInfo(m_Param.pet);
    }

    

    /// <summary>
    /// The signature matches the pet-head click event (pet, selected object, number) so it can be
    /// registered as its listener; select and petNum are not read here, and the defaults let OnInit
    /// pass only the pet.
    /// </summary>
    public  void ShowInfo(SprotoType.PetInfo pet = null, GameObject select = null, int petNum = 0)
    {
        Pet = pet;
        if (pet != null)
        {
            Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(pet.petId);

            // Each group is gated by testing one element (index 0, or 2 for growth), and the other
            // elements of that group are then written without their own checks.
            if (m_Ctrl.initial[0])
            {
                m_Ctrl.initial[0].text = pet.initInfo.level.ToString();
                m_Ctrl.initial[1].text = pet.initInfo.hp.ToString();
                m_Ctrl.initial[2].text = pet.initInfo.physicalAttack.ToString();
                m_Ctrl.initial[3].text = pet.initInfo.physicalDefense.ToString();
                m_Ctrl.initial[4].text = pet.initInfo.agile.ToString();
            }

            if (m_Ctrl.now[0])
            {
                m_Ctrl.now[0].text = pet.level.ToString();

                // Only monsters whose config has showZf set can show the split into base value and
                // bonus; others show plain totals.
                if (monster.showZf)
                {
                    if (pet.HasPetNewZfSave)

                    {
                        Int64 hpFix = 0;
                        Int64 physicalAttackFix = 0;
                        Int64 physicalDefenseFix = 0;
                        Int64 agileFix = 0;

                        // Sums each stat's bonus over every petNewZfSave entry; skipping zero
                        // values gives the same sum as adding them.
                        if (pet.petNewZfSave != null)
                        {
                            foreach (var item in pet.petNewZfSave)
                            {
                                if (item.Value.hpMaxFix != 0)
                                {
                                    hpFix += item.Value.hpMaxFix;
                                }
                                if (item.Value.physicalAttackFix != 0)
                                {
                                    physicalAttackFix += item.Value.physicalAttackFix;
                                }
                                if (item.Value.physicalDefenseFix != 0)
                                {
                                    physicalDefenseFix += item.Value.physicalDefenseFix;
                                }
                                if (item.Value.agileFix != 0)
                                {
                                    agileFix += item.Value.agileFix;
                                }

                            }
                        }

                        // Base is the total minus the summed bonus, e.g. hpMax 1200 with entries
                        // of 150 and 50 gives hpFix 200 and the text "1000 + (200)", with the
                        // bonus wrapped in a rich-text colour tag.
                        Int64 hpBase = pet.hpMax - hpFix;
                        Int64 physicalAttackBase = pet.physicalAttack - physicalAttackFix;
                        Int64 physicalDefenseBase = pet.physicalDefense - physicalDefenseFix;
                        Int64 agileBase = pet.agile - agileFix;

                        m_Ctrl.now[1].text = hpBase.ToString() + " + (<color=#ff0000>" + hpFix.ToString() + "</color>)";
                        m_Ctrl.now[2].text = physicalAttackBase.ToString() + " + (<color=#00D2FF>" + physicalAttackFix.ToString() + "</color>)";
                        m_Ctrl.now[3].text = physicalDefenseBase.ToString() + " + (<color=#fcff01>" + physicalDefenseFix.ToString() + "</color>)";
                        m_Ctrl.now[4].text = agileBase.ToString() + " + (<color=#13fc13>" + agileFix.ToString() + "</color>)";
                    }
                    else
                    {
                        m_Ctrl.now[1].text = pet.hpMax.ToString();
                        m_Ctrl.now[2].text = pet.physicalAttack.ToString();
                        m_Ctrl.now[3].text = pet.physicalDefense.ToString();
                        m_Ctrl.now[4].text = pet.agile.ToString();
                    }
                } 
                else
                {
                    m_Ctrl.now[1].text = pet.hpMax.ToString();
                    m_Ctrl.now[2].text = pet.physicalAttack.ToString();
                    m_Ctrl.now[3].text = pet.physicalDefense.ToString();
                    m_Ctrl.now[4].text = pet.agile.ToString();
                }

            }

            //成长

            var gaPhy = Singleton<PetLogic>.Instance.CaclePetPhysicalAttackGrow(pet);
            // The four growth rates feed both the growth texts and the level-cap projections
            // below, so they are computed once whether or not the growth widgets exist.
            var gdPhy = Singleton<PetLogic>.Instance.CaclePetPhysicalDefenseGrow(pet);
            var ghp = Singleton<PetLogic>.Instance.CaclePetHpGrow(pet);
            var gag = Singleton<PetLogic>.Instance.CaclePetAgileGrow(pet);
            // Slots 1 to 4 follow the same order as the other groups (hp, attack, defense, agile)
            // and show two decimals; slot 0 shows the trans count followed by a localized text.
            if (m_Ctrl.growth[2])
            {
                m_Ctrl.growth[2].text = string.Format("{0:F2}", gaPhy);
                m_Ctrl.growth[3].text = string.Format("{0:F2}", gdPhy);
                m_Ctrl.growth[1].text = string.Format("{0:F2}", ghp);
                m_Ctrl.growth[4].text = string.Format("{0:F2}", gag);
                m_Ctrl.growth[0].text = string.Format("{0}{1}", pet.trans, LanguageUtil.GetLanguageMsgByID(10000179));
            }
            int maxLevel = 140;
            // The level cap comes from config petMaxLevel indexed by trans; both branches
            // overwrite the initial 140.
            var config = Common.m_Configs.GetConfig();

            // A trans count past the end of the list uses the last entry, e.g. list [60, 80, 100]
            // gives 80 for trans 1 and 100 for trans 5; the list needs at least one entry.
            if (pet.trans >= config.petMaxLevel.Count)
            {
                maxLevel = config.petMaxLevel[config.petMaxLevel.Count - 1];
            }
            else
            {
                maxLevel = config.petMaxLevel[(int)pet.trans];
            }

            //预测
            if (m_Ctrl.forecast[0])
            {
                // Each projection is initial stat + (cap − initial level) × growth, truncated to
                // int, e.g. hp 300 at level 1 with growth 12.5 and cap 100 gives 300 + (int)1237.5
                // = 1537.
                m_Ctrl.forecast[0].text = string.Format("{0}", maxLevel);
                m_Ctrl.forecast[1].text = string.Format("{0}", pet.initInfo.hp + (int)((maxLevel - pet.initInfo.level) * ghp));
                m_Ctrl.forecast[2].text = string.Format("{0}", pet.initInfo.physicalAttack + (int)((maxLevel - pet.initInfo.level) * gaPhy));
                m_Ctrl.forecast[3].text = string.Format("{0}", pet.initInfo.physicalDefense + (int)((maxLevel - pet.initInfo.level) * gdPhy));
                m_Ctrl.forecast[4].text = string.Format("{0}", pet.initInfo.agile + (int)((maxLevel - pet.initInfo.level) * gag));
            }

            //总成长值
            string ss = string.Format("{0:F2}", m_PetLogic.CaclePetGrow(pet));
            if (m_Ctrl.allGrow)
            {
                m_Ctrl.allGrow.text = string.Format(LanguageUtil.GetLanguageMsgByID(70358), ss);
            }

            // The same projections are recomputed here so the power estimate does not depend on
            // whether the forecast widgets exist.
            float hp = pet.initInfo.hp + (int)((maxLevel - pet.initInfo.level) * ghp);
            float aPhy = pet.initInfo.physicalAttack + (int)((maxLevel - pet.initInfo.level) * gaPhy);
            float dPhy = pet.initInfo.physicalDefense + (int)((maxLevel - pet.initInfo.level) * gdPhy);
            float ag = pet.initInfo.agile + (int)((maxLevel - pet.initInfo.level) * gag);

            // Hp counts a quarter as much as the other stats, e.g. hp 1537, attack 500, defense
            // 400 and agile 300 give floor(384.25 + 1200) = 1584.
            int power = (int)System.Math.Floor(hp / 4 + aPhy + dPhy + ag); //预测战力

            if (m_Ctrl.power)
            {
                // The first power text shows the pet's score field, not the projection computed
                // above.
                m_Ctrl.power.text = string.Format(LanguageUtil.GetLanguageMsgByID(70356), pet.score);
            }
            if(m_Ctrl.power2)
            {
                // This compares against a fixed 140 rather than the configured maxLevel, so the
                // projected power is blanked only from level 140 on.
                if (pet.level >= 140)
                {
                    m_Ctrl.power2.text = "";
                }
                else
                {
                    m_Ctrl.power2.text = string.Format(LanguageUtil.GetLanguageMsgByID(70357), power);
                }
            }
        }
        else
        {
            // With no pet, numeric texts become "0", the power texts are emptied, and the
            // total-growth label is still formatted with an empty argument.
            if (m_Ctrl.initial[0])
            {
                m_Ctrl.initial[0].text = "0";
                m_Ctrl.initial[1].text = "0";
                m_Ctrl.initial[2].text = "0";
                m_Ctrl.initial[3].text = "0";
                m_Ctrl.initial[4].text = "0";
            }

            if (m_Ctrl.now[0])
            {
                m_Ctrl.now[0].text = "0";
                m_Ctrl.now[1].text = "0";
                m_Ctrl.now[2].text = "0";
                m_Ctrl.now[3].text = "0";
                m_Ctrl.now[4].text = "0";
            }

            if (m_Ctrl.growth[2])
            {
                m_Ctrl.growth[2].text = "0";
                m_Ctrl.growth[3].text = "0";
                m_Ctrl.growth[1].text = "0";
                m_Ctrl.growth[4].text = "0";
                m_Ctrl.growth[0].text = "0";
            }

            if (m_Ctrl.forecast[0])
            {
                m_Ctrl.forecast[0].text = "0";
                m_Ctrl.forecast[1].text = "0";
                m_Ctrl.forecast[2].text = "0";
                m_Ctrl.forecast[3].text = "0";
                m_Ctrl.forecast[4].text = "0";
            }
            if (m_Ctrl.power)
            {
                m_Ctrl.power.text = "";
            }
            if(m_Ctrl.power2)
            {
                m_Ctrl.power2.text = "";
            }
            if (m_Ctrl.allGrow)
            {
                m_Ctrl.allGrow.text = string.Format(LanguageUtil.GetLanguageMsgByID(70358), "");
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the click listener on destroy stops the event from calling ShowInfo on a
        // destroyed screen.
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
    }
    #endregion
}
