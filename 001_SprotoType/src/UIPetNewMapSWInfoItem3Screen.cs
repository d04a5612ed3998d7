/*
 * Fills the point range panel for a monster: level labels, the initial potential low and high
 * values from GetPetInitLowMaxValueList, and two growth rows from GetPetFourGrowInfo. All of them
 * use the star level mapped from the monster's quality. InitScreen blanks every text so nothing
 * shows before the first Updata.
 */
using System.Collections.Generic;
using UnityEngine;
using Data;

/// <summary>
/// 造化星灵图 右侧 加点范围
/// </summary>
public class UIPetNewMapSWInfoItem3Screen : SubScreenBase
{
    private UIPetNewMapSWInfoItem3Ctrl m_Ctrl;
    public UIPetNewMapSWInfoItem3Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapSWInfoItem3Ctrl;
        InitScreen();
    }
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.txtMinLevel.text = "";
        m_Ctrl.txtMaxLevel.text = "";
        foreach (var item in m_Ctrl.txtMin1s)
        {
            item.text = "";
        }
        foreach (var item in m_Ctrl.txtMin2s)
        {
            item.text = "";
        }
        foreach (var item in m_Ctrl.txtMax1s)
        {
            item.text = "";
        }
        foreach (var item in m_Ctrl.txtMax2s)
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
        m_Ctrl.txtMinLevel.text = "1";
        m_Ctrl.txtMaxLevel.text = "140";

        // Same quality mapping as the other panels: 0, 1 and 2 give star 1, 6 and 7, and anything
        // else gives 0.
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

        PetLogic petLogic = Singleton<PetLogic>.Instance;

        // true asks for the low list and false for the high one; each must hold at least four
        // values.
        var allPotMinInfo = petLogic.GetPetInitLowMaxValueList(monsterDefine.ID, petStar,true);
        var allPotMaxInfo = petLogic.GetPetInitLowMaxValueList(monsterDefine.ID, petStar,false);

        m_Ctrl.txtMin1s[0].text = allPotMinInfo[0].ToString();
        m_Ctrl.txtMin1s[1].text = allPotMinInfo[1].ToString();
        m_Ctrl.txtMin1s[2].text = allPotMinInfo[2].ToString();
        m_Ctrl.txtMin1s[3].text = allPotMinInfo[3].ToString();
        // Row 4 is floor(v0 / 4 + v1 + v2 + v3), so values 10, 20, 30, 40 give 92 (10 / 4 floored
        // to 2, plus 90).
        m_Ctrl.txtMin1s[4].text = ((int)Mathf.Floor(allPotMinInfo[0] / 4 + allPotMinInfo[1] + allPotMinInfo[2] + allPotMinInfo[3])).ToString();

        m_Ctrl.txtMin2s[0].text = allPotMaxInfo[0].ToString();
        m_Ctrl.txtMin2s[1].text = allPotMaxInfo[1].ToString();
        m_Ctrl.txtMin2s[2].text = allPotMaxInfo[2].ToString();
        m_Ctrl.txtMin2s[3].text = allPotMaxInfo[3].ToString();
        m_Ctrl.txtMin2s[4].text = ((int)Mathf.Floor(allPotMaxInfo[0] / 4 + allPotMaxInfo[1] + allPotMaxInfo[2] + allPotMaxInfo[3])).ToString();

        List<int> allLowAddStatus = petLogic.GetPetFourGrowInfo(monsterDefine.ID, petStar, true);
        // The loop starts at 1, so this header always stays.
        m_Ctrl.txtMax1s[0].text = "Min";
        // Cell i shows growth value i - 1, so the cells run one ahead of the list; cells past the
        // list's end keep their old text.
        for (int i = 1; i < m_Ctrl.txtMax1s.Count; i++)
        {
            if (allLowAddStatus.Count > i - 1)
            {
                m_Ctrl.txtMax1s[i].text = allLowAddStatus[i - 1].ToString();
            }
        }

        List<int> allHighAddStatus = petLogic.GetPetFourGrowInfo(monsterDefine.ID, petStar, false);
        // The max row uses the high list with the same one-place shift under its Max header.
        m_Ctrl.txtMax2s[0].text = "Max";
        for (int i = 1; i < m_Ctrl.txtMax2s.Count; i++)
        {
            if (allLowAddStatus.Count > i - 1)
            {
                m_Ctrl.txtMax2s[i].text = allHighAddStatus[i - 1].ToString();
            }
        }
    }
}
