/*
 * Serializable config for a grow plan keyed by ID, holding GrowReward rows whose fields are all
 * long.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class GrowReward
    {
        public long itemId;
        public long petId;
        public long  currencyType;
        public long currencyValue;
        public long lv;
        public long trans;
        /// <summary>
        /// num starts at 1 rather than 0 on a newly built row.
        /// </summary>
        public long num = 1;
    }

    [Serializable]
    public class ReChargeGrowDefine 
    {
            //ID
            public int ID;    
            //items
            public List<GrowReward> rewards = new List<GrowReward>();
    }
}
