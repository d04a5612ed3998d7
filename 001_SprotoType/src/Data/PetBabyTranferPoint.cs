/*
 * Serializable config for a pet transfer point, keyed by ID and petId, holding a transferPoint and
 * a list of condition rows.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// Shaped field for field like otransrequireInfo but typed with its own currency enum, so the
    /// two row types cannot be used in place of each other.
    /// </summary>
    [Serializable]
    public class petbabytransrequireInfo
    {
        public long itemId;
        public int itemNum;
        public long petId;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public long finshTaskId;
        public petbabytranscurrencyEnum currencyType;
        public int currencyValue;
    }

    [Serializable]
    public class PetBabyDefine 
    {
            //ID
            public int ID;
            //petId
            public int petId;
            //point
            public transferPoint point = new transferPoint();
            //condtion
            public List<petbabytransrequireInfo> condtion = new List<petbabytransrequireInfo>();
    }
}
