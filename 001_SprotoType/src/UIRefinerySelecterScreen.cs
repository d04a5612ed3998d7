/*
 * Shows a selection window that lists the role's bag items or pets matching a set of ids and
 * returns the chosen one. OnLoadSuccessed binds the controls and assigns sprites. OnInit then
 * gathers ItemInfo entries for Item and Equip modes, or PetInfo entries for Pet mode, binds the
 * buttons and sizes the reuse layout to that list. OnClickSelect records a choice and shows the
 * matching detail view, and OnClickOk broadcasts the choice with the caller's selectIndex before
 * closing.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using SprotoType;

/// <summary>
/// 创建界面参数
/// </summary>
public class UIRefinerySelecterScreenParam : ScreenParameter
{
    /// <summary>
    /// selectIndex is sent back unchanged with the chosen entry so the listener can tell which slot
    /// the choice is for.
    /// </summary>
    public int selectIndex;
    public EUISameItemSelecterScreenMode mode;
    /// <summary>
    /// Item IDs whose bag entries are listed in Item and Equip modes, pet IDs in Pet mode.
    /// </summary>
    public List<long> listId;
    /// <summary>
    /// The role's rid scopes each bag lookup in OnInit.
    /// </summary>
    public Role role;

    public UIRefinerySelecterScreenParam(EUISameItemSelecterScreenMode _mode, List<long> _listId, int index,Role _role)
    {
        mode = _mode;
        selectIndex = index;
        listId = _listId;
        role = _role;
    }
}

/// <summary>
/// 界面
/// </summary>
public class UIRefinerySelecterScreen : ScreenBase
{
    //组件
    private UIRefinerySelecterCtrl m_Ctrl;
    //参数
    private UIRefinerySelecterScreenParam m_Param;
    //道具数据
    private List<ItemInfo> itemInfos;
    //宠物数据
    private List<PetInfo> petInfos;
    //选中的数据
    private ItemInfo selectItemInfo;
    /// <summary>
    /// Only one of selectItemInfo and selectPetInfo is read when OK is pressed, depending on the
    /// mode.
    /// </summary>
    private PetInfo selectPetInfo;
    //右方界面
    private UISameItemSelecterRightItemScreen selecterRightItemScreen;
    private UISameItemSelecterRightEquipScreen selecterRightEquipScreen;
    private UISameItemSelecterRightPetScreen selecterRightPetScreen;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="parameter">参数</param>
    public UIRefinerySelecterScreen(ScreenParameter parameter) : base("UIRefinerySelecter", parameter)
    {
    }

    //界面加载成功之后执行此函数
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRefinerySelecterCtrl;
        // Sprites are set here once the view has loaded, before OnInit reads m_Ctrl.
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        // Fills huanPi.images slots 0 through 16, so the bound array needs at least seventeen
        // entries.
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),"img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_shuru_kuang");      
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_touxiang_dikuang2");             
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"renwutu3");          
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_beibao-wuping");             
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_sy_tips_canchoose");           
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi");         
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi2");        
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi2");        
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_jineng-kuang");            
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi");         
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),"img_hecheng_zhuangshi2");        
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_6_big");            
    }
    protected override void OnInit()
    {
        base.OnInit();
        // If the parameter is of another type this stays null, and the data block below is
        // skipped.
        m_Param = param as UIRefinerySelecterScreenParam;

        //获取数据
        if(m_Param!=null)
        { 
            // Item and Equip modes gather bag entries, Pet mode the role's pets.
            if (m_Param.mode == EUISameItemSelecterScreenMode.Item || m_Param.mode == EUISameItemSelecterScreenMode.Equip)
            {
                itemInfos = new List<ItemInfo>();
                // Ids are processed in listId order, so the entries for each id come after those
                // of the ids listed before it.
                foreach (var id in m_Param.listId)
                {
                    // Gets the role's bag entries for this item id. Each entry is then filtered by
                    // its remaining count.
                    var list = SingletonTemplate<NetDataManager>.Instance.GetBagItemsByItemId(id, m_Param.role.roleAttr.rid);

                    foreach (var itemInfo in list)
                    {
                        // Keeps only entries with a positive remainder after transCount. For
                        // example, overlay 5 with transCount 2 leaves 3 and is kept, while overlay
                        // 5 with transCount 5 leaves 0 and is dropped.
                        if (itemInfo.overlay - itemInfo.transCount > 0)
                            itemInfos.Add(itemInfo);
                    }
                }        
            }
            else
            {
                // Pet mode covers every mode other than Item and Equip. All pets found for each id
                // are added without filtering, and an id repeated in listId adds its pets again.
                petInfos = new List<PetInfo>();
                foreach (var id in m_Param.listId)
                    petInfos.AddRange(SingletonTemplate<NetDataManager>.Instance.GetBagPetsById(id, m_Param.role.roleAttr.rid));
            }
        }

        // The buttons are wired and the layout sized only after the lists exist, because
        // InitScreen reads their counts.
        RegisterScreenClose(m_Ctrl.btnClose);
        InitEvent();
        InitScreen();
    }

    /// <summary>
    /// 绑定UI事件
    /// </summary>
    private void InitEvent()
    {
        m_Ctrl.btnOk.onClick.AddListener(OnClickOk);
    }

    private void OnClickOk()
    {
        // If nothing is selected for the current mode, neither branch returns and the window stays
        // open.
        if (m_Param.mode == EUISameItemSelecterScreenMode.Item || m_Param.mode == EUISameItemSelecterScreenMode.Equip)
        {
            if (selectItemInfo != null)
            {
                // Item and Equip modes send the ItemInfo and Pet mode sends the PetInfo, both
                // through the same event and each with selectIndex.
                EventManager.OnSelectItemInfo.BroadcastMessage(selectItemInfo, m_Param.selectIndex);
                CloseSelf();
                return;

            }
        }
        else
        {
            if (selectPetInfo != null)
            {
                EventManager.OnSelectItemInfo.BroadcastMessage(selectPetInfo, m_Param.selectIndex);
                CloseSelf();
                return;
            }
        }
    }

    /// <summary>
    /// Stores both arguments, then picks the detail view from the selected item's type rather than
    /// from m_Param.mode; a null item means Pet. For example, an item of type OTHER shows the item
    /// view, while a RING shows the equipment view.
    /// </summary>
    public void OnClickSelect(ItemInfo itemInfo, PetInfo petInfo)
    {
        selectItemInfo = itemInfo;
        selectPetInfo = petInfo;

        EUISameItemSelecterScreenMode _mode = EUISameItemSelecterScreenMode.Item;
        if (selectItemInfo != null)
        {
            ItemDefine itemDefine = Common.m_Configs.GetItemByID(selectItemInfo.itemId);
            _mode = GetItemType(itemDefine);
        }
        else
        {
            _mode = EUISameItemSelecterScreenMode.Pet;
        }
        InitRightScreen(_mode);
    }

    private EUISameItemSelecterScreenMode GetItemType(ItemDefine itemDefine)
    {
        // The result starts at Equip, so the listed gear types and any type not listed all map to
        // Equip. Only OTHER maps to Item.
        EUISameItemSelecterScreenMode _mode = EUISameItemSelecterScreenMode.Equip;
        switch ((ItemType)itemDefine.type)
        {
            case ItemType.FIST:
            case ItemType.AXE:
            case ItemType.CLUB:
            case ItemType.SPEAR:
            case ItemType.BOW:
            case ItemType.HELM:
            case ItemType.ARMOUR:
            case ItemType.BRACELET:
            case ItemType.INSTRU:
            case ItemType.NECKLACE:
            case ItemType.RING:
            case ItemType.EARRING:
            case ItemType.AMULET:
            case ItemType.GEM:
            case ItemType.BELT:
            case ItemType.SHIELD:
            case ItemType.SHOES:
            case ItemType.GLOVE:
                _mode = EUISameItemSelecterScreenMode.Equip;
                break;
            case ItemType.OTHER:
                _mode = EUISameItemSelecterScreenMode.Item;
                break;
        }
        return _mode;
    }
    private void InitRightScreen(EUISameItemSelecterScreenMode _mode)
    {
        // Each case activates its panel and creates its sub screen the first time. Later picks
        // reuse that sub screen and refresh it with the current selection.
        switch (_mode)
        {
            case EUISameItemSelecterScreenMode.Item:
                m_Ctrl.rightItemCtrl.SetActiveEx(true);
                //右侧展示界面
                if (selecterRightItemScreen == null)
                {
                    selecterRightItemScreen = this.CreateSubScreen<UISameItemSelecterRightItemScreen>(m_Ctrl.rightItemCtrl);
                }
                selecterRightItemScreen.InitScreen(selectItemInfo);
                break;
            case EUISameItemSelecterScreenMode.Equip:
                m_Ctrl.rightEquipCtrl.SetActiveEx(true);
                //右侧展示界面
                if (selecterRightEquipScreen == null)
                {
                    selecterRightEquipScreen = this.CreateSubScreen<UISameItemSelecterRightEquipScreen>(m_Ctrl.rightEquipCtrl);
                }
                selecterRightEquipScreen.InitScreen(selectItemInfo);
                break;
            case EUISameItemSelecterScreenMode.Pet:
                m_Ctrl.rightPetCtrl.SetActiveEx(true);
                //右侧展示界面
                if (selecterRightPetScreen == null)
                {
                    selecterRightPetScreen = this.CreateSubScreen<UISameItemSelecterRightPetScreen>(m_Ctrl.rightPetCtrl);
                }
                selecterRightPetScreen.InitScreen(selectPetInfo);
                break;
        }

    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        // All three detail views start hidden until OnClickSelect shows one.
        m_Ctrl.rightItemCtrl.SetActiveEx(false);
        m_Ctrl.rightEquipCtrl.SetActiveEx(false);
        m_Ctrl.rightPetCtrl.SetActiveEx(false);

        // The layout builds UIRefinerySelecterItemScreen cells, and OnUpdateItem, subscribed to
        // onUpdateCell, fills them.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIRefinerySelecterItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;

        // The cell count follows the same mode split as OnInit, so it matches the list that
        // OnUpdateItem indexes.
        if (m_Param.mode == EUISameItemSelecterScreenMode.Item || m_Param.mode == EUISameItemSelecterScreenMode.Equip)
            m_Ctrl.reuseLayout.cellCount = itemInfos.Count;
        else
            m_Ctrl.reuseLayout.cellCount = petInfos.Count;
    }

    /// <summary>
    /// 更新Item回调
    /// </summary>
    /// <param name="subScreenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UIRefinerySelecterItemScreen UIRefinerySelecterItemScreen = subScreenBase as UIRefinerySelecterItemScreen;
        // The index is read from the list that matches the mode, the same list whose count sized
        // the layout.
        if (m_Param.mode == EUISameItemSelecterScreenMode.Item || m_Param.mode == EUISameItemSelecterScreenMode.Equip)
            UIRefinerySelecterItemScreen.UpdateScreen(itemInfos[index]);
        else
            UIRefinerySelecterItemScreen.UpdateScreen(petInfos[index]);

    }
}
