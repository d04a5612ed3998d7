/*
 * Fills the first and second stage panel from the list that GetPetFourGrowInfoByTrans returns for
 * the quality-mapped star with false. The min row takes entries from index 5 and the max row takes
 * them from index 0.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;

/// <summary>
/// 造化星灵图 右侧 一阶 二阶
/// </summary>
public class UIPetNewMapSWInfoItem4Screen : SubScreenBase
{
    private UIPetNewMapSWInfoItem4Ctrl m_Ctrl;
    public UIPetNewMapSWInfoItem4Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapSWInfoItem4Ctrl;
        InitScreen();
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        foreach (var item in m_Ctrl.txtMins)
        {
            item.text = "";
        }
        foreach (var item in m_Ctrl.txtMaxs)
        {
            item.text = "";
        }
    }

    /// <summary>
    /// 界面数据的刷新
    /// </summary>
    /// <param name="monsterDefine"></param>
    public void Updata(MonsterDefine monsterDefine)
    {
        // Index 0 of each row holds the level labels 1 and 140.
        m_Ctrl.txtMins[0].text = "1";
        m_Ctrl.txtMaxs[0].text = "140";

        int petStar = 0;
        if (monsterDefine.quality == 0)
        {
            petStar = 1;
        }
        else if (monsterDefine.quality == 1)
        {
            petStar = 6;
        }
        else if (monsterDefine.quality == 2)
        {
            petStar = 7;
        }

        float atk, spd, def, mHp;
        List<int> allLowAddStatus = Singleton<PetLogic>.Instance.GetPetFourGrowInfoByTrans(monsterDefine.ID, petStar, out atk, out spd, out def, out mHp,false);

        for (int i = 0; i < m_Ctrl.txtMins.Count - 1; i++)
        {
            // Min cell i + 1 shows entry i + 5, so cell 1 shows entry 5, when the list is long
            // enough.
            if (allLowAddStatus.Count > i + 5)
            {
                m_Ctrl.txtMins[i + 1].text = allLowAddStatus[i + 5].ToString();
            }
        }
        // Cell 5 is then overwritten with floor(e5 / 4 + e6 + e7 + e8), so entries 8, 1, 2, 3 give
        // 8; this needs at least nine entries.
        m_Ctrl.txtMins[5].text = ((int)Mathf.Floor(allLowAddStatus[5] / 4 + allLowAddStatus[6] + allLowAddStatus[7] + allLowAddStatus[8])).ToString();

        for (int i = 0; i < m_Ctrl.txtMaxs.Count - 1; i++)
        {
            if (allLowAddStatus.Count > i)
            {
                // Max cell i + 1 shows entry i, so cell 1 shows entry 0.
                m_Ctrl.txtMaxs[i + 1].text = allLowAddStatus[i].ToString();
            }
        }
    }

}
