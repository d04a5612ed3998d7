/*
 * Shows one recharge entry as a row of reward icons with a pay button, a claim button and a third
 * button (`btn`). It also sends the purchase or daily card-claim request for that entry. `OnInit`
 * wires both buttons once. `Updata` must run before either is clicked, because the click handlers
 * read `recharge` and `role` when they fire. `Updata` clears and rebuilds the icons under `trans`.
 * It then decides which button to show by comparing the card's expiry and last-claim date with
 * `Role.serverTime`. Only month-card and ji-card entries get icons and button-state changes; other
 * entries only have their old icons cleared.
 */
using Data;
using UnityEngine;
using System.Collections.Generic;

public class UIPayPowerItemScreen : SubScreenBase
{
    UIPayPowerItemCtrl m_Ctrl;

    /// <summary>
    /// Set by `Updata` and captured by reference in the button closures, so a later `Updata`
    /// changes what the next click buys or claims.
    /// </summary>
    private Data.TradeReChargeDefine recharge;
    private Role role;

    public UIPayPowerItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPayPowerItemCtrl;
        // Clearing first keeps a repeated `OnInit` from stacking handlers, which would send one
        // request per stacked handler on a single click.
        m_Ctrl.btnPay.onClick.RemoveAllListeners();
        m_Ctrl.btnPay.onClick.AddListener(delegate ()
        {
            // The confirm text is message 71262, formatted with the localized entry name and the
            // price, which is passed twice.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(71262, LanguageUtil.GetLanguageMsgByID(recharge.name), recharge.price, (recharge.price)), delegate (EResult result)
            {
                if (result == EResult.Yes)
                {
                    // The price is compared with the role's `cashPoint` on the client before
                    // sending; an equal balance is enough (price 30, cashPoint 30 sends the
                    // request).
                    if(role.roleAttr.cashPoint >= recharge.price)
                    {
                        // A config flag chooses which of two protocol messages carries the
                        // purchase; both take the same recharge ID and role rid.
                        if (Common.m_Configs.GetConfig().rechargeGiveItem)
                        {
                            ClientSendProtocolMsg.SendBuyRechargeItem(recharge.ID, role.roleAttr.rid);
                        }
                        else
                        {
                            ClientSendProtocolMsg.SendRechargeAction(recharge.ID, role.roleAttr.rid);
                        }                        
                    }
                    else
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71263));
                    }
                }
            }), true);
        });

        m_Ctrl.btnGet.onClick.RemoveAllListeners();
        m_Ctrl.btnGet.onClick.AddListener(delegate ()
        {
            // Only month-card and ji-card entries react to the claim button; any other entry does
            // nothing on click.
            if (recharge.isMonthCard)
            {
                ClientSendProtocolMsg.SendGetMonthCardReward(role.roleAttr.rid);
                // The buttons are swapped straight after sending, without waiting for a server
                // reply, so the claim button cannot be pressed twice in the same view.
                m_Ctrl.btn.SetActiveEx(true);
                m_Ctrl.btnGet.SetActiveEx(false);
            }
            else if (recharge.isJiCard)
            {
                ClientSendProtocolMsg.SendGetJiCardReward(role.roleAttr.rid);
                m_Ctrl.btn.SetActiveEx(true);
                m_Ctrl.btnGet.SetActiveEx(false);
            }
        });
    }

    /// <summary>
    /// Rebuilds the view for one recharge entry and stores the entry and role for the button
    /// handlers. Call it again whenever the role's card fields change, because button visibility is
    /// computed only here.
    /// </summary>
    public void Updata(TradeReChargeDefine _recharge,Role _role)
    {
        role = _role;
        recharge = _recharge;        
        // Removes icons from the previous call so repeated updates do not pile up children under
        // `trans`.
        m_Ctrl.trans.DelChildren();
        if (recharge.isMonthCard)
        {
            // Only element 1 of the configured month-card reward list is read, so the list needs
            // at least two entries.
            List<cardReward> reward = Common.m_Configs.GetConfig().monthCard;

            // The first and last icons use fixed item IDs 72574 and 72575 with a count of 0. Only
            // the middle icon shows a configured amount.
            UICommonItemCtrl item1 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
            UICommonItemScreen icon1 = new UICommonItemScreen(item1, null);
            icon1.Init();
            icon1.UpdateItemById(72574, 0);
            UITool.SetImageSize(icon1.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
            item1.SetActiveEx(true);

            // The middle reward icon is skipped when its item ID is 0 or less. The ji-card branch
            // below shows it without this check.
            if(reward[1].itemId > 0)
            {
                UICommonItemCtrl item2 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
                // `showNum` is set before `Init` and `UpdateItemById`, so the count is shown on
                // this icon only.
                item2.showNum = true;
                UICommonItemScreen icon2 = new UICommonItemScreen(item2, null);
                icon2.Init();
                icon2.UpdateItemById(reward[1].itemId, reward[1].itemNum);
                UITool.SetImageSize(icon2.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
                item2.SetActiveEx(true);
            }
            

            UICommonItemCtrl item3 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
            UICommonItemScreen icon3 = new UICommonItemScreen(item3, null);
            icon3.Init();
            icon3.UpdateItemById(72575, 0);
            UITool.SetImageSize(icon3.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
            item3.SetActiveEx(true);

            // The card counts as active while its expiry time is strictly after the server time;
            // at or past expiry both buttons are hidden.
            if (role.roleAttr.monthCardTime > Role.serverTime)
            {
                System.DateTime lastDay = TimeUtil.UnixTimeToDateTime(role.roleAttr.lastMonthCardGet);
                System.DateTime nowTime = TimeUtil.UnixTimeToDateTime(Role.serverTime);

                // "Already claimed today" needs the last-claim time to fall on the same calendar
                // date as server time and to be non-zero. Zero marks a card that was never claimed
                // and falls through to showing the claim button.
                if (lastDay.Date == nowTime.Date && role.roleAttr.lastMonthCardGet != 0)
                {
                    m_Ctrl.btn.SetActiveEx(true);
                    m_Ctrl.btnGet.SetActiveEx(false);
                }
                else
                {
                    m_Ctrl.btn.SetActiveEx(false);
                    m_Ctrl.btnGet.SetActiveEx(true);
                }
            }
            else
            {
                m_Ctrl.btnGet.SetActiveEx(false);
                m_Ctrl.btn.SetActiveEx(false);
            }
           
        }else if (recharge.isJiCard)
        {
            // Same layout and button logic as the month-card branch, using the ji-card config
            // list, fixed IDs 72576 and 72577, and the ji-card time fields.
            List<cardReward> reward = Common.m_Configs.GetConfig().jiCard;

            UICommonItemCtrl item1 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
            UICommonItemScreen icon1 = new UICommonItemScreen(item1, null);
            icon1.Init();
            icon1.UpdateItemById(72576, 0);
            UITool.SetImageSize(icon1.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
            item1.SetActiveEx(true);

            UICommonItemCtrl item2 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
            item2.showNum = true;
            UICommonItemScreen icon2 = new UICommonItemScreen(item2, null);
            icon2.Init();
            // Unlike the month-card branch, the middle icon is always created, so `reward[1]` must
            // exist and hold a usable item.
            icon2.UpdateItemById(reward[1].itemId, reward[1].itemNum);
            UITool.SetImageSize(icon2.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
            item2.SetActiveEx(true);

            UICommonItemCtrl item3 = Object.Instantiate(m_Ctrl.CommonItem, m_Ctrl.trans);
            UICommonItemScreen icon3 = new UICommonItemScreen(item3, null);
            icon3.Init();
            icon3.UpdateItemById(72577, 0);
            UITool.SetImageSize(icon3.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
            item3.SetActiveEx(true);

            if (role.roleAttr.jiCardTime > Role.serverTime)
            {
                System.DateTime lastDay = TimeUtil.UnixTimeToDateTime(role.roleAttr.lastJiCardGet);
                System.DateTime nowTime = TimeUtil.UnixTimeToDateTime(Role.serverTime);
                // The same same-day test as for the month card: a claim earlier today shows `btn`
                // and hides the claim button; otherwise the claim button is shown.
                if (lastDay.Date == nowTime.Date && role.roleAttr.lastJiCardGet != 0)
                {
                    m_Ctrl.btnGet.SetActiveEx(false);
                    m_Ctrl.btn.SetActiveEx(true);
                }
                else
                {
                    m_Ctrl.btn.SetActiveEx(false);
                    m_Ctrl.btnGet.SetActiveEx(true);
                }
            }
            else
            {
                m_Ctrl.btnGet.SetActiveEx(false);
                m_Ctrl.btn.SetActiveEx(false);
            }

        }
    }
}
