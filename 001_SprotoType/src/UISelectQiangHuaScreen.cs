/*
 * Lets the player pick one item id from an item's config list and sends the pick. Position 0 of
 * the arg list holds a value shared by all cells, and the remaining positions hold item ids. The
 * layout gets one cell per id, and each cell shows "+" followed by the shared value. Cells
 * broadcast their 1-based position in arg over OnQiangHuaXuan, and that position is stored in
 * index. The button sends index with the item's bag index and closes the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using Data;
using TMPro;
using Spine.Unity;

/// <summary>
/// Opening data: the bag index of the item being used and the role that owns it.
/// </summary>
public class UISelectQingHuaScreenParameter : ScreenParameter
{
    public int itemIndex;
    public Role role;

    public UISelectQingHuaScreenParameter(int _itemIndex, Role _role)
    {
        itemIndex = _itemIndex;
        role = _role;
    }
}

public class UISelectQingHuaScreen : ScreenBase
{
    private UISelectQingHuaCtrl m_Ctrl;
    private UISelectQingHuaScreenParameter m_Param;

    private List<string> arg;
    private long itemid;
    /// <summary>
    /// Chosen position in arg, 1-based. It stays 0 until a cell is clicked, and the button sends
    /// whatever value it holds.
    /// </summary>
    private int index;

    public UISelectQingHuaScreen(ScreenParameter parameter)
        : base("UISelectQiangHua", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectQingHuaCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectqianghua"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectqianghua"), "renwutu");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectqianghua"), "renwutu3");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectqianghua"), "img_zixuanchongwu_kuang");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISelectQingHuaScreenParameter;
        // Unlike the pet pick screen, events are wired before the layout is set up.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnQiangHuaXuan.AddEventListener(OnQiangHuaXuan);
        m_Ctrl.btn.onClick.AddListener(() => {
            ClientSendProtocolMsg.SendSelectItemUpEquip(m_Param.itemIndex, index);
            CloseSelf();
        });
    }

    private void InitScreen()
    {
        ItemInfo info = m_Param.role.itemInfos[m_Param.itemIndex];
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(info.itemId);
        arg = itemDefine.arg;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectQingHuaItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // arg[0] is not a cell. Example: an arg of ["5","301","302"] gives two cells, for items
        // 301 and 302, each labelled +5.
        m_Ctrl.reuseLayout.cellCount = arg.Count - 1;
    }

    /// <summary>
    /// Shifts past arg[0]: layout cell 0 shows arg[1] and reports position 1.
    /// </summary>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UISelectQingHuaItemScreen).Updata(arg[index + 1], index + 1, arg[0]);
    }

    private void OnQiangHuaXuan(int _index)
    {
        index = _index;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the global listener added in InitEvent.
        EventManager.OnQiangHuaXuan.RemoveListener(OnQiangHuaXuan);
    }
}
