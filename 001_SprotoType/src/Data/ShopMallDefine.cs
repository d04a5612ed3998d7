/*
 * Serializable config for one mall good keyed by a long ID, with group, goodsId, a default price,
 * daily and weekly limits and a banInfo string that starts empty.
 */
using System;

namespace Data
{
    [Serializable]
    public class ShopMallDefine 
    {
            //ID
            public long ID;   
            //group
            public int group;
            //goodsId
            public int goodsId;
            //priceDefaultInit
            public int priceDefaultInit;
            //dayLimit
            public int dayLimit;
            //weeklyLimit
            public int weeklyLimit;
            //banInfo
            public string banInfo = "";
            
    }
}
