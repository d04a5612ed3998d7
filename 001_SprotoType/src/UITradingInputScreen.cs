/*
 * Asks how many units of an item to trade, bounded by what is available. The parameter supplies
 * one item, a list of items whose free counts are summed, or one item with an explicit count.
 * OnInit turns that into allNum, starts the chosen number at that maximum, and sends every later
 * change through the clamping in OnInputNumber. Confirming broadcasts the number on
 * OnClickInputOk, invokes the optional callback and closes. Numbers typed in the popup keypad come
 * back through the OnInputNumber event.
 */
using System.Collections.Generic;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UITradingInputCtrl : UICtrlBase
{
    public UICommonItemCtrl commonItemCtrl;
    public Button subtract;
    public Button add;
    public Button input;
    public TextMeshProUGUI inputNum;
    public Button btnOk;
    public Button btnNo;
    public Button btnClose;
    public GameObject pos;
    public UIImgHuanPi huanPi;
}

public class UITradingInputScreenParam : ScreenParameter
{
    /// <summary>
    /// Exactly one of itemInfo and itemInfos is set, depending on which constructor was used.
    /// </summary>
    public ItemInfo itemInfo;
    public List<ItemInfo> itemInfos;
    public bool isNoZero;
    public UnityAction<int> cb;
    /// <summary>
    /// -1 means the maximum is derived from the item's overlay and transCount. Any other value is
    /// used as the maximum directly.
    /// </summary>
    public long count;
    public UITradingInputScreenParam(ItemInfo _itemInfo, UnityAction<int> cb = null, bool _isNoZero = true)
    {
        itemInfo = _itemInfo;
        itemInfos = null;
        isNoZero = _isNoZero;
        this.cb = cb;
        count = -1;
    }
    public UITradingInputScreenParam(List<ItemInfo> _itemInfos, UnityAction<int> cb = null, bool _isNoZero = true)
    {
        itemInfo = null;
        itemInfos = _itemInfos;
        isNoZero = _isNoZero;
        this.cb = cb;
        count = -1;
    }

    /// <summary>
    /// Used with a precomputed available count. It always forbids zero and has no callback, so
    /// confirmation only reaches listeners of OnClickInputOk.
    /// </summary>
    public UITradingInputScreenParam(ItemInfo _itemInfo, long _count)
    {
        itemInfo = _itemInfo;
        itemInfos = null;
        isNoZero = true;
        cb = null;
        count = _count;
    }
}


public class UITradingInputScreen : ScreenBase
{
    UITradingInputCtrl m_Ctrl;
    UITradingInputScreenParam m_Param;
    /// <summary>
    /// itemNum is the number currently chosen, and allNum is its upper bound.
    /// </summary>
    int itemNum;
    int allNum;
    public UITradingInputScreen(ScreenParameter parameter) : base("UITradingInput", parameter)
    {
    }

    /// <summary>
    /// m_Ctrl is assigned here and read by OnInit, so this must run before OnInit.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITradingInputCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns twelve sprites by fixed index into huanPi.images, so the list needs at least twelve
    /// slots in this order. Only the uispr_uitradinginput bundle is recycled in OnClose.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitradinginput"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big2");
    }


    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UITradingInputScreenParam;
        allNum = 0;
        itemNum = 1;
        var commonItem = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        if (m_Param.itemInfo != null)
        {
            var itemDefine = Common.m_Configs.GetItemByID(m_Param.itemInfo.itemId);
            if (m_Param.count == -1)
            {
                // The free amount is the stack size minus what is already in trade; for example,
                // overlay 10 and transCount 3 give 7.
                allNum = (int)m_Param.itemInfo.overlay - (int)m_Param.itemInfo.transCount;
            }
            else
            {
                allNum = (int)m_Param.count;
            }
            commonItem.UpdateItemByItemDefine(itemDefine, allNum, m_Param.itemInfo.itemIndex);
        }
        else
        {
            // The icon comes from the first entry, so the list must not be empty. The total is the
            // sum of every entry's free amount, and no single item index is passed.
            var itemDefine = Common.m_Configs.GetItemByID(m_Param.itemInfos[0].itemId);
            foreach (var info in m_Param.itemInfos)
            {
                allNum += (int)info.overlay - (int)info.transCount;
            }
            commonItem.UpdateItemByItemDefine(itemDefine, allNum, -1);
        }

        // The chosen number starts at the maximum, replacing the initial 1. OnInputNumber then
        // applies the bounds and writes the label.
        itemNum = allNum;
        InitEvent();
        OnInputNumber(itemNum);
    }

    void InitEvent()
    {
        // Typed values from the number popup arrive through this shared event. The listener is
        // removed in OnClose.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        m_Ctrl.subtract.onClick.AddListener(() =>
        {
            int minCount = 0;
            if (m_Param.isNoZero)
            {
                minCount = 1;
            }
            else
            {
                minCount = 0;
            }
            // The minus button stops at 1 when zero is forbidden and at 0 otherwise.
            if (itemNum > minCount)
            {
                itemNum--;
                OnInputNumber(itemNum);

            }

        });

        m_Ctrl.add.onClick.AddListener(() =>
        {
            // The plus button never goes past allNum.
            if (itemNum < allNum)
            {
                itemNum++;

                OnInputNumber(itemNum);
            }
        });

        // The popup is anchored at pos. Its result comes back through EventManager.OnInputNumber
        // rather than as a return value.
        m_Ctrl.input.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.pos));


        });

        // The broadcast runs first, so the trading screen's upload happens before the callback
        // runs and the screen closes.
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            EventManager.OnClickInputOk.BroadcastMessage(itemNum);
            m_Param.cb?.Invoke(itemNum);
            CloseSelf();
        });

        // Close and No just close the screen, sending neither the broadcast nor the callback.
        RegisterScreenClose(m_Ctrl.btnClose);
        RegisterScreenClose(m_Ctrl.btnNo);
    }

    /// <summary>
    /// Clamps to the lower bound first and the upper bound second, so the maximum wins. With allNum
    /// 0 and zero forbidden, 0 rises to 1 and then drops back to 0. With allNum 7, an input of 12
    /// becomes 7, and -3 becomes 1 or 0 depending on isNoZero.
    /// </summary>
    void OnInputNumber(long count)
    {
        if (m_Param.isNoZero)
        {
            if (count < 1)
            {
                count = 1;
            }
        }
        else
        {
            if (count < 0)
            {
                count = 0;
            }
        }

        if (count > allNum)
        {
            count = allNum;
        }
        itemNum = (int)count;
        m_Ctrl.inputNum.text = itemNum.ToString();
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitradinginput"));
    }


}
