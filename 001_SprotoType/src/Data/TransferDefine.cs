/*
 * Serializable transfer entry that combines an int ID, a transferPoint, a name ID, group, farTeam
 * and vip settings, and a list of transrequireInfo conditions.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class transrequireInfo
    {
        public long itemId;
        public int itemNum;
        public int sameCdkeyNum;
        public long petId;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public long finshTaskId;
        /// <summary>
        /// The currency kind is typed as transcurrencyEnum, and its amount is the int currencyValue
        /// next to it.
        /// </summary>
        public transcurrencyEnum currencyType;
        public int currencyValue;
        public long lanId;
        public long groupId;
    }

    [System.Serializable]
    public class TransferDefine
    {
        public int ID;
        /// <summary>
        /// Constructed up front, so point is never null on a freshly created TransferDefine.
        /// </summary>
        public Data.transferPoint point = new Data.transferPoint();
        public long nameId;
        public List<Data.transrequireInfo> condtion = new List<Data.transrequireInfo>();
        public int group;
        public bool farTeam;
        public int vip;
    }
}
