/*
 * Drives the purchase pane for one shop entry: UpdateScreen loads the item's name, picks one of
 * three detail panels, shows the player's balance in the chosen currency and resets the quantity
 * to 1. The add, subtract and typed-number paths each keep buyCount and the cost text in step,
 * capped by MaxNum. The OK button compares the displayed balance with the displayed cost and sends
 * the buy request after a confirm box. Currency and role changes re-run UpdateScreen with the
 * stored shop.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;

public class UINewStoreRightScreen : SubScreenBase
{
	public UINewStoreRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

	private UINewStoreRightCtrl m_Ctrl;
	private UINewStoreRightItem1Screen item1Screen;
	private UINewStoreRightItem2Screen item2Screen;
	private UINewStoreRightItem3Screen item3Screen;
	private ShopMallDefine shop;
	private ECurrecyType currecyType;
	private int buyCount;
    /// <summary>
    /// Starts as the singleton role; SetRole replaces it, and every balance and rid read goes
    /// through this field.
    /// </summary>
    private Role role = Singleton<Role>.Instance;
    /// <summary>
    /// Quantity ceiling, where 999 means no item-specific limit; any other value makes hitting the
    /// cap show a tip.
    /// </summary>
    private int MaxNum = 999;

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UINewStoreRightCtrl;
		InitEvent();
		InitScreen();
	}

    void InitEvent()
    {
        m_Ctrl.btnOk.onClick.AddListener(OnClickBtnOk);
        m_Ctrl.btnAdd.onClick.AddListener(OnClickBtnAdd);
        m_Ctrl.btnSub.onClick.AddListener(OnClickBtnSub);
        m_Ctrl.btnInput.onClick.AddListener(OnClickBtnInput);
        // Typed quantities arrive through this global event rather than through a callback from
        // the popup.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        EventManager.OnCurrencyChange.AddEventListener(OnCurrencyChange);
    }
    void InitScreen()
    {
        // The null checks let a repeated call reuse the existing sub-screens.
        if (item1Screen == null)
        {
            item1Screen = ctrl.parentScreen.CreateSubScreen<UINewStoreRightItem1Screen>(m_Ctrl.item1Ctrl);
        }
        if (item2Screen == null)
        {
            item2Screen = ctrl.parentScreen.CreateSubScreen<UINewStoreRightItem2Screen>(m_Ctrl.item2Ctrl);
        }
        if (item3Screen == null)
        {
            item3Screen = ctrl.parentScreen.CreateSubScreen<UINewStoreRightItem3Screen>(m_Ctrl.item3Ctrl);
        }
    }

    public void UpdateScreen(ShopMallDefine _shop, ECurrecyType _currecyType)
    {
        // Every refresh, including the ones triggered by currency or role changes, resets the
        // quantity to 1.
        buyCount = 1;
        shop = _shop;
        currecyType = _currecyType;
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(shop.goodsId);
        // An overlay of 0 takes the limit from GetBagNum for the current role, and other values
        // use the 999 ceiling.
        if (itemDefine.overlay == 0)
        {
            MaxNum = ItemLogic.Instance.GetBagNum(role.roleAttr.rid);
        }
        else
        {

            MaxNum = 999;
        }
        m_Ctrl.txtTitle.text = DataManager.Instance.GetItemNameById(itemDefine.ID);
        List<ItemAttribute> itemAttributes = NetDataManager.Instance.GetItemAttributes(itemDefine);

        // Exactly one detail panel ends up active: attributes without a description use panel 2,
        // attributes with a description use panel 3, and no attributes use panel 1 with the
        // description alone.
        if (itemAttributes != null && itemAttributes.Count > 0)
        {
            string txt = DataManager.Instance.GetItemDescriptionById(itemDefine.ID);
            if (string.IsNullOrEmpty(txt))
            {
                item2Screen.Updata(itemAttributes);
                m_Ctrl.item1Ctrl.SetActiveEx(false);
                m_Ctrl.item2Ctrl.SetActiveEx(true);
                m_Ctrl.item3Ctrl.SetActiveEx(false);
            }
            else
            {
                item3Screen.Updata(txt, itemAttributes);
                m_Ctrl.item1Ctrl.SetActiveEx(false);
                m_Ctrl.item2Ctrl.SetActiveEx(false);
                m_Ctrl.item3Ctrl.SetActiveEx(true);
            }


        }
        else
        {
            item1Screen.Updata(DataManager.Instance.GetItemDescriptionById(itemDefine.ID));
            m_Ctrl.item1Ctrl.SetActiveEx(true);
            m_Ctrl.item2Ctrl.SetActiveEx(false);
            m_Ctrl.item3Ctrl.SetActiveEx(false);

        }
        m_Ctrl.imgCurrecy.sprite = UITool.GetCurrencyImage((int)currecyType);
        // Other currency types leave txtHasDiamond as it was, and OnClickBtnOk still reads that
        // text.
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
		// Example: buyCount 5 with MaxNum 5 becomes 6, is cut back to 5, and shows the tip because
		// MaxNum is not 999.
		buyCount = Mathf.Clamp(buyCount + 1, 0, 999);
        if (buyCount > MaxNum)
        {
            buyCount = MaxNum;
            if (MaxNum != 999)
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892));
        }
		m_Ctrl.txtNum.text = buyCount.ToString();
		m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }
	void OnClickBtnSub()
	{
		// The lower bound is 0, so the quantity can reach 0, and OnClickBtnOk then refuses the
		// purchase with a tip.
		buyCount = Mathf.Clamp(buyCount - 1, 0, 999);
		m_Ctrl.txtNum.text = buyCount.ToString();
		m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }
	void OnClickBtnOk()
	{
        if(buyCount==0)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70313));
            return;
        }
        // Compares the displayed strings, e.g. a balance of "100" against a cost of 3 × 20 = "60"
        // passes, so both texts must be current.
        if (StringUtil.ToNumeric(m_Ctrl.txtHasDiamond.text) >= StringUtil.ToNumeric(m_Ctrl.txtCost.text))
        {
            string tip=LanguageUtil.GetLanguageMsgByID(70314, StringUtil.CurrecyToString(currecyType, (buyCount * shop.priceDefaultInit).ToString(), 24));
            GameUIManager.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(tip, OnBugResult));
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70315));
        }
    }
	/// <summary>
	/// Sends the buy request with the current shop, quantity and rid only when the confirm box
	/// returns OK.
	/// </summary>
	void OnBugResult(EResult result)
	{
		if (result == EResult.OK)
		{
			ClientSendProtocolMsg.SendBuyShopMallItem(shop.ID, buyCount, role.roleAttr.rid, shop.goodsId);
		}
	}
	void OnClickBtnInput()
	{
		GameUIManager.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(true));
	}
	void OnInputNumber(long count)
	{
        // Capping at MaxNum first lets large typed values fit the int cast, and the tip follows
        // the same 999 rule as the add button.
        if(count > MaxNum)
        {
            count = MaxNum;
            if(MaxNum != 999)
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70892));
        }
        buyCount = (int)count;
		m_Ctrl.txtNum.text = buyCount.ToString();
		m_Ctrl.txtCost.text = (buyCount * shop.priceDefaultInit).ToString();
    }
    void OnCurrencyChange(long rid)
    {
        // Reacts only for the role currently shown, and only once a shop has been set.
        if (role.roleAttr.rid == rid && shop != null)
        {
            UpdateScreen(shop, currecyType);
        }

    }

    public void SetRole(Role _role)
    {
        role = _role;
        if(shop!=null)
        {
            UpdateScreen(shop, currecyType);
        }

    }



    protected override void OnDestroy()
	{
		base.OnDestroy();
		// Unhooks the global listeners so the events stop reaching this destroyed screen.
		EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        EventManager.OnCurrencyChange.RemoveListener(OnCurrencyChange);
	}


}
