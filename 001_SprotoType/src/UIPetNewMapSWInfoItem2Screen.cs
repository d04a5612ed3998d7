/*
 * Fills the ultimate potential panel with four growth values at a star level mapped from the
 * monster's quality: a min row from GetPetFourGrowInfoByTrans called with true and a max row
 * called with false, each formatted to two decimals.
 */
using UnityEngine;
using Data;

/// <summary>
/// 造化星灵图 右侧 终极潜力
/// </summary>
public class UIPetNewMapSWInfoItem2Screen : SubScreenBase
{
    private UIPetNewMapSWInfoItem2Ctrl m_Ctrl;
    public UIPetNewMapSWInfoItem2Screen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewMapSWInfoItem2Ctrl;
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
        m_Ctrl.txtMins[0].text = "Min";
        m_Ctrl.txtMaxs[0].text = "Max";

        // Quality 0, 1 and 2 map to star 1, 6 and 7; any other quality leaves star 0.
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

        float atk, spd, def, hp;
        petLogic.GetPetFourGrowInfoByTrans(monsterDefine.ID, petStar, out atk, out spd, out def, out hp,true);
        // Both text lists need at least six entries: index 0 holds the header, indexes 1 to 4 the
        // four values and index 5 the total.
        m_Ctrl.txtMins[1].text = atk.ToString("0.00");
        m_Ctrl.txtMins[2].text = spd.ToString("0.00");
        m_Ctrl.txtMins[3].text = def.ToString("0.00");
        m_Ctrl.txtMins[4].text = hp.ToString("0.00");
        // The total adds speed, defense and HP only, for example 1.10 + 1.20 + 1.30 shows 3.60.
        m_Ctrl.txtMins[5].text = (spd + def + hp).ToString("0.00");

        float atk2, spd2, def2, hp2;
        petLogic.GetPetFourGrowInfoByTrans(monsterDefine.ID, petStar, out atk2, out spd2, out def2, out hp2,false);
        m_Ctrl.txtMaxs[1].text = atk2.ToString("0.00");
        m_Ctrl.txtMaxs[2].text = spd2.ToString("0.00");
        m_Ctrl.txtMaxs[3].text = def2.ToString("0.00");
        m_Ctrl.txtMaxs[4].text = hp2.ToString("0.00");
        m_Ctrl.txtMaxs[5].text = (spd2 + def2 + hp2).ToString("0.00");
    }
}
