/*
 * Serializable recharge entry with a float price, a type, an order and several card flags, plus
 * three lists of rechargeReward entries that each carry item, pet, VIP experience and currency
 * amounts.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Data
{
    /// <summary>
    /// None of these fields has an initializer, so any amount that a reward entry does not set
    /// reads as zero.
    /// </summary>
    [System.Serializable]
    public class rechargeReward
    {
        public int itemId;
        public int itemNum;
        public long petId;
        public int vipExp;
        public int petNum;
        public int currencyType;
        public long currencyValue;
    }

    [System.Serializable]
    public class TradeReChargeDefine
    {
        public List<Data.rechargeReward> tRidGet = new List<Data.rechargeReward>();
        public float price;
        public long ID;
        public int type;
        /// <summary>
        /// Like the three reward lists, buyUrlList starts empty rather than null on a new instance.
        /// </summary>
        public List<string> buyUrlList = new List<string>();
        public List<Data.rechargeReward> extraReward = new List<Data.rechargeReward>();
        public List<Data.rechargeReward> reward = new List<Data.rechargeReward>();
        public int order;
        public long name;
        public bool isWeekCard;
        public bool isMonthCard;
        public bool isGrow;
        public bool isYearCard;
        public bool isJiCard;
    }
}
