/*
 * Lists a pet's records and lets the player pick one to open UIXiSuiSaveScreen with. OnInit
 * registers both response handlers and the OnXiSuiRZ listener before sending
 * SendpetRandAttrGetRecord, so the reply is caught. That reply fills getRecordInfos and rebuilds
 * the ReuseLayout. The field index holds the 1-based choice broadcast by a clicked row. The screen
 * closes when the petRandAttrSet response arrives, and OnClose removes every handler it added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using SprotoType;
using Data;

public class UIXiSuiRZScreenParameter:ScreenParameter
{
    /// <summary>
    /// petInfo and role supply the ids for requests, and petAttr is passed on to the save screen
    /// unchanged.
    /// </summary>
    public PetInfo petInfo;
    public Role role;
    public PetAttrRandDefine petAttr;
    public UIXiSuiRZScreenParameter(PetInfo _petInfo,Role _role,PetAttrRandDefine _petAttr)
    {
        petInfo = _petInfo;
        role = _role;
        petAttr = _petAttr;
    }
}
public class UIXiSuiRZScreen:ScreenBase
{
    private UIXiSuiRZCtrl m_Ctrl;
    private UIXiSuiRZScreenParameter m_Param;
    /// <summary>
    /// Null until the record response arrives; cellCount stays 0 until then, so no cell reads it.
    /// </summary>
    private List<petRandAttrGetRecordInfo> getRecordInfos;
    /// <summary>
    /// 0 means nothing picked; a value n refers to getRecordInfos[n - 1].
    /// </summary>
    private int index;
    public UIXiSuiRZScreen(ScreenParameter parameter) : base("UIXiSuiRZ", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIXiSuiRZCtrl;
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "bg_petxisui_rizhi");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "img_shangcheng-aoxian1");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_petxishui"), "img_gougou_dui");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_lineshitou23");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_131");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIXiSuiRZScreenParameter;
        InitEvent();
        InitScreen();
        ClientSendProtocolMsg.SendpetRandAttrGetRecord(m_Param.petInfo.petIndex, m_Param.role.roleAttr.rid);
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewPet_petRandAttrGetRecord.response>(OnpetRandAttrGetRecord);
        EventManager.RegSprotoEvent<NewPet_petRandAttrSet.response>(OnpetRandAttrSet);
        EventManager.OnXiSuiRZ.AddEventListener(OnXiSuiRZ);
        m_Ctrl.btnSave.onClick.AddListener(delegate
        {
            // Save does nothing with no row picked; for example, index 3 opens the save screen
            // with record 2 and passes 3 on as its index.
            if (index > 0)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIXiSuiSaveScreen>(new UIXiSuiSaveScreenParameter(m_Param.petInfo, index, m_Param.petAttr, getRecordInfos[index - 1], m_Param.role), true);
            }
        });
    }

    private void InitScreen()
    {
        // Each cell is created as UIXiSuiRZItemScreen and filled through onUpdateCell.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXiSuiRZItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    /// <summary>
    /// Here index is the cell's list position, not the field, and the row receives it unchanged as
    /// its 0-based index.
    /// </summary>
    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        (subScreen as UIXiSuiRZItemScreen).Updata(getRecordInfos[index],index);
    }

    private void OnpetRandAttrGetRecord(NewPet_petRandAttrGetRecord.response response)
    {
        getRecordInfos = response.petAttrRandRecord;
        // The count comes from the reply, so the layout builds one row per record.
        m_Ctrl.reuseLayout.cellCount = getRecordInfos.Count;
        m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
    }

    private void OnpetRandAttrSet(NewPet_petRandAttrSet.response response)
    {
        // The set request is sent from UIXiSuiSaveScreen; its reply closes this list too.
        CloseSelf();
    }

    private void OnXiSuiRZ(int _index)
    {
        index = _index;
    }
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewPet_petRandAttrGetRecord.response>(OnpetRandAttrGetRecord);
        EventManager.UnRegSprotoEvent<NewPet_petRandAttrSet.response>(OnpetRandAttrSet);
        EventManager.OnXiSuiRZ.RemoveListener(OnXiSuiRZ);
    }
}
