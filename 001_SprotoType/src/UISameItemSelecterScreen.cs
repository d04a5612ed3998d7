/*
 * Pops up a list of the role's bag entries that match one combine slot, lets the player pick one,
 * and reports the pick back. OnInit reads the slot type: Item and Equip slots load bag items into
 * itemInfos, and Pet and PetDna slots load bag pets into petInfos. A reuse layout draws one
 * UISameItemSelecterItemScreen per entry, and a cell click calls OnClickSelect, which stores the
 * pick and shows the matching detail panel. Confirming broadcasts the pick with the slot index on
 * OnSelectItemInfo and closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Carries the combine slot description, the slot index to report back, the role whose bag is
/// searched, and an optional list of item ids.
/// </summary>
public class UISameItemSelecterScreenParam : ScreenParameter
{
    /// <summary>
    /// -1 is only the field default; the constructor always overwrites it with index.
    /// </summary>
    public int selectIndex = -1;
    public DataManager.CombinItemInfo combinItemInfo;
    public List<long> listId;
    public Role role;
    public UISameItemSelecterScreenParam(DataManager.CombinItemInfo _combinItemInfo, int index, Role _role)
    {
        combinItemInfo = _combinItemInfo;
        selectIndex = index;
        // listId starts null and must be assigned after construction whenever combinItemInfo.id is
        // -1, because OnInit iterates it in that case.
        listId = null;
        role = _role;
    }
}

public class UISameItemSelecterScreen : ScreenBase
{
    private UISameItemSelecterCtrl m_Ctrl;
    private UISameItemSelecterScreenParam m_Param;
    /// <summary>
    /// Filled by OnInit according to the slot type, itemInfos for Item and Equip and petInfos for
    /// Pet and PetDna; the list that does not match stays null.
    /// </summary>
    private List<SprotoType.ItemInfo> itemInfos;
    private List<SprotoType.PetInfo> petInfos;
    /// <summary>
    /// Current pick, replaced on every cell click; only the field matching the slot type is read by
    /// OnClickOk.
    /// </summary>
    private SprotoType.ItemInfo selectItemInfo;
    private SprotoType.PetInfo selectPetInfo;
    /// <summary>
    /// Detail panels are created on the first pick of their type and reused for later picks.
    /// </summary>
    private UISameItemSelecterRightItemScreen selecterRightItemScreen;
    private UISameItemSelecterRightEquipScreen selecterRightEquipScreen;
    private UISameItemSelecterRightPetScreen selecterRightPetScreen;
    public UISameItemSelecterScreen(ScreenParameter parameter) : base("UISameItemSelecter", parameter)
    {
        
    }
    /// <summary>
    /// m_Ctrl is cached here and used without a null check by OnHuanPi and OnInit.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISameItemSelecterCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Loads sprites into reskinnable images 0 to 16 by bundle name and sprite name, so the array
    /// must reach index 16; several indices reuse the same decoration sprites.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"),  "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_shuru_kuang");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_touxiang_dikuang2");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "renwutu3");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_beibao-wuping");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_sy_tips_canchoose");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi2");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi2");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_jineng-kuang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiselectmsgbox"),  "img_hecheng_zhuangshi2");
        //关闭按钮
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),  "btn_6_big");

        
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISameItemSelecterScreenParam;
        // Only a parameter of the expected type loads a list.
        if (m_Param != null)
        {
            if (m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Item || m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Equip)
            {
                // An id of -1 means the slot accepts several item ids, and the bag items of each
                // id in listId are appended in listId order. Example: listId {101, 102} with two
                // bag items of 101 and one of 102 gives three cells, the 101 items first. A
                // duplicate id in listId adds its items twice.
                if (m_Param.combinItemInfo.id != -1)
                {
                    itemInfos = SingletonTemplate<NetDataManager>.Instance.GetBagItemsByItemId(m_Param.combinItemInfo.id, m_Param.role.roleAttr.rid);
                }
                else
                {
                    itemInfos = new List<SprotoType.ItemInfo>();
                    foreach(var aId in m_Param.listId)
                    {
                        foreach(var info in SingletonTemplate<NetDataManager>.Instance.GetBagItemsByItemId(aId, m_Param.role.roleAttr.rid))
                        {
                            itemInfos.Add(info);
                        }
                    }
                    
                }
            }
            else if(m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Pet)
            {
                // For Pet the slot id goes to GetBagPetsById; for PetDna it is narrowed to int and
                // passed to GetBagPetsByPetDna.
                petInfos = SingletonTemplate<NetDataManager>.Instance.GetBagPetsById(m_Param.combinItemInfo.id, m_Param.role.roleAttr.rid);
            }
            else if(m_Param.combinItemInfo.ctype == DataManager.ECombinItem.PetDna)
            {
                petInfos = SingletonTemplate<NetDataManager>.Instance.GetBagPetsByPetDna((int)m_Param.combinItemInfo.id, m_Param.role.roleAttr.rid);
            }
        }
        // These steps run after the lists are loaded, because InitScreen sizes the cell list from
        // them.
        RegisterScreenClose(m_Ctrl.btnClose);
        InitEvent();
        InitScreen();
    }
    private void InitEvent()
    {
        m_Ctrl.btnOk.onClick.AddListener(OnClickOk);
    }
    /// <summary>
    /// Item and Equip slots report the picked item, and every other slot type reports the picked
    /// pet. With no pick the button does nothing and the popup stays open.
    /// </summary>
    private void OnClickOk()
    {
        if(m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Item || m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Equip)
        {
            if (selectItemInfo != null)
            {
                EventManager.OnSelectItemInfo.BroadcastMessage(selectItemInfo, m_Param.selectIndex);
                CloseSelf();
            }
        }
        else
        {
            if (selectPetInfo != null)
            {
                EventManager.OnSelectItemInfo.BroadcastMessage(selectPetInfo, m_Param.selectIndex);
                CloseSelf();
            }
        }
    }
    /// <summary>
    /// Called by a list cell on click; both picks are overwritten, then the detail panel is
    /// refreshed.
    /// </summary>
    public void OnClickSelect(SprotoType.ItemInfo itemInfo, SprotoType.PetInfo petInfo)
    {
        selectItemInfo = itemInfo;
        selectPetInfo = petInfo;

        InitRightScreen();
    }
    /// <summary>
    /// Shows the panel that matches the slot type and fills it with the current pick. PetDna falls
    /// to the default case, so picking a DNA pet shows no panel, although OK still reports it.
    /// </summary>
    private void InitRightScreen()
    {
        switch (m_Param.combinItemInfo.ctype)
        {
            case DataManager.ECombinItem.Item:
                m_Ctrl.rightItemCtrl.SetActiveEx(true);
                if (selecterRightItemScreen == null)
                {
                    selecterRightItemScreen = CreateSubScreen<UISameItemSelecterRightItemScreen>(m_Ctrl.rightItemCtrl);
                }
                selecterRightItemScreen.InitScreen(selectItemInfo);
                break;
            case DataManager.ECombinItem.Equip:
                m_Ctrl.rightEquipCtrl.SetActiveEx(true);
                if(selecterRightEquipScreen == null)
                {
                    selecterRightEquipScreen = CreateSubScreen<UISameItemSelecterRightEquipScreen>(m_Ctrl.rightEquipCtrl);
                }
                selecterRightEquipScreen.InitScreen(selectItemInfo);
                break;
            case DataManager.ECombinItem.Pet:
                m_Ctrl.rightPetCtrl.SetActiveEx(true);
                if(selecterRightPetScreen == null)
                {
                    selecterRightPetScreen = CreateSubScreen<UISameItemSelecterRightPetScreen>(m_Ctrl.rightPetCtrl);
                }
                selecterRightPetScreen.InitScreen(selectPetInfo);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Hides all three panels until the first pick, sets the cell type, attaches the fill callback,
    /// and sets the cell count.
    /// </summary>
    private void InitScreen()
    {
        m_Ctrl.rightItemCtrl.SetActiveEx(false);
        m_Ctrl.rightEquipCtrl.SetActiveEx(false);
        m_Ctrl.rightPetCtrl.SetActiveEx(false);
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISameItemSelecterItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // The count uses the same Item and Equip versus other split as OnInit, so Pet and PetDna
        // slots read petInfos.
        if (m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Item || m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Equip)
        {
            m_Ctrl.reuseLayout.cellCount = itemInfos.Count;
        }
        else
        {
            m_Ctrl.reuseLayout.cellCount = petInfos.Count;
        }
    }
    /// <summary>
    /// Fills the cell from the entry at index with the same type split; index must lie within the
    /// list whose size was given to cellCount.
    /// </summary>
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        UISameItemSelecterItemScreen screen = subScreenBase as UISameItemSelecterItemScreen;
        if (m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Item || m_Param.combinItemInfo.ctype == DataManager.ECombinItem.Equip)
        {
            screen.UpdateScreen(itemInfos[index]);
        }
        else
        {
            screen.UpdateScreen(petInfos[index]);
        }
    }
}
