/*
 * Computes a fusion result code for two pets and lists the skills they pass on. GetPetFusionCode
 * looks up both pets' petType in config and uses the pair, through PetTable, to choose a row of
 * FusionTable. It then picks one elemental attribute from each pet and maps that pair, through
 * PropertyTable, to a column. GetPetFusionSkill does not use the tables; it reads both pets' skill
 * lists from the Role singleton.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using Data;

public class PetMixInfo
{
    private const int MAXTABLE_X = 29;
    /// <summary>
    /// Bounds both petType values in GetPetFusionCode, matching the 29 rows and 29 columns of
    /// PetTable.
    /// </summary>
    private const int MAXTABLE_Y = 29;
    private const int MAXFTABLE_X = 11;
    private const int MAXFTABLE_Y = 16;

    /// <summary>
    /// Indexed as [subPetType, mainPetType]; every entry lies in 0..10, so it is a valid row of the
    /// 11-row FusionTable. It is not symmetric, so swapping main and sub can change the row: [0,3]
    /// is 2 but [3,0] is 1.
    /// </summary>
    public int[,] PetTable = {
            {1, 2, 5, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 5, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5},
            {2, 5, 1, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1},
            {5, 1, 2, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2},

            {1, 2, 5, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5},
            {2, 5, 1, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1},
            {2, 1, 2, 1, 2, 2, 2, 5, 5, 1, 2, 5, 2, 1, 2, 1, 2, 5, 2, 1, 2, 1, 2, 5, 2, 5, 2, 1, 2},

            {1, 2, 5, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 1},
            {2, 5, 1, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 2},
            {10, 3, 10, 3, 10, 8, 10, 8, 10, 3, 10, 3, 10, 8, 10, 8, 10, 3, 10, 3, 10, 8, 10, 8, 10, 8, 10, 3, 10},

            {3, 8, 3, 8, 3, 10, 3, 10, 8, 3, 3, 8, 3, 8, 3, 10, 3, 10, 3, 8, 3, 8, 3, 10, 3, 10, 3, 8, 3},
            {3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8},
            {5, 1, 5, 1, 5, 2, 5, 2, 5, 1, 5, 5, 5, 1, 5, 2, 5, 2, 5, 1, 5, 1, 5, 2, 5, 2, 5, 1, 5},

            {8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10},
            {10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3},
            {3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8},

            {5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1},
            {9, 0, 9, 0, 9, 4, 9, 4, 9, 0, 9, 0, 9, 4, 9, 4, 9, 0, 9, 0, 9, 4, 9, 4, 9, 0, 9, 4, 9},
            {1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2},

            {6, 0, 6, 0, 6, 9, 6, 9, 6, 0, 6, 0, 6, 9, 6, 9, 6, 0, 6, 0, 6, 9, 6, 9, 6, 0, 6, 9, 6},
            {4, 6, 4, 6, 4, 9, 4, 9, 4, 6, 4, 6, 4, 9, 4, 9, 4, 6, 4, 6, 4, 9, 4, 9, 4, 6, 4, 9, 4},
            {8, 3, 8, 3, 8, 10, 8, 10, 8, 3, 8, 3, 8, 10, 8, 10, 8, 3, 8, 3, 8, 10, 8, 10, 8, 3, 8, 10, 8},

            {8, 10, 3, 8, 10, 3, 8, 10, 10, 3, 8, 10, 3, 8, 10, 3, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10},
            {1, 2, 5, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5},
            {0, 4, 0, 4, 0, 6, 0, 6, 0, 4, 0, 4, 0, 6, 0, 6, 0, 4, 0, 4, 0, 6, 0, 4, 0, 6, 0, 4, 0},

            {1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2, 5, 1, 2},
            {3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8},
            {10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3, 8, 10, 3},

            {2, 1, 2, 1, 5, 1, 5, 1, 2, 1, 2, 1, 5, 1, 5, 1, 2, 1, 2, 1, 5, 1, 5, 1, 2, 1, 2, 5, 1},
            {6, 9, 6, 9, 6, 0, 6, 0, 6, 9, 6, 9, 6, 0, 6, 0, 6, 9, 6, 9, 6, 0, 6, 0, 6, 9, 6, 0, 6}
    };

    /// <summary>
    /// Maps a (main element, sub element) pair to a FusionTable column, using 0 earth, 1 water, 2
    /// fire and 3 wind as assigned in GetPetFusionCode; its 16 entries are 0..15, each once, and
    /// equal elements on the diagonal give 0..3.
    /// </summary>
    private int[,] PropertyTable = new int[4, 4] {
        {0, 4, 5, 6},
        {7, 1, 8, 9},
        {10, 11, 2, 12},
        {13, 14, 15, 3}
    };

    /// <summary>
    /// Rows are chosen by PetTable and columns by PropertyTable, and the stored value is returned
    /// unchanged as the fusion code.
    /// </summary>
    public int[,] FusionTable = new int[11, 16] {
        {1984, 1985, 1986, 1987, 1984, 1987, 1984, 1985, 1985, 1985, 1986, 1986, 1986, 1987, 1984, 1987},
        {1996, 1997, 1998, 1999, 1996, 1996, 1999, 1996, 1997, 1997, 1998, 1998, 1998, 1999, 1999, 1998},
        {2000, 2001, 2002, 2003, 2000, 2000, 2000, 2001, 2001, 2001, 2002, 2001, 2002, 2003, 2003, 2003},
        {2016, 2020, 2018, 2019, 2020, 2016, 2016, 2017, 2017, 2017, 2018, 2018, 2018, 2016, 2019, 2019},
        {2025, 2026, 2027, 2028, 2025, 2025, 2025, 2026, 2026, 2026, 2027, 2026, 2027, 2025, 2028, 2028},
        {2012, 2013, 2014, 2015, 2013, 2012, 2012, 2013, 2014, 2013, 2014, 2014, 2015, 2012, 2015, 2015},
        {2004, 2005, 2006, 2007, 2005, 2004, 2004, 2005, 2005, 2005, 2006, 2006, 2006, 2007, 2007, 2006},
        {1988, 1989, 1990, 1991, 1989, 1988, 1988, 1989, 1990, 1989, 1990, 1988, 1991, 1988, 1991, 1991},
        {2021, 2022, 2023, 2024, 2021, 2021, 2021, 2021, 2023, 2022, 2023, 2023, 2024, 2024, 2024, 2024},
        {1992, 1993, 1994, 1994, 1995, 1992, 1992, 1995, 1993, 1993, 1995, 1993, 1994, 1994, 1994, 1994},
        {2008, 2009, 2010, 2011, 2008, 2008, 2011, 2008, 2010, 2009, 2010, 2010, 2010, 2011, 2011, 2011}
    };

    /// <summary>
    /// Returns -1 when either petType is outside 0..28, otherwise FusionTable[PetTable[sub, main],
    /// PropertyTable[mainElement, subElement]]. For example, both types 0 give row PetTable[0,0] =
    /// 1; if both pets have only earth the column is 0, so the result is 1996.
    /// </summary>
    public int GetPetFusionCode(SprotoType.PetInfo mainPetInfo, SprotoType.PetInfo subPetInfo)
    {
        Data.MonsterDefine mainPetDefine = Common.m_Configs.GetMonsterByID(mainPetInfo.petId);
        Data.MonsterDefine subPetDefine = Common.m_Configs.GetMonsterByID(subPetInfo.petId);

        int mainPetType = mainPetDefine.petType;
        int subPetType = subPetDefine.petType;

        if (mainPetType < 0 || mainPetType >= MAXTABLE_Y)
        {
            return -1;
        }

        if (subPetType < 0 || subPetType >= MAXTABLE_Y)
        {
            return -1;
        }

        int fusionTableX = PetTable[subPetType, mainPetType];

        int mainAttIndex = 0;
        int subAttIndex = 0;

        // Collects, in earth, water, fire, wind order, the element indexes whose value on the main
        // pet is above zero; mainAttIndex ends as their count (0..4) and unused slots stay -1.
        int[] mainTableIndex = new int[4] { -1, -1, -1, -1 };

        if (mainPetInfo.earth > 0)
        {
             mainTableIndex[mainAttIndex++] = 0;
        }

        if (mainPetInfo.water > 0)
        {
            mainTableIndex[mainAttIndex++] = 1;
        }

        if (mainPetInfo.fire > 0)
        {
            mainTableIndex[mainAttIndex++] = 2;
        }

        if (mainPetInfo.wind > 0)
        {
            mainTableIndex[mainAttIndex++] = 3;
        }

        // Same collection for the sub pet.
        int[] subTableIndex = new int[4] { -1, -1, -1, -1 };

        if (subPetInfo.earth > 0)
        {
            subTableIndex[subAttIndex++] = 0;
        }

        if (subPetInfo.water > 0)
        {
            subTableIndex[subAttIndex++] = 1;
        }

        if (subPetInfo.fire > 0)
        {
            subTableIndex[subAttIndex++] = 2;
        }

        if (subPetInfo.wind > 0)
        {
            subTableIndex[subAttIndex++] = 3;
        }

        // Only consulted when a pet has two or more positive elements.
        System.Random rd = new System.Random();

        int mainIndex = 0;
        // With one element it is taken directly, and with none slot 0 still holds -1. With
        // several, one is picked at random: water and fire give {1, 2, -1, -1}, and Next() % 2
        // selects 1 or 2.
        if (mainAttIndex <= 1)
        {
            mainIndex = mainTableIndex[0];
        }
        else
        {
            mainIndex = mainTableIndex[(rd.Next()%mainAttIndex)];
        }

        // A pet with no positive element is treated as earth (0), keeping the PropertyTable index
        // in range.
        if (mainIndex < 0)
        {
            mainIndex = 0;
        }


        int subIndex = 0;
        if (subAttIndex <= 1)
        {
            subIndex = subTableIndex[0];
        }
        else
        {
            subIndex = subTableIndex[(rd.Next()%subAttIndex)];
        }

        if (subIndex < 0)
        {
            subIndex = 0;
        }


        // For example, main fire (2) and sub wind (3) give PropertyTable[2,3] = 12.
        int fusionTableY = PropertyTable[mainIndex, subIndex];

        return FusionTable[fusionTableX, fusionTableY];
    }

    /// <param name="mainPetIndex">宠物1的索引</param>
    /// <param name="subPetIndex">宠物2的索引</param>
    public List<SprotoType.SkillInfo> GetPetFusionSkill(long mainPetIndex, long subPetIndex)
    {
        // The result holds the main pet's inheritable skills first, then the sub pet's; a skill
        // present on both pets is added once for each.
        List<SprotoType.SkillInfo> skillList = new List<SprotoType.SkillInfo>();

        Role role = Singleton<Role>.Instance;
        
        List<SprotoType.SkillInfo> mainSkillList = role.petInfos[mainPetIndex].skills;

        
        for (int cur = 0; cur < mainSkillList.Count; cur++)
        {
            // The battle definition key combines id and level as skillId * 1000 + skillLevel, so
            // skill 12 at level 3 looks up 12003; only skills whose definition has inherited set
            // are kept.
            SkillBattleDefine skillDef = Common.m_Configs.GetSkillBattleByID(mainSkillList[cur].skillId * 1000 + mainSkillList[cur].skillLevel);
            if (skillDef.inherited)
            {
                skillList.Add(mainSkillList[cur]);
            }
            
        }

        List<SprotoType.SkillInfo> subSkillList = role.petInfos[subPetIndex].skills;

        for (int cur = 0; cur < subSkillList.Count; cur++)
        {
            SkillBattleDefine skillDef = Common.m_Configs.GetSkillBattleByID(subSkillList[cur].skillId * 1000 + subSkillList[cur].skillLevel);

            if (skillDef.inherited)
            {
                skillList.Add(subSkillList[cur]);
            }
        }

        return skillList;
    }
}
