/*
 * Runs a quantity picker for buying one item. On init it finds the shop entry for the requested
 * item, wires the minus, plus, input and confirm buttons, and listens for numbers typed into a
 * popup. Every quantity change goes through OnInputNumber, which clamps the value between 1 and
 * the role's weight attribute, then refreshes the count text and the total price. Confirming hands
 * the quantity and shop entry to the caller's callback and then closes the dialog.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIChouKaGouMaiScreen : ScreenBase
{
    UIChouKaGouMaiCtrl_lanrolor m_Ctrl;
    UIChouKaGouMaiScreenParameter m_Param;
    /// <summary>
    /// Starts at 0. The OnInputNumber call at the end of OnInit raises it to 1.
    /// </summary>
    int itemNum;
    ShopMallDefine ShopMall;

    public UIChouKaGouMaiScreen(ScreenParameter parameter) : base("NewChouKaGouMai", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChouKaGouMaiCtrl_lanrolor;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_bugquan");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_icon");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "icon_card");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_minussign");
          m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "cow_plus");
          m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_bugquan1");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_bugquan1");
     m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_data3");
     m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIChouKaGouMaiScreenParameter;
        Common.m_Configs.GetItemByID(m_Param.itemId);

        // Takes the first shop entry whose goodsId equals the requested item id. If none matches,
        // ShopMall stays null.
        foreach (var item in Common.m_Configs.ShopMall)
        {
            if (item.goodsId == m_Param.itemId)
            {
                ShopMall = item;
                break;
            }
        }

        InitEvent();

        // Normalizes the initial quantity of 0 to 1 and shows its price.
        OnInputNumber(itemNum);
    }

    void InitEvent()
    {
        // The popup reports typed values through this shared event. Those values go through the
        // same clamping path as the buttons.
        EventManager.OnInputNumber.AddEventListener(OnInputNumber);

        m_Ctrl.subtract.onClick.AddListener
            (
                () =>
                {
                    // Decrementing stops at 1.
                    int min = 1;
                    if (itemNum > min)
                    {
                        itemNum--;
                        OnInputNumber(itemNum);
                    }
                }
            );

        m_Ctrl.add.onClick.AddListener
            (
                () =>
                {
                    // Incrementing stops at the role's weight attribute, the same upper bound that
                    // OnInputNumber applies.
                    if (itemNum < Singleton<Role>.Instance.roleAttr.weight)
                    {
                        itemNum++;
                        OnInputNumber(itemNum);
                    }
                }
            );

        m_Ctrl.input.onClick.AddListener
            (
                () =>
                {
                    // The popup is given the pos object. Its result comes back through the
                    // OnInputNumber event rather than a return value.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.pos));
                }
            );

        m_Ctrl.btnOk.onClick.AddListener
            (
                () =>
                {
                   // The callback runs before the dialog closes and receives the clamped quantity
                   // and the matched shop entry.
                   m_Param.cb?.Invoke(itemNum,ShopMall);
                    CloseSelf();
                }
            );
        RegisterScreenClose(m_Ctrl.btnClose);
      
    }



     /// <summary>
     /// Clamps to the range from 1 to weight. With a weight of 20, an input of 0 becomes 1 and 35
     /// becomes 20. The long is then narrowed to int and shown.
     /// </summary>
     void OnInputNumber(long count)
    {
        if (count < 1)
            count = 1;
        if (count > Singleton<Role>.Instance.roleAttr.weight)
            count = Singleton<Role>.Instance.roleAttr.weight;
        itemNum = (int)count;
        m_Ctrl.inputNum.text = itemNum.ToString();
        SetPice(itemNum);
    }

    void SetPice(int count)
    {
        // The total price is the quantity times the shop entry's default price, so 3 items at 150
        // shows 450.
        m_Ctrl.txtPice.text = (count*ShopMall.priceDefaultInit).ToString();
    }


    protected override void OnClose()
    {
        base.OnClose();
        // Removing the listener stops a closed dialog from reacting to later popup input.
        EventManager.OnInputNumber.RemoveListener(OnInputNumber);
    }

}
