/*
 * Dialog for picking a quantity of one item and confirming it. The parameter carries the item id
 * and a callback. On load, sprites are swapped into the skin image slots. On init, the item is
 * shown, its shop entry is looked up, buttons and the number-input event are wired, and the
 * quantity is clamped between 1 and the role's weight. OK passes the quantity and shop entry to
 * the callback, then closes. OnInit reads m_Ctrl, so it relies on OnLoadSuccessed having run
 * first.
 */
using Data;
using UnityEngine.Events;

public class UILotteryBuyScreenParameter : ScreenParameter
{
    public long itemId;
    /// <summary>
    /// Receives the chosen quantity and the matched ShopMallDefine.
    /// </summary>
    public UnityAction<int,ShopMallDefine> cb;

    public UILotteryBuyScreenParameter(long _itemId, UnityAction<int, ShopMallDefine> _cb)
    {
        itemId = _itemId;
        cb = _cb;
    }
}

public class UILotteryBuyScreen : ScreenBase
{
    private UILotteryBuyCtrl m_Ctrl;
    private UILotteryBuyScreenParameter m_Param;
    /// <summary>
    /// Starts at 0; the first OnInputNumber call in OnInit clamps it up to 1.
    /// </summary>
    private int itemNum;
    /// <summary>
    /// Stays null if no shop entry matches the item id; SetPice reads it, so a match is needed.
    /// </summary>
    private ShopMallDefine ShopMall;

    public UILotteryBuyScreen(ScreenParameter parameter) : base("UILotteryBuy", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UILotteryBuyCtrl;
        OnHuanPi();
    }
    
    private void OnHuanPi()
    {
        // Each slot index must line up with the order of the images list on the prefab.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "img_cjj_chuizi");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang4");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang4");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_yellow");
    }

    protected override void OnInit()
    {
        base.OnInit();
        
        m_Param = param as UILotteryBuyScreenParameter;

        var commonItemScreen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        ItemDefine item = Common.m_Configs.GetItemByID(m_Param.itemId);
        commonItemScreen.UpdateItemByItemDefine(item);

        // Linear scan in which the first entry with a matching goodsId wins.
        foreach (var itemDef in Common.m_Configs.ShopMall)
        {
            if (itemDef.goodsId == m_Param.itemId)
            {
                ShopMall = itemDef;
                break;
            }
        }
        
        InitEvent();
        OnInputNumber(itemNum);
    }

    private void InitEvent()
    {
        // Values typed in the number popup come back through this event, so they pass the same
        // clamp as the stepper buttons.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        m_Ctrl.subtract.onClick.AddListener(() =>
        {
            // Decrements only while above 1, so the quantity never drops below 1.
            int minNum = 1;
            if (itemNum > minNum)
            {
                itemNum--;
                OnInputNumber(itemNum);
            }
        });

        m_Ctrl.add.onClick.AddListener(() =>
        {
            // Increments only while below the role's weight, which is the upper bound.
            if (itemNum < Role.Instance.roleAttr.weight)
            {
                itemNum++;
                OnInputNumber(itemNum);
            }
        });

        m_Ctrl.input.onClick.AddListener(() =>
        {
            // The popup is placed relative to pos; its result arrives through OnInputNumber.
            UIInputNumberPopupParameter parameter = new UIInputNumberPopupParameter(m_Ctrl.pos);
            GameUIManager.Instance.OpenUI<UIInputNumberPopupScreen>(parameter);
        });

        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            // The callback is optional; the screen closes either way.
            m_Param.cb?.Invoke(itemNum,ShopMall);
            CloseSelf();
        });

        RegisterScreenClose(m_Ctrl.btnClose);
    }

    private void OnInputNumber(long count)
    {
        // The minimum is applied first and the maximum second, so the weight wins. For example,
        // with weight 20 an input of 35 becomes 20 and 0 becomes 1, while with weight 0 any input
        // ends at 0.
        if (count < 1)
            count = 1;
        if (count > Role.Instance.roleAttr.weight)
            count = Role.Instance.roleAttr.weight;
        itemNum = (int)count;
        m_Ctrl.inputNum.text = itemNum.ToString();
        SetPice(itemNum);
    }
    
    private void SetPice(int count)
    {
        // Price is the quantity times priceDefaultInit, formatted in the currency that the entry's
        // group casts to. For example, 3 × 100 shows 300.
        m_Ctrl.txtPice.text = StringUtil.CurrecyToString((ECurrecyType) ShopMall.group, count * ShopMall.priceDefaultInit);
    }

    protected override void OnClose()
    {
        base.OnClose();
        
        // Detaches the global listener so a closed screen stops reacting to number input.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
