/*
 * Purchase panel of the NPC store. It listens for OnSelectNpcItem to load the chosen goods' id,
 * price, currency and quantity cap, and shows the item's name and description. It keeps the
 * quantity and the total cost in step whether the quantity comes from the add/subtract control or
 * the number input popup. Buying checks currency, asks for confirmation, then sends the NPC
 * interaction. Event listeners are added in OnInit and removed in OnDestroy.
 */
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using LitJson;


public class UINpcCommonStoreRightCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtDes;
    public ValueAddSub  addSub;
    public Button       btnBuy;
    public TextMeshProUGUI  txtCost;
    public Image imgCurrency2;
    public GameObject  pos;
    public Button              btn;
}

public class UINpcCommonStoreRightScreen : SubScreenBase
{
    private UINpcCommonStoreRightCtrl m_Ctrl;

    private UINpcCommonStoreScreenParam m_Param;
    public UINpcCommonStoreRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINpcCommonStoreRightCtrl;
        m_Param = param as UINpcCommonStoreScreenParam;
        npcId = m_Param.npcId;
        EventManager.OnSelectNpcItem.AddEventListener(OnSelectItem);
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        m_Ctrl.btnBuy.onClick.AddListener(OnClickBuy);
        m_Ctrl.addSub.onValueChange.AddListener(OnValueChange);
        m_Ctrl.btn.onClick.AddListener(OnClickBtnInput);
    }
    
    private void OnClickBuy()
    {
        // Total cost is price times quantity; for example, price 50 and quantity 3 gives 150.
        if (SingletonTemplate<NetDataManager>.Instance.IsEnoughCurrency((int)type, (int) (price * curSelectNum)))
        {
            string str = LanguageUtil.GetLanguageMsgByID(70693, StringUtil.CurrecyToString((int)type , (price * curSelectNum).ToString()));
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                new UIConfirmMsgBoxScreenParam(str,
                    OnConfirmMsg));
        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
        }
    }

    private void OnConfirmMsg(EResult result)
    {
        if (result == EResult.OK)
        {
            // Sends the selected index plus one, so row 0 goes out as 1.
            ClientSendProtocolMsg.SendNpcInteract(npcId, 300000, curSelectIndex + 1, curSelectNum);
            // For items with overlay 0 the cap shrinks by the amount bought. For example, a cap of
            // 20 after buying 3 becomes 17. OnInputNumber(0) then resets the quantity and cost to
            // zero.
            if (Common.m_Configs.GetItemByID(itemId).overlay == 0)
            {
                MaxNum -= (int) curSelectNum;
                m_Ctrl.addSub.MAX = MaxNum;
            }
            OnInputNumber(0);
        }
    }

    private void OnValueChange(int value)
    {
        curSelectNum = value;
        // Keeps the stored quantity and the cost text in step with the add/subtract control.
        m_Ctrl.txtCost.text = (price * value).ToString();
    }

    private void OnClickBtnInput()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(
            new UIInputNumberPopupParameter(true));
    }

    private long itemId;
    private long price;
    private long npcId;
    private long curSelectIndex;

    private long curSelectNum;

    private Data.currencyType type;
    /// <summary>
    /// The cap used when the item's overlay is not 0.
    /// </summary>
    private int MaxNum = 999;
    void OnSelectItem(Data.npcArgs npcArgs, long _curSelectIndex)
    {
        itemId = npcArgs.itemId;
        price = npcArgs.price;
        curSelectIndex = _curSelectIndex;
        // The config result is not null-checked, so the selected item id must exist in the config.
        // With overlay 0 the cap comes from ItemLogic's bag number.
        if (Common.m_Configs.GetItemByID(itemId).overlay == 0)
        {
            MaxNum = Singleton<ItemLogic>.Instance.GetBagNum();
        }
        else
        {
            MaxNum = 999;
        }
        m_Ctrl.addSub.MAX = MaxNum;
        // The currency is stored before InitScreen, which uses it for the currency icon.
        type = npcArgs.currency;
        InitScreen();
    }
    
    void OnInputNumber(long count)
    {
        // Only the upper bound is enforced. For example, 1200 typed with a cap of 999 becomes 999.
        if (count > MaxNum)
        {
            count = MaxNum;
        }
        m_Ctrl.addSub.Num = (int)count;
        curSelectNum = count;
        m_Ctrl.txtCost.text = (price * count).ToString();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnSelectNpcItem.RemoveListener(OnSelectItem);
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }

    void InitScreen()
    {
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemId);
        if (itemDefine != null)
        {
            m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
            m_Ctrl.txtDes.text = SingletonTemplate<DataManager>.Instance.GetItemDes(itemId);
            // Every new selection starts at quantity 1, so the cost shows one unit's price.
            m_Ctrl.addSub.Num = 1;
            m_Ctrl.imgCurrency2.sprite = UITool.GetCurrencyImage((int)type);
            OnValueChange(1); 
        }
    }
}
