/*
 * Two serializable records: an item id and count pair, and an entry keyed by a long ID with a
 * closeFlg flag.
 */
namespace Data
{
    [System.Serializable]
    public class TradeReChargeUrlInfo
    {
        public int itemId;
        public int itemNum;
    }

    [System.Serializable]
    public class TradeReChargeUrlDefine
    {
        public long ID;
        public bool closeFlg;
    }
}
