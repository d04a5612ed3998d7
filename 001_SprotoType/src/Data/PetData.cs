/*
 * Serializable config for a pet data group. PetDataDefine carries an order, group name and image
 * ids, the pet ids in the group, and several lists of one shared PetDataInfo row used for catch,
 * text, make, collection and specilArua entries. Star and arua rank values are plain int lists.
 * All lists start empty and both collect tip strings start empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// One row type backs every PetDataInfo list on PetDataDefine, so each list draws on the same
    /// item, pet, currency, scId, point and aruaStr fields; unset ints read as 0 and aruaStr reads
    /// as empty.
    /// </summary>
    [Serializable]
    public class PetDataInfo
    {
        public long itemId;
        public int itemNum;
        public long petId;
        public PetDataInfooEnumA currencyType;
        public int currencyValue;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public int petImage;
        public int scId;
        public int point;
        /// <summary>
        /// notDelPet is false on a new row.
        /// </summary>
        public bool notDelPet;
        public string aruaStr = "";
    }
    
    [Serializable]
    public class PetDataDefine 
    {
            //ID
            public int ID;  
            //order
            public int order;
            //group
            public long GroupName;
            //imageID
            public long ImageID;
            //PetId
            public List<long> PetId = new List<long>();
            //catchinfo
            public List<PetDataInfo> CatchInfo = new List<PetDataInfo>();
            //txtcn
            public List<PetDataInfo> TxtCn = new List<PetDataInfo>();
            //txttn  
            public List<PetDataInfo> TxtTn = new List<PetDataInfo>();
            //makeinfo
            public List<PetDataInfo> MakeInfo = new List<PetDataInfo>();
            //collectinfo
            public List<PetDataInfo> collectInfo = new List<PetDataInfo>();
            /// <summary>
            /// allCollectInfo sits beside collectInfo with the same row type and also starts empty.
            /// </summary>
            public List<PetDataInfo> allCollectInfo = new List<PetDataInfo>();
            //collecttip
            public string collectTipCn = "";
            //collecttip
            public string collectTipTn = "";
            //starinfo 
            public List<int> starInfo = new List<int>();
             //rankarua
            public List<int> rankArua = new List<int>();
            /// <summary>
            /// riderankArua is a separate int list next to rankArua.
            /// </summary>
            public List<int> riderankArua = new List<int>();
            //specilarua
            public List<PetDataInfo> specilArua = new List<PetDataInfo>();
    }
}
