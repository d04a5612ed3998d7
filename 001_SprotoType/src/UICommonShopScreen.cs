/*
 * Runs a buy-quantity popup for one item. OnInit shows the item, finds its ShopMall entry, wires
 * the buttons and the shared input-number event, then shows a starting count. Every count passes
 * through OnInputNumber, which clamps it between 1 and the role's weight attribute and refreshes
 * the number and price texts. Confirming hands the count and the ShopMall entry to the caller's
 * callback and closes the popup; OnClose drops the input-number listener.
 */
using System.Collections.Generic;
using Data;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class UICommonShopCtrl : UICtrlBase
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
    public TextMeshProUGUI txtPice;
    
    public List<Image> images;
}

public class UICommonShopScreenParameter : ScreenParameter
{
    public long itemId;
    public UnityAction<int, ShopMallDefine> cb;

    public UICommonShopScreenParameter(long _itemId, UnityAction<int,ShopMallDefine> _cb)
    {
        itemId = _itemId;
        cb = _cb;
    }
}

public class UICommonShopScreen : ScreenBase
{
    private UICommonShopCtrl m_Ctrl;
    private UICommonShopScreenParameter m_Param;


    private int itemNum;
    private ShopMallDefine ShopMall;
    public UICommonShopScreen(ScreenParameter parameter) : base("UICommonShop", parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UICommonShopCtrl) ctrl;
        m_Param = (UICommonShopScreenParameter) param;
        
        
        // SetImg assigns images 0 through 11, so the control's list needs twelve entries.
        SetImg();
        
        
        UICommonItemScreen screen = new UICommonItemScreen(m_Ctrl.commonItemCtrl, null);
        ItemDefine item = Common.m_Configs.GetItemByID(m_Param.itemId);
        screen.UpdateItemByItemDefine(item,0,-1,true);

        // The first ShopMall entry whose goodsId equals the item id is kept. It must be found
        // before OnInputNumber runs, because SetPice reads its group and price.
        foreach (var shopMallDefine in Common.m_Configs.ShopMall)
        {
            if (shopMallDefine.goodsId == m_Param.itemId)
            {
                ShopMall = shopMallDefine;
                break;
            }
        }

        InitEvent();


        // itemNum still holds its default 0 here, so the first display is clamped up to 1.
        OnInputNumber(itemNum);
    }

    private void SetImg()
    {
        m_Ctrl.images[0].sprite = UITool.GetLotterySprite("img_jiangli_diban");
        m_Ctrl.images[1].sprite = UITool.GetLotterySprite("img_jiangli_dingbu");
        m_Ctrl.images[2].sprite = UITool.GetLotterySprite("img_renwu_kuang");
        m_Ctrl.images[3].sprite = UITool.GetLotterySprite("img_renwu_kuang");
        m_Ctrl.images[4].sprite = UITool.GetLotterySprite("img_gengduo_kuang");
        m_Ctrl.images[5].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.images[6].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.images[7].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.images[8].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.images[9].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.images[10].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.images[11].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
    }

    private void InitEvent()
    {
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);
        m_Ctrl.subtract.onClick.AddListener(() =>
        {
            // The minus button stops at 1 and the plus button below stops at the weight attribute,
            // so step changes stay inside the same range OnInputNumber enforces.
            int min = 1;
            if (itemNum > min)
            {
                itemNum--;
                OnInputNumber(itemNum);
            }
        });

        m_Ctrl.add.onClick.AddListener(() =>
        {
            if (itemNum < Singleton<Role>.Instance.roleAttr.weight)
            {
                itemNum++;
                OnInputNumber(itemNum);
            }
        });

        m_Ctrl.input.onClick.AddListener(() =>
        {
            // Passes whether the pos object is set, using Unity's implicit bool on objects.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.pos ? true : false));
        });

        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            // The callback may be null, and the popup closes either way.
            m_Param.cb?.Invoke(itemNum, ShopMall);
            CloseSelf();
        });
        RegisterScreenClose(m_Ctrl.btnClose);
        RegisterScreenClose(m_Ctrl.btnNo);
    }

    private void OnInputNumber(long count)
    {
        if (count < 1)
        {
            count = 1;
        }

        // The upper clamp runs last, so a weight of 0 turns the 1 from the lower clamp into 0.
        // With a weight of 5, an input of 8 gives 5 and an input of 0 gives 1.
        if (count > Singleton<Role>.Instance.roleAttr.weight)
        {
            count = Singleton<Role>.Instance.roleAttr.weight;
        }

        itemNum = (int) count;
        m_Ctrl.inputNum.text = itemNum.ToString();
        SetPice(itemNum);
    }

    private void SetPice(int count)
    {
        // Price is count times priceDefaultInit in the currency named by group; for example, 3
        // items at 20 pass 60.
        m_Ctrl.txtPice.text = StringUtil.CurrecyToString((ECurrecyType) ShopMall.group,count * ShopMall.priceDefaultInit,24);

    }

    protected override void OnClose()
    {
        base.OnClose();
        // Matches the AddEventListener in InitEvent, so a closed popup no longer reacts to number
        // input.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }
}
