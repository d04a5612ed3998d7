/*
 * Serializable config for one booth good keyed by ID, placed by mainGroup and subGroup, with
 * sellType and currency both typed as rewardType.
 */
using System;

namespace Data
{
    [Serializable]
    public class ShopBoothDefine 
    {
            //ID
            public int ID;      
            //goodsId
            public int goodsId;
            //goodsType
            public int goodsType;
            //mainGroup
            public int mainGroup;
            //subGroup
            public int subGroup;
            //售卖类型
            public rewardType sellType;
            //价格
            public rewardType currency;
    }
}
