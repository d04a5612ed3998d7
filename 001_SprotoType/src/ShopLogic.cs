/*
 * Client handlers for shop booth and new shop server messages. Each handler gets a decoded Sproto
 * message and casts it to the type it is registered for. It then either writes the result into the
 * shared ShopBooth record from MultiDataMgr<ShopBooth>.GetEx(0) or copies fields into a new
 * MessageRouteArg for listeners. Handlers that return null only update that record. Booth lists
 * are replaced by the server's list objects, except the own-booth list, which the up/down and
 * back-on handlers edit entry by entry.
 */
using UnityEngine;
using SprotoType;

public class ShopLogic
{
    //公共摊位
    public MessageRouteArg OnShopBoothAllGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        // Key 0 selects the one ShopBooth record all handlers here share. The cast below assumes
        // only ShopBooth_AllGoods.response arrives here, since any other type leaves res null and
        // the reads below throw.
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        // Empties the old list object in place, so any view still holding it sees it empty, before
        // the field is pointed at the response's list.
        shopBooth.m_ShowBoothList.Clear();
        ShopBooth_AllGoods.response res = _resp as ShopBooth_AllGoods.response;
        // Page and total page count describe the single page the list holds; a new page replaces
        // the previous one rather than appending to it.
        shopBooth.m_ShowPage = res.page;
        shopBooth.m_ShowAllPage = res.allPage;
        shopBooth.m_ShowBoothList = res.shopBoothGoodsInfos;
        return null;
    }
    public MessageRouteArg GetAllShopBoothTypeResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        ShopBooth_GetAllShopBoothType.response res = _resp as ShopBooth_GetAllShopBoothType.response;
        // Type list and its page count are replaced wholesale, without the clearing step used by
        // the all-goods handler.
        shopBooth.m_GetAllShopBoothTypeList = res.shopBoothTypeInfo;
        shopBooth.m_AllShopBoothTypePage = res.allPage;
        return null;
    }
    //上下架
    public MessageRouteArg OnShopBoothGoodsUpDownResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GoodsUpDown.response res = _resp as ShopBooth_GoodsUpDown.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        
        // Operate 1 appends the returned goods; any other value is handled as taking goods down.
        if(res.operate == 1)//上架
        {
            shopBooth.m_MyBoothList.Add(res.shopBoothGoodsInfo);
        }
        else //下架
        {
            // Removes only the first entry whose goodsIndex matches; if none matches, the list is
            // left unchanged.
            for( int i = 0;i < shopBooth.m_MyBoothList.Count;i++)
            {
                if ( shopBooth.m_MyBoothList[i].goodsIndex == res.shopBoothGoodsInfo.goodsIndex)
                {
                    shopBooth.m_MyBoothList.RemoveAt(i);
                    break;
                }
            }
            
        }
        MessageRouteArg route = new MessageRouteArg();
        // Listeners get the raw operate value cast to ShopBoothOperate, whichever branch ran.
        route.operate = (ShopBoothOperate)res.operate;
        return route;
    }
    //自身拥有可上架宠物或物品
    public MessageRouteArg OnShopBoothGoodsSelfResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GoodsSelf.response res = _resp as ShopBooth_GoodsSelf.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        // Own-booth list is replaced by the server's list of pets and items that can be put up for
        // sale.
        shopBooth.m_MyBoothList.Clear();
        shopBooth.m_MyBoothList = res.shopBoothGoodsInfos;
        MessageRouteArg route = new MessageRouteArg();
        route.operate = ShopBoothOperate.NONE;
        return null;
    }
   
    //这个用于获取强制列表
    public MessageRouteArg OnShopBoothGetFouceGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GetFouceGoods.response res = _resp as ShopBooth_GetFouceGoods.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        // Forced goods list is replaced wholesale by the response's list.
        shopBooth.m_ForceBoothList.Clear();
        shopBooth.m_ForceBoothList = res.fouceGoodsInfos;
        return null;

    }

    public MessageRouteArg OnShopBoothFouceGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_FouceGoods.response res = _resp as ShopBooth_FouceGoods.response;
       MessageRouteArg route = new MessageRouteArg();
       // Only the fouce type is passed on; the booth record is not touched.
       route.fouceType = (ShopBoothFouceType)res.fouceType;
        return route;
    }
    
    //购买
    public MessageRouteArg OnShopBoothBuyGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_BuyGoods.response res = _resp as ShopBooth_BuyGoods.response;

        MessageRouteArg route = new MessageRouteArg();
        // Goods index and result code go to listeners; no local list changes on a purchase.
        route.goodsIndex = res.goodsIndex;
        route.result = res.result;
        return route;
    }

    //上架与摘下
    public MessageRouteArg OnShopBoothGoodsBackResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GoodsBackOn.response res = _resp as ShopBooth_GoodsBackOn.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);

        if (res.HasNewShopBoothGoodsInfo)  //HasNewShopBoothGoodsInfo后跟的是返回值
        {
            // New goods are appended before old goods are removed. If both share a goodsIndex,
            // [A(5)] becomes [A(5), B(5)], and the removal takes the first match A, leaving
            // [B(5)].
            shopBooth.m_MyBoothList.Add(res.newShopBoothGoodsInfo);
        }
        if (res.HasOldShopBoothGoodsInfo)
        {
            for (int i = 0; i < shopBooth.m_MyBoothList.Count; i++)
            {
                if (shopBooth.m_MyBoothList[i].goodsIndex == res.oldShopBoothGoodsInfo.goodsIndex)
                {
                    shopBooth.m_MyBoothList.RemoveAt(i);
                    break;
                }
            }
        }

        MessageRouteArg route = new MessageRouteArg();
        // Route always reports UP, whichever of the two parts the response held.
        route.operate = ShopBoothOperate.UP;
        return route;
    }
    //获取摊位出售商品
    public MessageRouteArg OnShopBoothGetSellingGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GetSellingGoods.response res = _resp as ShopBooth_GetSellingGoods.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        shopBooth.m_SellingBoothList = res.sellGoodsInfo;
        return null;
    }
    //获取摊位记录
    public MessageRouteArg OnShopBoothGetShopBoothRecordResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GetShopBoothRecord.response res = _resp as ShopBooth_GetShopBoothRecord.response;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        // Record type BUY fills the buy record list; every other value fills the sell list.
        if(res.recordType == (int)ShopBoothRecordType.BUY)
        {
            shopBooth.m_BuyRecordList = res.reocrdInfos;
        }
        else
        {
            shopBooth.m_SellRecordList = res.reocrdInfos;
        }
        MessageRouteArg route = new MessageRouteArg();
        route.recordType = (ShopBoothRecordType)res.recordType;
        return route;
    }
    //请求
    public MessageRouteArg OnShopBoothGoodsSelledNotifyResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GoodsSelledNotify.request res = _resp as ShopBooth_GoodsSelledNotify.request;
        ShopBooth shopBooth = MultiDataMgr<ShopBooth>.GetEx(0);
        // Sets the sell refresh flag on the shared booth record each time a sold notice arrives.
        shopBooth.m_refreshSellFlag = true;
        // Goods type PROP looks shopBoothId up as an item config; any other type looks it up as a
        // monster config.
        if ((ShopGoodsType)res.goodsType == ShopGoodsType.PROP)
        {
            Common.m_Configs.GetItemByID((int)res.shopBoothId);
        }
        else
        {
            Common.m_Configs.GetMonsterByID((int)res.shopBoothId);
        }
        return null;
    }
    //得到出售商品的收益
    public MessageRouteArg OnGetSelledGoodsPriceResponse(Sproto.SprotoTypeBase _resp, long rid)
    {
        ShopBooth_GetSelledGoodsPrice.response res = _resp as ShopBooth_GetSelledGoodsPrice.response;
        MessageRouteArg route = new MessageRouteArg();
        route.result = res.result;
        return route;
    }
    public MessageRouteArg MyItemShopGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {      
        // Item and pet handlers write their lists into the same newshopGoodList field, together
        // with the upload flag.
        Other_MyItemShopGoods.response res = _resp as Other_MyItemShopGoods.response;
        MessageRouteArg route = new MessageRouteArg();
        route.newshopGoodList = res.itemList;
        route.isUploadOk = res.isUploadOk;
        return route;
    }
    public MessageRouteArg MyPetShopGoodsResponse(Sproto.SprotoTypeBase _resp, long rid)
    {        
        Other_MyPetShopGoods.response res = _resp as Other_MyPetShopGoods.response;       
        MessageRouteArg route = new MessageRouteArg();
        route.newshopGoodList = res.petList;
        route.isUploadOk = res.isUploadOk;
        return route;
    }
    public MessageRouteArg GetNewShopBoothGoodType(Sproto.SprotoTypeBase _resp, long rid)
    {

        Other_GetNewShopBoothGoodType.response res = _resp as Other_GetNewShopBoothGoodType.response;
        MessageRouteArg route = new MessageRouteArg();
        // type, page and maxPage arrive as long and are narrowed to int for the route.
        route.newShopTypeList = res.goodId;
        route.newShopType = (int)res.type;
        route.page = (int)res.page;
        route.maxPage = (int)res.maxPage;
        return route;
    }
    public MessageRouteArg GetNewShopBoothGoodInfo(Sproto.SprotoTypeBase _resp, long rid)
    {
        Other_GetNewShopBoothGoodInfo.response res = _resp as Other_GetNewShopBoothGoodInfo.response;
        MessageRouteArg route = new MessageRouteArg();
        route.newShopType = (int)res.type;
        route.newshopGoodInfoList = res.newshopGoodInfo;
        route.page = (int)res.page;
        route.maxPage = (int)res.maxPage;
        return route;
    }
    public MessageRouteArg GetNewShopBoothByIndex(Sproto.SprotoTypeBase _resp, long rid)
    {
        Other_GetNewShopGoodByIndex.response res = _resp as Other_GetNewShopGoodByIndex.response;
        MessageRouteArg route = new MessageRouteArg();
        route.newShopType = (int)res.type;
        // Both petInfo and itemInfo are copied whatever the type; price and currency are narrowed
        // to int.
        route.petInfo = res.petInfo;
        route.itemInfo = res.itemInfo;
        route.price = (int)res.price;
        route.currency = (int)res.currency;
        return route;
    }
    public MessageRouteArg NewShopBuyGood(Sproto.SprotoTypeBase _resp, long rid)
    {
        Other_NewShopBuyGood.response res = _resp as Other_NewShopBuyGood.response;
        MessageRouteArg route = new MessageRouteArg();
        route.buyOk = res.buyOk;
        return route;
    }
    public MessageRouteArg NewShopGetRecord(Sproto.SprotoTypeBase _resp, long rid)
    {
        Other_NewShopGetRecord.response res = _resp as Other_NewShopGetRecord.response;
        MessageRouteArg route = new MessageRouteArg();
        route.newshopRecordInfoList = res.newshopRecordInfoList;
        route.newShopType = (int)res.type;
        return route;
    }
}
