/*
 * Lets the player pick one entry from an item's option list and sends the choice.
 * UISelectPetScreenParameter carries the item's bag index and its role. InitScreen reads that
 * item's config arg list and gives the ReuseLayout one cell per entry. Cells broadcast their
 * clicks, and OnClickSelectPetItem records the chosen entry in strIndex and moves the single
 * visible marker. The confirm button converts strIndex to its 1-based position in arg and sends it
 * with SendRoleNomalHandle.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;
using TMPro;
using Spine.Unity;

/// <summary>
/// Opening data: the bag index of the item whose options are shown and the role that owns it.
/// </summary>
public class UISelectPetScreenParameter : ScreenParameter
{
    public int itemIndex;
    public Role role;

    public UISelectPetScreenParameter(int _itemIndex, Role _role)
    {
        itemIndex = _itemIndex;
        role = _role;
    }
}

public class UISelectPetScreen : ScreenBase
{
    private UISelectPetCtrl m_Ctrl;
    private UISelectPetScreenParameter m_Param;

    /// <summary>
    /// Option entries from the item config; each one is also the data for one cell.
    /// </summary>
    private List<string> arg;
    /// <summary>
    /// Marker of the currently selected cell; it is hidden when another cell is chosen.
    /// </summary>
    private GameObject select;
    /// <summary>
    /// Entry string of the current choice; null until a cell is clicked.
    /// </summary>
    private string strIndex;

    public UISelectPetScreen(ScreenParameter parameter)
        : base("UISelectPet", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectPetCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_Leavel_SSR");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_zixuanchongwu_kuang");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISelectPetScreenParameter;
        // InitScreen needs m_Param and runs before the click listener is added.
        InitScreen();
        InitEvent();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnClickSelectPetItem.AddEventListener(OnClickSelectPetItem);
        m_Ctrl.btnGet.onClick.AddListener(() =>
        {
            // Requires both a choice and a positive itemIndex; with itemIndex 0 the tip is shown
            // even when a choice exists.
            if (!string.IsNullOrEmpty(strIndex) && m_Param.itemIndex > 0)
            {
                // Finds the first arg entry equal to the choice. If none matches, nothing is sent
                // and no tip is shown.
                int i = -1;
                for (int j = 0; j < arg.Count; j++)
                {
                    if (strIndex == arg[j])
                    {
                        i = j;
                        break;
                    }
                }
                if (i >= 0)
                {
                    // The position is sent 1-based, so choosing arg[2] sends 3, together with the
                    // item index as text and the role's rid.
                    ClientSendProtocolMsg.SendRoleNomalHandle(13L, i + 1, m_Param.itemIndex.ToString(), false, m_Param.role.roleAttr.rid);
                    CloseSelf();
                }
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70710), true);
            }
        });
    }

    private void InitScreen()
    {
        // itemIndex must resolve to an entry in the role's itemInfos.
        ItemInfo info = m_Param.role.itemInfos[m_Param.itemIndex];
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(info.itemId);
        arg = itemDefine.arg;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectPetItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // One cell per arg entry.
        m_Ctrl.reuseLayout.cellCount = arg.Count;
    }

    /// <summary>
    /// Keeps at most one marker visible by hiding the previous marker before showing the new one.
    /// Unity's null check skips the hide when nothing was selected yet.
    /// </summary>
    private void OnClickSelectPetItem(string _index, GameObject _select)
    {
        strIndex = _index;
        if (select) select.SetActive(false);
        select = _select;
        select.SetActive(true);
    }

    /// <summary>
    /// Passes the current choice along so a reused cell can restore its marker.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UISelectPetItemScreen).Updata(arg[index], index, strIndex);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the global listener and recycles the uiputinpet sprite bundle.
        EventManager.OnClickSelectPetItem.RemoveListener(OnClickSelectPetItem);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"));
    }
}
