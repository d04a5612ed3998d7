/*
 * A pet screen split into a left and a right sub-screen that both show the pet's info, its
 * matching config entry and the role. OnLoadSuccessed takes the control and assigns its sprites.
 * OnInit reads the parameter, wires the close button, registers two server response handlers and
 * fills both sides. A record response passes the newest record to both sides, and a set response
 * reloads the pet from the role and refreshes both sides. OnClose removes the same two handlers
 * and recycles the uispr_petxishui bundle, so registration and removal stay paired.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIXiShuiScreen : ScreenBase
{
    private UIXiShuiCtrl m_Ctrl;
    private UIXiShuiScreenParameter m_Param;
    private UIXiShuiLeftScreen LeftScreen;//左边attrItem
    private UIXiShuiRightScreen RightScreen;//右边
    
    /// <summary>
    /// Config entry whose ID equals the pet's imageId; it stays null if no entry matches and is
    /// passed to both sides as it is.
    /// </summary>
    private Data.PetAttrRandDefine petAttr;
    /// <summary>
    /// Bound to the config list when the screen object is constructed.
    /// </summary>
    private List<Data.PetAttrRandDefine> petAttrs = Common.m_Configs.PetAttrRand;

    public UIXiShuiScreen(ScreenParameter parameter) : base("UIXiSui", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = this.ctrl as UIXiShuiCtrl;
        OnHuanPi();
    }
    
    private void OnHuanPi()
    {
        // Slots 0 to 31 each get a fixed sprite from uispr_petxishui, uispr_public or
        // uispr_public_big; only the first bundle is recycled in OnClose.
        m_Ctrl.huanPi.images[0].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui1");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[3].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[4].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui7");
        m_Ctrl.huanPi.images[5].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui8");
        m_Ctrl.huanPi.images[6].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[7].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui4");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[9].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[10].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui7");
        m_Ctrl.huanPi.images[11].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui8");
        m_Ctrl.huanPi.images[12].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[13].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui2");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[15].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[16].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui7");
        m_Ctrl.huanPi.images[17].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui8");
        m_Ctrl.huanPi.images[18].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[19].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui3");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[21].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[22].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui7");
        m_Ctrl.huanPi.images[23].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui8");
        m_Ctrl.huanPi.images[24].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui0");
        m_Ctrl.huanPi.images[25].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui5");
        m_Ctrl.huanPi.images[26].image.sprite =
            SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui9");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou20");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = this.param as UIXiShuiScreenParameter;
        // InitEvent runs before InitScreen, so both handlers are registered before the sub-screens
        // are filled.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        // Clicking btnClose closes this screen.
        RegisterScreenClose(m_Ctrl.btnClose);

        //洗髓请求成功返回记录广播
        EventManager.RegSprotoEvent<SprotoType.NewPet_petRandAttrGetRecord.response>(OnpetRandAttrGetRecord);

        //使用洗髓丹成功广播
        EventManager.RegSprotoEvent<SprotoType.NewPet_petRandAttrSet.response>(OnpetRandAttrSet);
    }

    private void InitScreen()
    {
        // Linear search; the break keeps the first entry whose ID matches.
        foreach (var item in petAttrs)
        {
            if (m_Param.petInfo.imageId == item.ID)
            {
                petAttr = item;
                break;
            }
        }
        //左边
        if (LeftScreen == null)
        {
            // Each sub-screen is created once and reused on later calls, while Updata runs every
            // time.
            LeftScreen = CreateSubScreen<UIXiShuiLeftScreen>(m_Ctrl.leftCtrl);
        }
        LeftScreen.Updata(m_Param.petInfo, petAttr, m_Param.role);
        //右边
        if (RightScreen == null)
        {
            RightScreen = CreateSubScreen<UIXiShuiRightScreen>(m_Ctrl.rightCtrl);
        }
        RightScreen.Updata(m_Param.petInfo, petAttr, m_Param.role);
    }

    #region ///// EVENT/////

    void OnpetRandAttrGetRecord(SprotoType.NewPet_petRandAttrGetRecord.response response)
    {
        List<SprotoType.petRandAttrGetRecordInfo> list = response.petAttrRandRecord;
        // The newest record is the last element. Example: with 3 records, index 2 goes to both
        // sides and the count 3 goes to the right side.
        SprotoType.petRandAttrGetRecordInfo info = list[list.Count - 1];//取最后一条洗髓记录
        LeftScreen.OnpetRandAttrGetRecord(info);
        RightScreen.OnpetRandAttrGetRecord(info, list.Count);
    }

    void OnpetRandAttrSet(SprotoType.NewPet_petRandAttrSet.response response)
    {
        // The pet is read again from the role's list by the returned index, not from the petInfo
        // the screen was opened with.
        SprotoType.PetInfo petInfo = m_Param.role.petInfos[response.petIndex];
        // Each side gets InitScreen first and then Updata with the reloaded pet, in that order.
        LeftScreen.InitScreen();
        RightScreen.InitScreen();
        LeftScreen.Updata(petInfo, petAttr, m_Param.role);
        RightScreen.Updata(petInfo, petAttr, m_Param.role);
    }

    #endregion

    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_petRandAttrGetRecord.response>(OnpetRandAttrGetRecord);
        EventManager.UnRegSprotoEvent<SprotoType.NewPet_petRandAttrSet.response>(OnpetRandAttrSet);
        // Releases only the uispr_petxishui bundle that OnHuanPi loaded from.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"));
    }
}
