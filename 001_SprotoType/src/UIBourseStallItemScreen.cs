/*
 * Fills one stall slot from either a listed good or a trade record, and turns its buttons into
 * server requests. Upadata and UpadataRecord store the row's type and data in fields, and the
 * click handlers wired once in OnInit read those fields when clicked, so they act on whatever the
 * slot last showed. A null good shows the empty placeholder instead of the item view. For listed
 * goods, Type 0 means item and 1 means pet; for records, 3 means item and 2 means pet.
 */
using SprotoType;
using System;
			
public class UIBourseStallItemScreen : SubScreenBase
{
    private UIBourseStallItemCtrl m_Ctrl;

    /// <summary>
    /// Row kind set by the last Upadata or UpadataRecord call; the button handlers branch on it,
    /// and a value that matches no branch makes them send nothing.
    /// </summary>
    private int Type;
    public UIBourseStallItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseStallItemCtrl;
        // Listeners are cleared before adding, so exactly one handler is attached to the button.
        m_Ctrl.unShelve.onClick.RemoveAllListeners();
        m_Ctrl.unShelve.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70736), (rest) =>
            {
                // Only a Yes answer sends a request; both requests use code 3 with the stored
                // good's uniqueIndex, and Type chooses between item and pet.
                if (rest == EResult.Yes)
                {
                    if (Type == 0)
                    {
                        ClientSendProtocolMsg.SendMyItemShopGoods(3, goods.uniqueIndex);
                    }
                    else if (Type == 1)
                    {
                        ClientSendProtocolMsg.SendMyPetShopGoods(3, goods.uniqueIndex);
                    }
                }
            }, null, EBoxStyle.YesNo));
        });

        m_Ctrl.btnGet.onClick.RemoveAllListeners();
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70737), (rest) =>
            {
                if (rest == EResult.Yes)
                {
                    if (Type == 0)
                    {
                        ClientSendProtocolMsg.SendMyItemShopGoods(3, goods.uniqueIndex);
                    }
                    else if (Type == 1)
                    {
                        ClientSendProtocolMsg.SendMyPetShopGoods(3, goods.uniqueIndex);
                    }
                }
            }, null, EBoxStyle.YesNo));
        });

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // A good is requested only when the slot holds one that is not yet sold. Type + 1
            // turns item 0 into 1 and pet 1 into 2. After UpadataRecord, goods is null, so record
            // rows do nothing on click.
            if (goods != null)
            {
                if (!goods.isBuyed)
                {
                    ClientSendProtocolMsg.SendGetNewShopGoodByIndex(Type + 1, goods.uniqueIndex, Role.curLoginRid);
                }
            }
        });
    }

    public void Upadata(newshopGoodList goodList, int index = -1, int type = -1)
    {
        // Hidden first because Upadata can run again on the same slot; it is shown again only for
        // an item whose itemLevel is above zero, so level 5 shows "+5".
        m_Ctrl.txtQianghua.SetActiveEx(false);
        Type = type;
        goods = goodList;
        Index = index;
        if (goodList != null)
        {
            m_Ctrl.item.SetActive(true);
            m_Ctrl.add.SetActive(false);
            if (goodList.isBuyed)//已成交
            {
                // A sold good shows only the collect button, and an unsold one shows only the
                // unshelve button.
                m_Ctrl.btnGet.SetActiveEx(true);
                m_Ctrl.unShelve.SetActiveEx(false);
            }
            else//待成交
            {
                m_Ctrl.btnGet.SetActiveEx(false);
                m_Ctrl.unShelve.SetActiveEx(true);
            }
            //结算
            UISetCurrecyScreen uISetCurrecyScreen = new UISetCurrecyScreen(m_Ctrl.currecy, null);
            uISetCurrecyScreen.SetCurrecy((ECurrecyType)goodList.currency, goodList.price.ToString());

            //显示上架时间截止
            if (goodList.overTime > Role.serverTime)
            {
                m_Ctrl.timeData.text = String.Format(LanguageUtil.GetLanguageMsgByID(70374),TimeUtil.ConvertUnixTimeToString(goodList.overTime, false, false));
            }
            else
            {
                m_Ctrl.timeData.text = LanguageUtil.GetLanguageMsgByID(70000);
            }

            if (type == 0)//道具
            {
                m_Ctrl.CommonPetCtrl.SetActiveEx(false);
                m_Ctrl.CommonItemCtrl.SetActiveEx(true);
                if (goodList.itemLevel > 0)
                {
                    m_Ctrl.txtQianghua.text = "+" + goodList.itemLevel.ToString();
                    m_Ctrl.txtQianghua.SetActiveEx(true);
                }
                // The item config is looked up by goodList.type; if nothing matches, the slot
                // falls back to the empty placeholder even though a good exists.
                var item = Common.m_Configs.GetItemByID(goodList.type);
                if (item != null)
                {
                    UICommonItemScreen _UICommonItemScreen = new UICommonItemScreen(m_Ctrl.CommonItemCtrl);
                    _UICommonItemScreen.UpdateItemById(item.ID, (int)goodList.itemNum);
                }
                else
                {
                    m_Ctrl.item.SetActive(false);
                    m_Ctrl.add.SetActive(true);
                }
            }
            else//宠物
            {
                m_Ctrl.CommonPetCtrl.SetActiveEx(true);
                m_Ctrl.CommonItemCtrl.SetActiveEx(false);
                CommonPetScreen _CommonPetScreen = new CommonPetScreen(m_Ctrl.CommonPetCtrl);
                _CommonPetScreen.Init();
                // The pet is drawn from goodList.type with the fixed arguments 0 and 1.
                _CommonPetScreen.UpdatePet(goodList.type, 0, 1);
            }

        }
        else
        {
            m_Ctrl.item.SetActive(false);
            m_Ctrl.add.SetActive(true);
        }
    }

    /// <summary>
    /// Index is stored by Upadata only; goods holds the listed good the buttons act on, and
    /// goodList holds the trade record shown by UpadataRecord.
    /// </summary>
    private int Index;
    private newshopGoodList goods;
    private newshopRecordInfo goodList;
    public void UpadataRecord(newshopRecordInfo _goodList, int index = -1, int type = -1)
    {
        Type = type;
        // Cleared so the click handlers find no listed good on a record row.
        goods = null;
        goodList = _goodList;
        if (goodList != null)
        {
            m_Ctrl.item.SetActive(true);
            m_Ctrl.add.SetActive(false);
            //结算
            UISetCurrecyScreen uISetCurrecyScreen = new UISetCurrecyScreen(m_Ctrl.currecy, null);
            uISetCurrecyScreen.SetCurrecy((ECurrecyType)goodList.currency, goodList.price.ToString());

            //记录
            m_Ctrl.timeData.text = String.Format(LanguageUtil.GetLanguageMsgByID(70375), TimeUtil.ConvertUnixTimeToString(goodList.time, false, false));
            // Record rows hide both action buttons; only the price, time and icon remain.
            m_Ctrl.unShelve.SetActiveEx(false);
            m_Ctrl.btnGet.SetActiveEx(false);

            // A Type other than 3 or 2 leaves the icons as the previous update set them.
            if (Type == 3)//道具
            {
                var item = Common.m_Configs.GetItemByID(goodList.goodId);
                // With no item config match, the icons are left unchanged.
                if (item != null)
                {
                    m_Ctrl.CommonPetCtrl.SetActiveEx(false);
                    m_Ctrl.CommonItemCtrl.SetActiveEx(true);
                    UICommonItemScreen _UICommonItemScreen = new UICommonItemScreen(m_Ctrl.CommonItemCtrl);
                    _UICommonItemScreen.UpdateItemById(item.ID, (int)goodList.goodNum);
                }
            }
            else if (Type == 2)//宠物
            {
                m_Ctrl.CommonPetCtrl.SetActiveEx(true);
                m_Ctrl.CommonItemCtrl.SetActiveEx(false);
                CommonPetScreen _CommonPetScreen = new CommonPetScreen(m_Ctrl.CommonPetCtrl);
                _CommonPetScreen.Init();
                _CommonPetScreen.UpdatePet(goodList.goodId, 0, 1);
            }
        }
    }
}
