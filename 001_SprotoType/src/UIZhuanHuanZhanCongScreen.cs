/*
 * Lets the player set, for each of up to five pet slots, a target level for automatic pet
 * switching. Rows are UIZhuanHuanZhanCongItemScreen cells in a reuse layout, filled from the
 * role's pet dictionary and any previous settings passed in the parameter. On OK, every row
 * holding a pet contributes its pet index and entered level to a new dictionary. That dictionary
 * is handed to the parameter's callback, and then the screen closes. The screen sends nothing to
 * the server itself.
 */
using Data;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


//UIZhuanHuanZhanCong

/// <summary>
/// UI界面——切换战宠
/// </summary>
public class UIZhuanHuanZhanCongScreen : ScreenBase
{
    /// <summary>
    /// m_Ctrl is assigned in OnLoadSuccessed, and InitEvent and InitScreen rely on it already being
    /// set when OnInit runs.
    /// </summary>
    private UIZhuanHuanZhanCongCtrl m_Ctrl;
    private UIZhuanHuanZhanCongScreenParameter m_Param;
    /// <summary>
    /// The role's pets keyed by slot number. Slots start at 1, which is why lookups use index + 1.
    /// </summary>
    private Dictionary<long, PetInfo> petinfo;

    public UIZhuanHuanZhanCongScreen(ScreenParameter parameter) : base("UIZhuanHuanZhanCong", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIZhuanHuanZhanCongCtrl;
        OnHuanPi();
    }
    #region 换皮
    /// <summary>
    /// Reskins the frame with sprites from the "uispr_uiwaigua" atlas bundle. Images 0–4 and 6–8
    /// are set, and image 5 is left as it is.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bt_close");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
    }


    #endregion
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIZhuanHuanZhanCongScreenParameter;
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// UI事件处理
    /// </summary>
    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(() =>
        {
            Dictionary<long, WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo> autoChangeFightPetSet =
            new Dictionary<long, WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo>();

            // Empty rows are skipped. Entries are keyed by petIndex, so if two rows held the same
            // pet, the later row's level would overwrite the earlier one.
            foreach (var reuseItem in m_Ctrl.reuseLayout.subScreenList)
            {
                var item = reuseItem as UIZhuanHuanZhanCongItemScreen;
                if (item.petInfo != null)
                {
                    WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo info = new WaiGua_NomalSettingHandlePet.request.autoChangeFightPetSetInfo();
                    info.petIndex = item.petInfo.petIndex;
                    info.level = item.GetLevel();
                    autoChangeFightPetSet[info.petIndex] = info;
                }
            }
            // The callback receives the result before CloseSelf. With no callback, the entered
            // levels are discarded.
            m_Param.action?.Invoke(autoChangeFightPetSet);
            CloseSelf();
        });
        m_Ctrl.btnNo.onClick.AddListener(() =>
        {
            CloseSelf();
        });
    }

    private void InitScreen()
    {
        petinfo = m_Param.role.petInfos;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIZhuanHuanZhanCongItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        // Five cells map to pet slots 1–5 of the role's pet dictionary.
        m_Ctrl.reuseLayout.cellCount = 5;
    }

    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        var item = subScreen as UIZhuanHuanZhanCongItemScreen;
        // Cell index 0 looks up slot 1. A slot with no pet gets an empty row with level 0.
        if (petinfo.ContainsKey(index + 1))
        {
            long level = 0;
            // A pet's earlier target level comes from the saved settings, matched by petIndex
            // rather than slot. If there is no saved entry, it is 0.
            if (m_Param.autoChangeFightPetSet != null && m_Param.autoChangeFightPetSet.ContainsKey(petinfo[index + 1].petIndex))
            {
                level = m_Param.autoChangeFightPetSet[petinfo[index + 1].petIndex].level;
            }
            item.Updata(petinfo[index + 1], index, level, m_Param.role.roleAttr.rid);
        }
        else
        {
            item.Updata(null, index, 0, m_Param.role.roleAttr.rid);
        }
    }


}
