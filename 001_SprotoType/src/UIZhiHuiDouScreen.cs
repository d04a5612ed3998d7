/*
 * Shows a tick-box list built from the configured autoEatExpItemList and hands the ticked ids back
 * through a callback. The caller passes a role, the ids already chosen and the callback in
 * UIZhiHuiDouScreenParameter. OnLoadSuccessed stores the controller and reskins its images; OnInit
 * wires the buttons and sets up the ReuseLayout. onUpdateCell then fills each row with its config
 * id and a preset tick. OK gathers the ticked row ids, invokes the callback and closes, while No
 * only closes.
 */
using System;
using System.Collections.Generic;
using Sproto;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
/// <summary>
/// Inputs for UIZhiHuiDouScreen. eatTypeList may be null or empty, which leaves every row unticked.
/// </summary>
public class UIZhiHuiDouScreenParameter : ScreenParameter
{

    public Role role;
    public List<long> eatTypeList;
    public Action<List<long>> action;
    public UIZhiHuiDouScreenParameter(Role _role, List<long> eatTypeList,Action<List<long>> action)
    {
        role = _role;
        this.eatTypeList = eatTypeList;
        this.action = action;
       
    }
}
public class UIZhiHuiDouScreen : ScreenBase
{
    private UIZhiHuiDouCtrl m_Ctrl;
    private UIZhiHuiDouScreenParameter m_Param;
    
    /// <summary>
    /// Read from config when the screen object is constructed. Its order sets the row order and its
    /// count sets the number of rows.
    /// </summary>
    private List<int> jy = Common.m_Configs.GetConfig().autoEatExpItemList;
    
    
    public UIZhiHuiDouScreen(ScreenParameter parameter) : base("UIZhiHuiDou", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // m_Ctrl is set only here, so InitEvent and InitScreen depend on this hook having run
        // before OnInit.
        m_Ctrl = ctrl as UIZhiHuiDouCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // A fixed slot-to-sprite table for seven images. Index 6 is the highest one written, so
        // huanPi needs at least seven entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bt_close");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIZhiHuiDouScreenParameter;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(delegate
        {
            List<long> list = new List<long>();
            // Collects ids in subScreenList order. If nothing is ticked, the callback still
            // receives an empty list.
            foreach (SubScreenBase subScreenBase in m_Ctrl.reuseLayout.subScreenList)
            {
                UIZhiHuiDouItemScreen itemScreen = subScreenBase as UIZhiHuiDouItemScreen;
                if (itemScreen.isGou)
                {
                    list.Add(itemScreen.itemId);
                }
            }
            
            // A null action is skipped, and the screen closes either way.
            m_Param.action?.Invoke(list);
            
            CloseSelf();
        });
        m_Ctrl.btnNo.onClick.AddListener(delegate 
        {
            CloseSelf();
        }
        );
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIZhiHuiDouItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
        m_Ctrl.reuseLayout.cellCount = jy.Count;
    }

    private void onUpdateCell(SubScreenBase subScreen, int index)
    {
        UIZhiHuiDouItemScreen itemScreen = subScreen as UIZhiHuiDouItemScreen;
        bool isGou = false;
        if (m_Param.eatTypeList != null && m_Param.eatTypeList.Count>0)
        {
            foreach (long itemId in m_Param.eatTypeList)
            {
                // The int config id is compared with a long selection id after widening. Example:
                // with jy = [101, 205] and eatTypeList = [205], only row 1 is ticked.
                if (jy[index] == itemId)
                {
                    isGou = true;
                    break;
                }
            }
        }
    
        itemScreen.Updata(jy[index],m_Param.role,isGou);
    }
}
