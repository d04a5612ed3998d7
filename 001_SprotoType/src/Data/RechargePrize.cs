/*
 * Serializable config for a recharge tier: a needRechargeDenar amount with a list of
 * ReChargeReward rows.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class ReChargeReward
    {
        public int itemId;
        public int petId;
        public int vipExp;  
        public int currencyType;
        public long currencyValue;
        /// <summary>
        /// num starts at 1, so a row built without setting it still holds a count of one.
        /// </summary>
        public int num = 1;
    }
    
    [Serializable]
    public class ReChargeDefine 
    {
            //ID
            public int ID;    
            //needRechargeDenar
            public int needRechargeDenar;
            //items
            public List<ReChargeReward> items = new List<ReChargeReward>();
    }
}
