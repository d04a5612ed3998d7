/*
 * Cheque-making screen. The per-currency rate list is read from config when the screen object is
 * constructed. On init it clones one item per positive rate, selects the first, and listens for
 * numbers entered in a popup. The chosen item's config index maps to a currency type code, and the
 * popup's amount is stored in showNum and displayed. The exchange button sends a make-cheque
 * request with that type and amount. The number listener added in InitEvent is removed again in
 * OnClose.
 */
using UnityEngine.Events;
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class UIChequeScreen : ScreenBase
{
    private UIChequeCtrl m_Ctrl;

    private int showNum;

    private List<UIChequeItemScreen> itemScreens = new List<UIChequeItemScreen>();

    /// <summary>
    /// Position in this list is the currency slot whose icon UIChequeItemScreen.Updata picks for 0
    /// to 3; a value of 0 or less hides that option.
    /// </summary>
    private List<int> tax = Common.m_Configs.GetConfig().checkRate;

    private int select;
    private int type;

    public UIChequeScreen(ScreenParameter parameter)
        : base("UICheque", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChequeCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        // 替换皮肤
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");

    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.OnInputNumber.AddEventListener(onShowNum);
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.input.onClick.AddListener(delegate
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputNumberPopupScreen>(new UIInputNumberPopupParameter(m_Ctrl.content));
        });
        m_Ctrl.exchange.onClick.AddListener(delegate
        {
            NumberCallback(showNum);
        });
    }

    private void InitScreen()
    {
        for (int i = 0; i < tax.Count; i++)
        {
            if (tax[i] > 0)
            {
                UIChequeItemCtrl _ctrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans.transform);
                var screen = CreateSubScreen<UIChequeItemScreen>(_ctrl);
                // The config index i is stored, not the item's position in itemScreens, so
                // SetSelect later receives config indexes; with rates [0, 5, 3] the two items
                // carry indexes 1 and 2.
                screen.Updata(i, tax[i]);
                _ctrl.gameObject.SetActiveEx(true);
                itemScreens.Add(screen);
            }
        }
        if (itemScreens.Count > 0)
        {
            // Clicking the first created item sets select and type, so exchange has a currency
            // even if the player never taps one; with no positive rates, type stays 0.
            itemScreens[0].OnClick();
        }
    }

    private void onShowNum(long amount)
    {
        // The popup's long is narrowed to int for display and sending; in the default unchecked
        // context, out-of-range values are truncated rather than throwing.
        showNum = (int)amount;
        m_Ctrl.numText.text = showNum.ToString();
    }

    private bool onIsOk()
    {
        // Adds 5% and rounds up: showNum 100 gives 105, and 101 gives about 106.05 and so 107.
        float cost = Mathf.Ceil(showNum * 1.05f);
        return DataManager.Instance.GetCurrency((ECurrecyType)type, (int)cost);
    }

    private void NumberCallback(long amount)
    {
        // Zero or negative amounts send nothing, including the initial 0 before any number is
        // entered.
        if (amount > 0)
        {
            ClientSendProtocolMsg.SendRoleMakeCheck(type, amount);
        }

    }

    public void SetSelect(int _index)
    {
        select = _index;
        // Indexes other than 0 to 3 leave type at its previous value but still update select and
        // the highlights.
        switch (_index)
        {
            case 0:
                // 金币
                type = 1;
                break;
            case 1:
                // 钻石
                type = 2;
                break;
            case 2:
                // 点券
                type = 3;
                break;
            case 3:
                // 礼票
                type = 8;
                break;
        }

        foreach (var item in itemScreens)
        {
            item.SetSelect(_index);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.OnInputNumber.RemoveListener(onShowNum);
    }
}
