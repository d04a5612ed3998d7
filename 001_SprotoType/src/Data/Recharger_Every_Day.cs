/*
 * Serializable config for daily recharge rewards keyed by ID; ReChargeEReward matches
 * ReChargeReward field for field, with num also starting at 1.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class ReChargeEReward
    {
        public int itemId;
        public int petId;
        public int vipExp;  
        public int currencyType;
        public long currencyValue;
        public int num = 1;
    }

    [Serializable]
    public class ReChargeEveryDayDefine
    {
        //ID
        public int ID;
        //items
        public List<ReChargeEReward> items = new List<ReChargeEReward>();
    }
}
