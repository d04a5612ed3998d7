/*
 * Renders one listing in the goods list and handles its three buttons. Updata stores the listing,
 * row index and type. It then shows the price and expiry, plus either an item (upgrade level and,
 * for CommonRole items, a role model) or a pet (level and star sprite). Buy checks the currency
 * locally, asks for confirmation, then broadcasts OnClickBourseBuyItem. Negotiate opens
 * UINegotiateScreen with a shop link to the seller. A row click broadcasts OnClickBourseGoodsItem
 * with type and index. Handlers are wired once in OnInit and read Info, Index and Type at click
 * time, so they act on the latest Updata.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;
using SprotoType;
using System;
using Data;

public class UIBourseGoodsItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl CommonItemCtrl;
    public CommonPetCtrl CommonPetCtrl;
    public TextMeshProUGUI level;
    public TextMeshProUGUI txtQiangHua;
    public UISetCurrecy currecy;
    public TextMeshProUGUI timeData;
    public Button buy;
    //砍价按钮
    public Button btnNegotiate;
    public Button btn;
    public Image leavel;
    public RawImage raw;
    public TextMeshProUGUI txtID;
}

public class UIBourseGoodsItemScreen : SubScreenBase
{
    private UIBourseGoodsItemCtrl m_Ctrl;

    private newshopTypeListInfo Info;

    private int Index;

    private int Type;

    public UIBourseGoodsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
    : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseGoodsItemCtrl;
        // Only visibility is decided here. The seller ID text itself is written in Updata.
        showSellerRid();
        m_Ctrl.buy.onClick.RemoveAllListeners();
        m_Ctrl.buy.onClick.AddListener(() =>
        {
            //钱不足
            if (!Singleton<RoleLogic>.Instance.CheckCurrencyEnough((RewardType)Info.currency, Info.price))
            {
                // The message template receives the currency image and the price as its two format
                // arguments, and the purchase stops here.
                UITool.ShowRollTipMsgBox(string.Format(Common.GetLanguageMsgByIDEx(31920, 0), Common.GetCurrencyTypeImage((RewardType)Info.currency), Info.price));
                return;
            }
            else
            {
                string itemName = "";
                // count defaults to 1. For items it becomes goodNum, while a pet listing counts as
                // one.
                int count = 1;
                if (Type == (int)ENewShopType.Item)
                {
                    // The listing's goodId must exist in the item config, because its entry is
                    // dereferenced for the ID.
                    itemName = SingletonTemplate<DataManager>.Instance.GetItemNameById(Common.m_Configs.GetItemByID(Info.goodId).ID);
                    count = (int)Info.goodNum;
                }
                else
                {
                    itemName = SingletonTemplate<DataManager>.Instance.GetPetNameById(Common.m_Configs.GetMonsterByID(Info.goodId).ID);
                    count = 1;
                }
                string content = LanguageUtil.GetLanguageMsgByID(70735, itemName, count);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
               new UIConfirmMsgBoxScreenParam(content, (EResult rest) =>
               {
                   if (rest == EResult.Yes)
                   {
                       // This cell only confirms. UIBourseGoodsScreen handles the broadcast and
                       // sends SendNewShopBuyGood.
                       EventManager.OnClickBourseBuyItem.BroadcastMessage(Info, Type);
                   }
               }));
            }
        });

        m_Ctrl.btnNegotiate.onClick.RemoveAllListeners();
        m_Ctrl.btnNegotiate.onClick.AddListener(() =>
        {
            string goodName = "";
            if (Type == (int)ENewShopType.Item)
            {
                goodName = SingletonTemplate<DataManager>.Instance.GetItemNameById(Info.goodId);
            }
            else
            {
                // The pet's own name is used first; the config name is the fallback when it is
                // null or empty.
                goodName = Info.petName;
                if (string.IsNullOrEmpty(goodName))
                {
                    goodName = SingletonTemplate<DataManager>.Instance.GetPetNameById(Info.goodId);
                }
            }
            // The link carries the seller role ID, listing type, uniqueIndex and display name, and
            // the last argument is left empty.
            string text = StringUtil.GetShopBoothLink(Info.sellerRid, Type, Info.uniqueIndex, goodName, "");

            SingletonMono<GameUIManager>.Instance.OpenUI<UINegotiateScreen>(new UINegotiateScreenParameter(Info.sellerRid, text));
        });

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            EventManager.OnClickBourseGoodsItem.BroadcastMessage(Type, Index);
        });
    }

    public void showSellerRid()
    {
        if (m_Ctrl.txtID != null)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.txtID, false);
            // The seller ID label shows only when Role.account is contained in the config's
            // gmCdkey collection.
            if (Common.m_Configs.GetConfig().gmCdkey.Contains(Role.account))
                GameObjectEx.SetActiveEx(m_Ctrl.txtID, true);
        }
    }

    public void Updata(newshopTypeListInfo info, int index, int type)
    {
        Info = info;
        Index = index;
        Type = type;

        UISetCurrecyScreen currecy = new UISetCurrecyScreen(m_Ctrl.currecy);
        currecy.SetCurrecy((ECurrecyType)info.currency, info.price.ToString());
        // overTime is converted from Unix time to a string and formatted into language message
        // 31171.
        m_Ctrl.timeData.text = string.Format(LanguageUtil.GetLanguageMsgByID(31171), Timer.ConvertUnixTimeToStringA(info.overTime));
        // txtQiangHua is hidden first and re-shown only for items with itemLevel above 0, so a
        // reused cell never keeps an old label. For example, itemLevel 5 shows "+5".
        GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, false);
        if (type == (int)ENewShopType.Item)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.CommonItemCtrl, true);
            GameObjectEx.SetActiveEx(m_Ctrl.CommonPetCtrl, false);
            UICommonItemScreen u = new UICommonItemScreen(m_Ctrl.CommonItemCtrl);
            ItemDefine define = Common.m_Configs.GetItemByID(info.goodId);
            u.UpdateItemById(define.ID, (int)info.goodNum);
            GameObjectEx.SetActiveEx(m_Ctrl.leavel, false);
            if (info.itemLevel > 0)
            {
                m_Ctrl.txtQiangHua.text = "+" + info.itemLevel;
                GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, true);
            }
            // This uses the same single-CommonRole-script rule as the category cell: arg[0] is
            // parsed as the model ID and shown under this control's name.
            if (define.scripts.Count == 1 && define.scripts[0] == ItemScript.CommonRole)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
                Role role = Role.Instance;
                long Id = long.Parse(define.arg[0]);
                SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
                SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage(
                 m_Ctrl.name, m_Ctrl.raw, role.roleAttr.rawImageId, Id, 1L, 3L, role.roleAttr.useAruaId,
                  0L, role.roleAttr.lightEffectId, true, 1.3f);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
            }
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.CommonItemCtrl, false);
            GameObjectEx.SetActiveEx(m_Ctrl.CommonPetCtrl, true);
            CommonPetScreen p = new CommonPetScreen(m_Ctrl.CommonPetCtrl);
            // trans, level and petName come from the listing.
            p.UpdatePet(info.goodId, (int)info.trans, (int)info.level, true, info.petName);
            // petStar selects the level sprite, which is visible only while
            // DataManager.isOpenPetUpStar is set.
            m_Ctrl.leavel.sprite = UITool.GetLevelSprite(Common.m_Configs.GetMonsterByID(info.goodId), (int)info.petStar);
            GameObjectEx.SetActiveEx(m_Ctrl.leavel, SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
            GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
        }


        //是否显示砍价按钮
        if (info.HasCanCallPrice)
        {
            // The negotiate button shows only when the optional canCallPrice field is present and
            // true. An absent field is treated as false.
            if (info.canCallPrice)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnNegotiate, true);
            }
            else
            {
                GameObjectEx.SetActiveEx(m_Ctrl.btnNegotiate, false);
            }
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.btnNegotiate, false);
        }

        // txtID is optional on the prefab, so the null check guards both this line and
        // showSellerRid.
        if (m_Ctrl.txtID != null)
        {
            m_Ctrl.txtID.text = info.sellerRid.ToString();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Hides the model shown under this control's name so it does not remain after the cell is
        // destroyed.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(m_Ctrl.name);
    }
}
