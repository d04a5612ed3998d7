/*
 * Serializable config for a transfer point: OtherTransferDefine pairs an ID and a long name value
 * with a transferPoint and a list of conditions.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// One condition row covering item, pet, finished task and currency values, with ids as long
    /// and counts as int.
    /// </summary>
    [Serializable]
    public class otransrequireInfo
    {
        public long itemId;
        public int itemNum;
        public long petId;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public long finshTaskId;
        public otranscurrencyEnum currencyType;
        public int currencyValue;
    }

    [Serializable]
    public class OtherTransferDefine 
    {
            //ID
            public int ID;
            //name
            public long name;
            //point
            public transferPoint point = new transferPoint();
            //condtion
            public List<otransrequireInfo> condtion = new List<otransrequireInfo>();
    }
}
