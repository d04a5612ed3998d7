/*
 * Serializable config for pet rank data keyed by ID and linked to a petDataId, with Cn and Tn
 * strings and two lists of PetRankDataInfo rows.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    /// <summary>
    /// Row with item and pet ids as long, a currency type and value, attribute, skill and arua ids,
    /// a rankNum and a lanStr that starts empty.
    /// </summary>
    [Serializable]
    public class PetRankDataInfo
    {
        public long itemId;
        public int itemNum;
        public long petId;
        public PetRankDataInfooEnumA currencyType;
        public int currencyValue;
        public int petLevel;
        public int attrId;
        public int skillId;
        public int skillLevel;
        public int rankNum;
        public int aruaId;
        public string lanStr = "";
    }
    
    [Serializable]
    public class PetRankDataDefine 
    {
            //ID
            public int ID;  
            //PetDataId
            public int petDataId;
            //Lan-Cn
            public string lanCn = "";
            //Lan-Tn
            public string lanTn = "";
            //消耗列表
            public List<PetRankDataInfo> petRankAruaList = new List<PetRankDataInfo>();
            //人物设置
            public List<PetRankDataInfo> roleRankAruaList = new List<PetRankDataInfo>();
    }
}
