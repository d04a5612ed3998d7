/*
 * Dialog that shows the ItemBook recipe for an item and sends SendItemBook requests for it.
 * OnLoadSuccessed caches the control and parameter and sets button visibility and sprites. OnInit
 * then picks the role, wires the buttons and fills the screen, so the load step must come first.
 * InitScreen finds the recipe, lists its ingredients through UITipsItemSynthesisItemScreen cells,
 * and decides once whether everything is affordable. The synthesize button uses that result, while
 * the one-key button asks for confirmation and checks the stone balance against the recipe's
 * okprice. OnClose recycles the uispr_uipetsynthesis bundle.
 */
using SprotoType;
using Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

/// <summary>
/// Opening arguments: the target item, whether the one-key button starts visible, and an optional
/// role whose balances and rid replace the singleton's.
/// </summary>
public class UITipsItemSynthesisScreenParameter : ScreenParameter
{
    public int itemId;
    public Role role;
    public bool synthesis;

    public UITipsItemSynthesisScreenParameter(int _itemId, bool _synthesis = true, Role _role = null)
    {
        itemId = _itemId;
        synthesis = _synthesis;
        role = _role;
    }
}

public class UITipsItemSynthesisScreen : ScreenBase
{
    private UITipsItemSynthesisCtrl m_Ctrl;
    private UITipsItemSynthesisScreenParameter m_Param;

    private ItemBookDefine itemBook = null;
    /// <summary>
    /// Set by InitScreen. It is true only if every ingredient passed IsItemCurrency, and it is not
    /// re-evaluated while the dialog stays open.
    /// </summary>
    private bool isOk = false;

    private Role role = Singleton<Role>.Instance;

    public UITipsItemSynthesisScreen(ScreenParameter parameter) : base("UITipsItemSynthesis", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITipsItemSynthesisCtrl;
        m_Param = param as UITipsItemSynthesisScreenParameter;
        // Uihandle runs after this, so when the WTaskOneKeyBtn UI entry exists, its showFlg
        // overrides the synthesis flag.
        m_Ctrl.btnkey.SetActiveEx(m_Param.synthesis);
        OnHuanPi();
        Uihandle();
    }
    
    private void Uihandle()
    {
        UiManagerDefine ui = Common.m_Configs.GetUiManagerByID("WTaskOneKeyBtn");
        if(ui != null)
        {
            m_Ctrl.btnkey.SetActiveEx(ui.showFlg);
        }
    }

    private void OnHuanPi()
    {
        // Fills images 0 to 16, so huanPi must hold at least 17 entries.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_zhuangshi2");

        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_bg-TONGYONG");

        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "renwutu");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_shitou_2");

        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"), "img_meiriweituo_shitoubian");

        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_jiantou");
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        // A null role in the parameter falls back to the singleton, so requests and balance checks
        // use the passed role when one is given.
        if(m_Param.role != null)
        {
            role = m_Param.role;
        }
        else
        {
            role = Singleton<Role>.Instance;
        }
        InitEvevnt();
        InitScreen();
    }

    private void InitEvevnt()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnSynthesis.onClick.AddListener(() =>
        {
            if(isOk)
            {
                // Sends the recipe ID, 0 and the role's rid, then closes; when isOk is false, tip
                // 70583 shows and the dialog stays open.
                ClientSendProtocolMsg.SendItemBook(itemBook.ID, 0, role.roleAttr.rid);
                CloseSelf();
                return;
            }
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70583), true);
  
        });
        m_Ctrl.btnkey.onClick.AddListener(() =>
        {
            // Message 70525 is formatted with the one-key price. On OK, only the stone balance is
            // checked before 999 is sent in place of 0; otherwise tip 70584 shows.
            string info = string.Format(LanguageUtil.GetLanguageMsgByID(70525), itemBook.okprice.currencyValue);
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(info, (result) =>
            {
                if(result == EResult.OK)
                {
                    if(role.roleAttr.stone >= itemBook.okprice.currencyValue)
                    {
                        ClientSendProtocolMsg.SendItemBook(itemBook.ID, 999, role.roleAttr.rid);
                        CloseSelf();
                        return;
                    }
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70584), true);
                }
            }));
        });
    }

    private void InitScreen()
    {
        // Starts true and is cleared by any failing ingredient, so a recipe with no needItem
        // entries counts as affordable.
        isOk = true;
        UICommonItemScreen ItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        ItemScreen.Init();
        ItemScreen.UpdateItemById(m_Param.itemId, 1);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UITipsItemSynthesisItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // Needs a matching recipe: needItem is read right after this, and OnUpdateItem indexes
        // into it for each cell.
        itemBook = GetItemBook();
        m_Ctrl.reuseLayout.cellCount = itemBook.needItem.Count;
        foreach(var needItem in itemBook.needItem)
        {
            if(!IsItemCurrency(needItem))
            {
                isOk = false;
            }
        }
    }

    /// <summary>
    /// An itemId that names an item config is checked against the inventory count; for example, 2
    /// owned of 3 needed returns false. Anything else is checked as currency against the chosen
    /// role, and types outside the four cases pass.
    /// </summary>
    private bool IsItemCurrency(ItemBookInfo info)
    {
        if(Common.m_Configs.GetItemByID(info.itemId) != null)
        {
            if(Singleton<ItemLogic>.Instance.GetItemCount(info.itemId) < info.itemNum)
            {
                return false;
            }
        }
        else
        {
            switch(info.currencyType)
            {
                case ItemBookInfoEnumA.stone: if(role.roleAttr.stone < info.currencyValue) { return false; } break;
                case ItemBookInfoEnumA.denar: if(role.roleAttr.denar < info.currencyValue) { return false; } break;
                case ItemBookInfoEnumA.gold: if(role.roleAttr.gold < info.currencyValue) { return false; } break;
                case ItemBookInfoEnumA.lockdenar: if(role.roleAttr.lockDenar < info.currencyValue) { return false; } break;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns the first ItemBook entry with isMain 0 for the target item, or null when none
    /// matches.
    /// </summary>
    private ItemBookDefine GetItemBook()
    {
        ItemBookDefine temp = null;
        foreach(var item in Common.m_Configs.ItemBook)
        {
            if(item.isMain == 0 && item.itemId == m_Param.itemId)
            {
                return item;
            }
        }
        return temp;
    }

    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        var item = subScreenBase as UITipsItemSynthesisItemScreen;
        item.Updata(itemBook.needItem[index]);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the uispr_uipetsynthesis bundle that OnHuanPi drew sprites from.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uipetsynthesis"));
    }
}
