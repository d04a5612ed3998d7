/*
 * Serializable shapes for rank rewards: an item with its count plus a currency type and value, and
 * a define keyed by a long ID.
 */
using System;

namespace Data
{
    [Serializable]
    public class ReChargeRankInfo
    {
        public long itemId;
        public int itemNum;
        public int currencyType;
        public int currencyValue;
    }

    [Serializable]
    public class ReChargeRankDefine 
    {
            //ID
            public long ID;       
    }
}
