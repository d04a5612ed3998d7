/*
 * Shows a list of candidate pets for a property conversion and sends the item use on confirm.
 * InitScreen keeps only the candidate ids that have a monster config and whose earth, water, fire
 * or wind value differs from the current pet's. It feeds those ids to a reuse layout. Confirm
 * sends the item index, the function id and a list holding only the pet index as a string, then
 * closes the screen.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIPropertyConvertScreen : ScreenBase
{
    UIPropertyConvertCtrl m_Ctrl;
    UIPropertyConvertScreenParameter m_Param;
    List<long> petIds;

    public UIPropertyConvertScreen(ScreenParameter parameter) : base("UIPropertyConvert", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIPropertyConvertCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites to image slots 0 to 5, and the order must match the images list on the
    /// control.
    /// </summary>
    private void OnHuanPi()
    {
        /* 图片换皮 */
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipropertyconvert"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipropertyconvert"), "renwutu");
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Param = param as UIPropertyConvertScreenParameter;
        // InitScreen reads m_Param, so the cast must come first.
        InitScreen();
        InitEvent();
    }

    void InitScreen()
    {
        petIds = new List<long>();
        // Take candidates 101, 102 and 103, where 102 has no config and 103 matches the current
        // pet on all four values. Only 101 is kept, so cellCount becomes 1.
        foreach (var t in m_Param.petId)
        {
            var mst = Common.m_Configs.GetMonsterByID(t);
            if (mst == null || isSameSx(mst))
            {
                continue;
            }
            petIds.Add(t);
        }
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPropertyConvertItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = petIds.Count;
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.OnClockPropertyConvertItem.AddEventListener(OnClockPropertyConvertItem);
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            var strList = new List<string>
            {
                m_Param.petIndex.ToString()
            };
            ClientSendProtocolMsg.SendItemUse(m_Param.ItemIndex, 1, m_Param.funcId, m_Param.role.roleAttr.rid , strList);
            CloseSelf(); 
        });
    }

    /// <summary>
    /// index is a position in the filtered list, not in m_Param.petId.
    /// </summary>
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        var item = screenBase as UIPropertyConvertItemScreen;
        item.Updata(petIds[index]);
    }

    void OnClockPropertyConvertItem(int index)
    {

    }

    /// <summary>
    /// petIndex is used as the key into the role's pet dictionary. A candidate counts as the same
    /// only if all four values are equal.
    /// </summary>
    bool isSameSx(MonsterDefine petDef)
    {
        var petInfos = m_Param.role.petInfos;
        if (petInfos[m_Param.petIndex].earth == petDef.property.earth &&
            petInfos[m_Param.petIndex].water == petDef.property.water &&
            petInfos[m_Param.petIndex].fire == petDef.property.fire &&
            petInfos[m_Param.petIndex].wind == petDef.property.wind)
        {
            return true;
        }
        return false;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes the listener added in InitEvent.
        EventManager.OnClockPropertyConvertItem.RemoveListener(OnClockPropertyConvertItem);

        /* 换皮图片回收 */
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipropertyconvert"));
    }
}
