/*
 * Shows the FamilyBattleType entries sent by the server in a recycling layout. After the prefab
 * loads, OnLoadSuccessed caches the control and sets six sprites; OnInit relies on that m_Ctrl
 * when it wires the close button and response handler, sets up an empty layout and sends the
 * request. Each response replaces the list, or clears it on failure, then resets the cell count
 * and rebuilds, and onUpdateCell fills each visible row by its index. The response handler is
 * unregistered on close.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UIClanWarsNumScreen : ScreenBase
{
    private UIClanWarsNumCtrl m_Ctrl;

    /// <summary>
    /// Data source for onUpdateCell; cellCount is always set from this list's Count, so indexes
    /// stay in range.
    /// </summary>
    List<FamilyBattleType> familyBattles = new List<FamilyBattleType>();

    public UIClanWarsNumScreen(ScreenParameter parameter) : base(UIConst.UIClanWarsNum, parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIClanWarsNumCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Slot indexes must match the order of the prefab's UIImgHuanPi images; there must be at
        // least six.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zuzhan_changtiao");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_clanwars"), "img_zuzhan_dikuang");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        // Sent after the handler is registered, so the response has a listener when it arrives.
        ClientSendProtocolMsg.SendGetFamilyBattleInfoList();
    }

    void InitEvent()
    {
        this.RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<Other_getFamilyBattleInfo.response>(OnGetFamilyBattleInfo);
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIClanWarsNumItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += onUpdateCell;
        // Starts at zero so no cell reads familyBattles before any data arrives.
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIClanWarsNumItemScreen).Updata(familyBattles[index]);
    }

    void OnGetFamilyBattleInfo(Other_getFamilyBattleInfo.response response)
    {
        if (response.isOK)
        {
            familyBattles = response.familyBattleInfo;
        }
        else
        {
            // On failure the list is emptied, so the layout ends up with zero rows.
            familyBattles.Clear();
        }
        // Count is set before Rebuild so the layout builds exactly one cell per entry.
        m_Ctrl.reuseLayout.cellCount = familyBattles.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
    }

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Other_getFamilyBattleInfo.response>(OnGetFamilyBattleInfo);
    }
}
