/*
 * Fills a fixed list of text slots with an item definition's stat values. Updata reads eighteen
 * min/max pairs from the definition and writes each to its own slot in symbols, indices 0 to 17. A
 * pair with equal bounds shows a single number and any other pair shows "min~max". The controller
 * reference is taken in OnInit, so Updata only works after initialisation.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class ItemRightInfoDataScreen : SubScreenBase
{
    /// <summary>
    /// Typed view of the base ctrl, set by the cast in OnInit.
    /// </summary>
    private ItemRightInfoDataCtrl m_Ctrl;

    public ItemRightInfoDataScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // The cast throws if the attached controller is not an ItemRightInfoDataCtrl.
        m_Ctrl = (ItemRightInfoDataCtrl)ctrl;
    }

    /// <summary>
    /// Every pair follows the same rule. When the bounds are equal, only the minimum is written, so
    /// hpMin 15 and hpMax 15 shows "15". When they differ, the text is "min~max", so hpMin 10 and
    /// hpMax 20 shows "10~20". The order is min then max as stored and is never swapped, so hpMin
    /// 20 and hpMax 10 shows "20~10". symbols must hold at least 18 entries, or a later assignment
    /// throws.
    /// </summary>
    public void Updata(ItemDefine define)
    {
        // Slot 0: hp.
        if (define.hpMax == define.hpMin)
        {
            m_Ctrl.symbols[0].text = define.hpMin.ToString();

        }
        else
        {
            m_Ctrl.symbols[0].text = string.Format("{0}~{1}", define.hpMin, define.hpMax);
        }

        // Slot 1: mp.
        if (define.mpMax == define.mpMin)
        {
            m_Ctrl.symbols[1].text = define.mpMin.ToString();

        }
        else
        {
            m_Ctrl.symbols[1].text = string.Format("{0}~{1}", define.mpMin, define.mpMax);
        }

        // Slot 2: attack count. The comparison is written min-first here, with the same result as
        // the other slots.
        if (define.attackCountMin == define.attackCountMax)
        {
            m_Ctrl.symbols[2].text = define.attackCountMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[2].text = string.Format("{0}~{1}", define.attackCountMin, define.attackCountMax);
        }

        // Slots 3 to 9 hold physical attack, physical defense, agile, luck, charm, physical dodge
        // and physical crit, in that order.
        if (define.physicalAttackMin == define.physicalAttackMax)
        {
            m_Ctrl.symbols[3].text = define.physicalAttackMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[3].text = string.Format("{0}~{1}", define.physicalAttackMin, define.physicalAttackMax);
        }

        if (define.physicalDefenseMin == define.physicalDefenseMax)
        {
            m_Ctrl.symbols[4].text = define.physicalDefenseMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[4].text = string.Format("{0}~{1}", define.physicalDefenseMin, define.physicalDefenseMax);
        }

        if (define.agileMin == define.agileMax)
        {
            m_Ctrl.symbols[5].text = define.agileMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[5].text = string.Format("{0}~{1}", define.agileMin, define.agileMax);
        }

        if (define.luckMin == define.luckMax)
        {
            m_Ctrl.symbols[6].text = define.luckMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[6].text = string.Format("{0}~{1}", define.luckMin, define.luckMax);
        }

        if (define.charmMin == define.charmMax)
        {
            m_Ctrl.symbols[7].text = define.charmMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[7].text = string.Format("{0}~{1}", define.charmMin, define.charmMax);
        }

        if (define.physicalDodgeMin == define.physicalDodgeMax)
        {
            m_Ctrl.symbols[8].text = define.physicalDodgeMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[8].text = string.Format("{0}~{1}", define.physicalDodgeMin, define.physicalDodgeMax);
        }

        if (define.physicalCritMin == define.physicalCritMax)
        {
            m_Ctrl.symbols[9].text = define.physicalCritMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[9].text = string.Format("{0}~{1}", define.physicalCritMin, define.physicalCritMax);
        }

        // Slots 10 to 16 hold the poison, paralysis, sleep, stone, drunk, chaos and dizziness
        // resists.
        if (define.poisonResistMin == define.poisonResistMax)
        {
            m_Ctrl.symbols[10].text = define.poisonResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[10].text = string.Format("{0}~{1}", define.poisonResistMin, define.poisonResistMax);
        }

        if (define.paralysisResistMin == define.paralysisResistMax)
        {
            m_Ctrl.symbols[11].text = define.paralysisResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[11].text = string.Format("{0}~{1}", define.paralysisResistMin, define.paralysisResistMax);
        }

        if (define.sleepResistMin == define.sleepResistMax)
        {
            m_Ctrl.symbols[12].text = define.sleepResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[12].text = string.Format("{0}~{1}", define.sleepResistMin, define.sleepResistMax);
        }

        if (define.stoneResistMin == define.stoneResistMax)
        {
            m_Ctrl.symbols[13].text = define.stoneResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[13].text = string.Format("{0}~{1}", define.stoneResistMin, define.stoneResistMax);
        }

        if (define.drunkResistMin == define.drunkResistMax)
        {
            m_Ctrl.symbols[14].text = define.drunkResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[14].text = string.Format("{0}~{1}", define.drunkResistMin, define.drunkResistMax);
        }

        if (define.chaosResistMin == define.chaosResistMax)
        {
            m_Ctrl.symbols[15].text = define.chaosResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[15].text = string.Format("{0}~{1}", define.chaosResistMin, define.chaosResistMax);
        }

        if (define.dizzinessResistMin == define.dizzinessResistMax)
        {
            m_Ctrl.symbols[16].text = define.dizzinessResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[16].text = string.Format("{0}~{1}", define.dizzinessResistMin, define.dizzinessResistMax);
        }

        // Slot 17, the last index written: barrier resist.
        if(define.barrierResistMin == define.barrierResistMax)
        {
            m_Ctrl.symbols[17].text = define.barrierResistMin.ToString();
        }
        else
        {
            m_Ctrl.symbols[17].text= string.Format("{0}~{1}", define.barrierResistMin, define.barrierResistMax);
        }
    }
}
