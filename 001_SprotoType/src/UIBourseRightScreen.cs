using Data;
using System;
using System.Collections.Generic;
/// <summary>
/// 拍卖行
/// </summary>
public class UIBourseRightScreen : SubScreenBase
{
    /// <summary>
    /// Drives the right side of the bourse. A tab event (OnClickBourseTabItem) chooses between pet
    /// mode and item mode and fills the reuse layout. The list starts with a null entry, which is
    /// drawn as the default cell. A coroutine then selects cell 0, and OnSelectCell forwards this
    /// to the cell's OnClick, which sends the server request. The two server replies switch between
    /// the category panel and the goods panel. piceType follows the price type event and is read by
    /// cells when they are clicked.
    /// </summary>
    private UIBourseRightCtrl m_Ctrl;

    UIBourseCategoryScreen bourseCategoryScreen;

    UIBourseGoodsScreen bourseGoodsScreen;

    /// <summary>
    /// Chooses whether OnUpdate reads cells from petDatas or from groupInfos; it is set on each tab
    /// click.
    /// </summary>
    bool showPetType;

    int id;

    /// <summary>
    /// Public so that each UIBourseRightItemScreen can read the current price type at click time.
    /// </summary>
    public int piceType = 0;

    /// <summary>
    /// Built only once and then kept for later tab clicks; index 0 is null and stands for the
    /// default entry.
    /// </summary>
    List<PetDataDefine> petDatas = new List<PetDataDefine>();

    List<groupInfo> groupInfos = new List<groupInfo>();

    public UIBourseRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseRightCtrl;
        InitEvent();
        InitScreen();
    }

    void InitScreen()
    {
        bourseCategoryScreen = ctrl.parentScreen.CreateSubScreen<UIBourseCategoryScreen>(m_Ctrl.bourseCategoryCtrl);
        bourseGoodsScreen = ctrl.parentScreen.CreateSubScreen<UIBourseGoodsScreen>(m_Ctrl.bourseGoodsCtrl);

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIBourseRightItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.onSelectCell = OnSelectCell;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    
    void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.Other_GetNewShopBoothGoodType.response>(GetNewShopBoothGoodTypeResponse);
        EventManager.RegSprotoEvent<SprotoType.Other_GetNewShopBoothGoodInfo.response>(GetNewShopBoothGoodInfoResponse);
        EventManager.OnClickBourseTabItem.AddEventListener(OnClickBourseTabItem);
        EventManager.OnBoursePriceType.AddEventListener(OnBoursePriceType);
        // btnFanhui is optional; when it is present, it returns from the goods panel to the
        // category panel.
        if (m_Ctrl.btnFanhui != null)
        {
            m_Ctrl.btnFanhui.onClick.AddListener(() =>
            {
                m_Ctrl.bourseCategoryCtrl.SetActiveEx(true);
                m_Ctrl.bourseGoodsCtrl.SetActiveEx(false);
            });
        }
        
    }

    void OnSelectCell(SubScreenBase subScreen)
    {
        var screen = subScreen as UIBourseRightItemScreen;
        // Selecting a cell through the layout behaves the same as tapping it.
        screen.OnClick();
    }

    void OnBoursePriceType(int _piceType)
    {
        if (piceType == _piceType)
        {
            return;
        }
        piceType = _piceType;
    }

    private void OnUpdate(SubScreenBase subScreen, int index)
    {
        var screen = subScreen as UIBourseRightItemScreen;
        if (showPetType)
        {
            screen.Updata(petDatas[index],id,this);
        }
        else
        {
            screen.Updata(groupInfos[index], id,index, this);
        }
    }

    private void GetNewShopBoothGoodTypeResponse(SprotoType.Other_GetNewShopBoothGoodType.response response)
    {
        if (response !=null)
        {
            // The type reply shows the category panel, while the info reply below shows the goods
            // panel.
            m_Ctrl.bourseCategoryCtrl.SetActiveEx(true);
            m_Ctrl.bourseGoodsCtrl.SetActiveEx(false);
        };
    }

    private void GetNewShopBoothGoodInfoResponse(SprotoType.Other_GetNewShopBoothGoodInfo.response response)
    {
        if (response != null)
        {
            m_Ctrl.bourseCategoryCtrl.SetActiveEx(false);
            m_Ctrl.bourseGoodsCtrl.SetActiveEx(true);
        };
    }

    void OnClickBourseTabItem(ShopBoothNameDefine shopBooth)
    {
        if (shopBooth !=null)
        {
            showPetType = shopBooth.showPetType;
            id = shopBooth.ID;
            if (shopBooth.showPetType)
            {
                // The pet list is filled only when it is empty. The config pets are sorted by
                // ascending order and placed after a leading null.
                if (petDatas == null || petDatas.Count==0)
                {
                    var groupInfo = Common.m_Configs.PetData;
                    groupInfo.Sort((a, b) =>
                    {
                        return a.order.CompareTo(b.order);
                    });
                    petDatas.Add(null);
                    petDatas.AddRange(groupInfo);
                }
                m_Ctrl.reuseLayout.cellCount = petDatas.Count;
                m_Ctrl.reuseLayout.Rebuild(true);
            }
            else
            {
                // Group infos change with each booth, so the list is rebuilt on every tab click,
                // again starting with a null entry.
                groupInfos.Clear();
                groupInfos.Add(null);
                groupInfos.AddRange(shopBooth.showGroupInfo);
                m_Ctrl.reuseLayout.cellCount = groupInfos.Count;
                m_Ctrl.reuseLayout.Rebuild(true);
            }
            //  刷新第一个
            CoroutineMgr.Instance.StartCoroutine(EWorkType.Geming, m_Ctrl.reuseLayout.SelectCell(0, true));
        }
    }



    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.UnRegSprotoEvent<SprotoType.Other_GetNewShopBoothGoodType.response>(GetNewShopBoothGoodTypeResponse);
        EventManager.UnRegSprotoEvent<SprotoType.Other_GetNewShopBoothGoodInfo.response>(GetNewShopBoothGoodInfoResponse);
        EventManager.OnClickBourseTabItem.RemoveListener(OnClickBourseTabItem);
        EventManager.OnBoursePriceType.RemoveListener(OnBoursePriceType);
    }
}
