/*
 * Holds the client-side state of the booth screens. This covers the player's own booth goods, the
 * goods shown on the current page, the forced and selling lists, buy and sell records, and booth
 * types keyed by a long id. It has no logic; other code fills and reads these fields.
 */
using UnityEngine;
using System.Collections.Generic;
using Data;
using SprotoType;
public class ShopBooth:MultiSingleton
{
    /// <summary>
    /// Paging starts at 0 for both the current page and the total page count.
    /// </summary>
    public long m_ShowPage = 0;
    public long m_ShowAllPage = 0;
    public bool m_refreshSellFlag = false;
    public List<SprotoType.ShopBoothGoodsInfo> m_MyBoothList = new List<SprotoType.ShopBoothGoodsInfo>();
    public List<SprotoType.ShopBoothGoodsInfo> m_ShowBoothList = new List<SprotoType.ShopBoothGoodsInfo>();
    public List<SprotoType.ShopBoothGoodsInfo> m_ForceBoothList = new List<SprotoType.ShopBoothGoodsInfo>();
    public List<SprotoType.ShopBoothGoodsInfo> m_SellingBoothList = new List<SprotoType.ShopBoothGoodsInfo>();
    public List<SprotoType.ShopBooth_GetShopBoothRecord.response.RecordInfo> m_BuyRecordList = new List<SprotoType.ShopBooth_GetShopBoothRecord.response.RecordInfo>();
    public List<SprotoType.ShopBooth_GetShopBoothRecord.response.RecordInfo> m_SellRecordList = new List<SprotoType.ShopBooth_GetShopBoothRecord.response.RecordInfo>();
    public long m_AllShopBoothTypePage = 0;
    public Dictionary<long, SprotoType.ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo> m_GetAllShopBoothTypeList = new Dictionary<long, SprotoType.ShopBooth_GetAllShopBoothType.response.ShopBoothTypeInfo>();
}
