/*
 * Runs the purchase panel for the selected shop entry. UpdateScreen resets the quantity to 1,
 * works out its cap and shows the name, the description, the role's balance in the chosen currency
 * and the cost. The plus, minus and number-input paths each change buyCount and redraw the
 * quantity and the cost, which is buyCount times priceDefaultInit. Confirming compares the
 * displayed balance with the cost, opens a confirmation box and, on OK, sends the buy request.
 * Listeners added in OnInit are removed in OnDestroy, and a currency change or SetRole redraws the
 * stored entry.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;


public class UIStoreRightScreen : SubScreenBase
{
    private UIStoreRightCtrl m_Ctrl;

    private ShopMallDefine shop;

    /// <summary>
    /// Starts as the singleton role; SetRole replaces it, and its rid and balances are used from
    /// then on.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    private ECurrecyType currecyType;

    /// <summary>
    /// Quantity to buy: reset to 1 on each UpdateScreen, and able to drop to 0 through the minus
    /// button.
    /// </summary>
    private int buyCount;

    private int MaxNum = 999;
    public UIStoreRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIStoreRightCtrl;
        InitEvent();

    }

    private void InitEvent()
    {
        m_Ctrl.btnOk.onClick.AddListener(OnClickBtnOk);
        m_Ctrl.btnAdd.onClick.AddListener(OnClickBtnAdd);
        m_Ctrl.btnSub.onClick.AddListener(OnClickBtnSub);
        m_Ctrl.btnInput.onClick.AddListener(OnClickBtnInput);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        EventManager.OnCurrencyChange.AddEventListener(OnCurrencyChange);

    }

    public void UpdateScreen(ShopMallDefine _shop, ECurrecyType _currecyType)
    {

        buyCount = 1;
        shop = _shop;
        currecyType = _currecyType;
        var itemTemp = Common.m_Configs.GetItemByID(shop.goodsId);
        // An item whose overlay is 0 is capped by GetBagNum for the role, and any other item by
        // 999. Because 999 also marks "no bag limit", the add and input paths show tip 70892 only
        // when the cap differs from 999.
        if (itemTemp.overlay == 0)
        {
            MaxNum = Singleton<ItemLogic>.Instance.GetBagNum(role.roleAttr.rid);
        }
        else
        {
            MaxNum = 999;
        }
        m_Ctrl.txtTitle.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemTemp.ID);
        m_Ctrl.txtComtent.text = SingletonTemplate<DataManager>.Instance.GetItemDes(itemTemp.ID);
        m_Ctrl.imgCurrecy.sprite = UITool.GetCurrencyImage((int)currecyType);

        // A currency outside these four cases leaves the balance text as it was from the last
        // draw.
        switch (currecyType)
        {
            case ECurrecyType.Diamond:
                m_Ctrl.txtHasDiamond.text = role.roleAttr.denar.ToString();
                break;
            case ECurrecyType.OnLine:
                m_Ctrl.txtHasDiamond.text = role.roleAttr.gold.ToString();
                break;
            case ECurrecyType.Stone:
                m_Ctrl.txtHasDiamond.text = role.roleAttr.stone.ToString();
                break;
            case ECurrecyType.Medal:
                m_Ctrl.txtHasDiamond.text = role.roleAttr.lockDenar.ToString();
                break;
        }

        m_Ctrl.imgCurrecy1.sprite = UITool.GetCurrencyImage((int)currecyType);

        m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();

        m_Ctrl.txtNum.text = buyCount.ToString();

    }

    void OnClickBtnAdd()
    {

        // The value is clamped to 0..999 first and then to MaxNum. For example, with MaxNum 5 and
        // buyCount 5, the add gives 6, which is cut back to 5, and the tip shows.
        buyCount = Mathf.Clamp(buyCount + 1, 0, 999);
        if (buyCount > MaxNum)
        {
            buyCount = MaxNum;
            if (MaxNum != 999)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892), true);
            }
        }

        m_Ctrl.txtNum.text = buyCount.ToString();
        m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }


    void OnClickBtnSub()
    {
        // The count can reach 0; confirming at 0 shows tip 70313 instead of buying.
        buyCount = Mathf.Clamp(buyCount - 1, 0, 999);
        m_Ctrl.txtNum.text = buyCount.ToString();
        m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }

    void OnClickBtnOk()
    {
        if (buyCount == 0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70313), true);
            return;
        }

        // This compares the displayed texts, not role fields, so it depends on UpdateScreen having
        // written the current balance.
        if (StringUtil.ToNumeric(m_Ctrl.txtHasDiamond.text) >= StringUtil.ToNumeric(m_Ctrl.txtCost.text))
        {
            string content = LanguageUtil.GetLanguageMsgByID(70314,
            StringUtil.CurrecyToString(currecyType, (buyCount * shop.priceDefaultInit).ToString()));

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(content, OnBugResult, true));

            return;
        }

        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70315), true);
    }

    private void OnBugResult(EResult result)
    {
        if (result == EResult.OK)
        {
            // The request uses the entry and quantity as they stand when OK is pressed.
            ClientSendProtocolMsg.SendBuyShopMallItem(shop.ID, buyCount, role.roleAttr.rid, shop.goodsId);
        }
    }

    void OnClickBtnInput()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(true));
    }

    void OnInputNumber(long count)
    {
        // Only the upper bound is enforced here, and the value is cast to int only after it is
        // limited to MaxNum.
        if (count > MaxNum)
        {
            count = MaxNum;
            if (MaxNum != 999)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892), true);
            }
        }

        buyCount = (int)count;
        m_Ctrl.txtNum.text = buyCount.ToString();
        m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }

    void OnCurrencyChange(long rid)
    {
        // Changes for other roles, and changes before any entry is shown, are ignored.
        if (role.roleAttr.rid == rid && shop != null)
        {
            // Redrawing also resets buyCount to 1.
            UpdateScreen(shop, currecyType);
        }
    }

    public void SetRole(Role _role)
    {
        role = _role;
        if (shop != null)
        {
            UpdateScreen(shop, currecyType);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing these lets a destroyed panel stop reacting to global events.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.OnCurrencyChange.RemoveListener(OnCurrencyChange);
    }


}
