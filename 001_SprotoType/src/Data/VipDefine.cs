/*
 * Serializable VIP data. viprequireInfo is one wide record of requirement and amount fields, and
 * VipDefine reuses that single type for need, setup, vipPower and every reward entry. Any field
 * that a given use does not set stays at zero.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class viprequireInfo
    {
        public long itemId;
        public long extraItemId;
        public int extraItemNum;
        public int floor;
        public int groupId;

        public int x;
        public int y = 0;
        public int needActive;
        public int map;
        public int rmb;
        public int itemNum;
        public int year;
        public int month;
        public int week;
        public int day;
        public long petId;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public int allTime;
        public int petImage;
        public int act;
        public int needExp;
        public int petPoint;
        public long lanId;
        /// <summary>
        /// The currency kind is typed as viprequirecurrencyEnumA, which is a separate enum type
        /// from the one used by transrequireInfo.
        /// </summary>
        public viprequirecurrencyEnumA currencyType;
        public int currencyValue;

        public int damgeProtect;
        public int damgeAdd;

        #region Vip requireThirdScript
        public int currencyValue1;
        #endregion
    }

    [System.Serializable]
    public class VipDefine
    {
        public long ID;
        public long name;
        /// <summary>
        /// need, setup and vipPower are each constructed up front, so they are non-null on a new
        /// VipDefine, and reward starts as an empty list.
        /// </summary>
        public Data.viprequireInfo need = new Data.viprequireInfo();
        public List<Data.viprequireInfo> reward = new List<Data.viprequireInfo>();
        public Data.viprequireInfo setup = new Data.viprequireInfo();
        public Data.viprequireInfo vipPower = new Data.viprequireInfo();
    }
}
