/*
 * Shows one material slot in the combine grid and lets the player inspect or pick the object used
 * for it. UpdateScreen stores the slot's requirement, works out a show mode from that requirement
 * and the current pick, then toggles the slot's images and texts and fills either the item view or
 * the pet view. A click opens a picker when the slot needs a chosen object the player owns, and a
 * details screen otherwise. Picks come back through OnSelectItemInfo, which every slot receives.
 * Each slot compares its own index from ScrollCellParameter with the event's index to decide
 * whether to keep, ignore or drop the pick.
 */
using Data;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightItemScreen : SubScreenBase
{
    private UIItemCombinRightItemCtrl m_Ctrl;
    /// <summary>
    /// Requirement for this slot; null means the slot has no material and is drawn as locked.
    /// </summary>
    public DataManager.CombinItemInfo combinItemInfo;
    /// <summary>
    /// The object chosen for this slot, held as object so that both items and SprotoType.PetInfo
    /// fit; it is compared by reference when another slot takes the same object.
    /// </summary>
    public object selectItem;
    /// <summary>
    /// Its index is this slot's position, used to match pick events and passed to the picker
    /// screen.
    /// </summary>
    private ScrollCellParameter m_Param;
    /// <summary>
    /// Lock means no requirement, Selected means something is picked, Normal means no pick is
    /// needed, Selectable means a pick is needed and the player owns a match, and Select means a
    /// pick is needed but none is owned.
    /// </summary>
    public enum EShowMode
    {
        Normal,
        Select,
        Selectable,
        Selected,
        Lock
    }
    EShowMode showMode;
    public UIItemCombinRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Clearing first keeps a single click handler on the reused button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
        // Listens to pick events meant for any slot, not only this one.
        EventManager.OnSelectItemInfo.AddEventListener(OnSelectItemInfo);
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnSelectItemInfo.RemoveListener(OnSelectItemInfo);
    }
    void OnClickBtn()
    {
        #region sacrifice
        // Slots without a requirement ignore clicks.
        if (combinItemInfo != null) { 
            if (combinItemInfo.ctype == DataManager.ECombinItem.Item)
            {
                // The picker opens only when the slot needs a pick and the player owns the id;
                // otherwise a read-only details view opens, using the first bag entry when there
                // is one.
                if (combinItemInfo.isNeedSelect && NetDataManager.Instance.IsHasItem(combinItemInfo.id))
                {
                    // The picker gets this slot's index so that its pick event can be routed back
                    // to the right slot.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(combinItemInfo, m_Param.index, Singleton<Role>.Instance), true);
                }
                else
                {
                    var itemInfoList = NetDataManager.Instance.GetItemInfo(combinItemInfo.id, NetDataManager.EItemForm.Bag);
                    if (itemInfoList.Count > 0)
                        UITool.OpenUIItemDetailsScreen(combinItemInfo.id, itemInfoList[0], EUIItemMode.Look, 0);
                    else
                        UITool.OpenUIItemDetailsScreen(combinItemInfo.id, null, EUIItemMode.Look, 0);
                }
            }
            else if (combinItemInfo.ctype == DataManager.ECombinItem.Equip)
            {
                // Equip slots follow the same path as Item slots.
                if (combinItemInfo.isNeedSelect && NetDataManager.Instance.IsHasItem(combinItemInfo.id))
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(combinItemInfo, m_Param.index, Singleton<Role>.Instance), true);
                }
                else
                {
                    var itemInfoList = NetDataManager.Instance.GetItemInfo(combinItemInfo.id, NetDataManager.EItemForm.Bag);
                    if (itemInfoList.Count > 0)
                        UITool.OpenUIItemDetailsScreen(combinItemInfo.id, itemInfoList[0], EUIItemMode.Look, 0);
                    else
                        UITool.OpenUIItemDetailsScreen(combinItemInfo.id, null, EUIItemMode.Look, 0);
                }
            }
            else if (combinItemInfo.ctype == DataManager.ECombinItem.Pet)
            {
                // Pet ownership is checked with 0 as the second argument; the fallback opens the
                // pet info screen by the requirement id.
                if (combinItemInfo.isNeedSelect && NetDataManager.Instance.IsHasPet(combinItemInfo.id,0))
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(combinItemInfo, m_Param.index, Singleton<Role>.Instance), true);
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter((int)combinItemInfo.id),true);

                }
            }
            else if (combinItemInfo.ctype == DataManager.ECombinItem.PetDna)
            {
                if (combinItemInfo.isNeedSelect && NetDataManager.Instance.IsHasPetByPetDna((int)combinItemInfo.id, 0))
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISameItemSelecterScreen>(new UISameItemSelecterScreenParam(combinItemInfo, m_Param.index, Singleton<Role>.Instance), true);
                }
                else
                {
                    // A DNA id is turned into a pet id through petID at the index given by
                    // priority, e.g. priority 1 picks the second entry.
                    var itemInfo = Common.m_Configs.GetMonsterDNAByID((int)combinItemInfo.id);
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter((int)itemInfo.petID[itemInfo.priority]), true);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Runs in every slot for each pick; selectIndex names the slot the pick is meant for.
    /// </summary>
    void OnSelectItemInfo(object itemInfo, int selectIndex)
    {
        if (combinItemInfo != null)
        {
            // Only a pet picked for this slot is checked.
            SprotoType.PetInfo Pet = m_Param.index == selectIndex ? itemInfo as SprotoType.PetInfo : null;
            // Bound pets, locked pets and pets whose score is below petPoint are refused with a
            // tip, and the return leaves the earlier pick in place.
            if (Pet != null && Pet.bind == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(14005));
                return;
            }
            if (Pet != null && Pet.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068));
                return;
            }
            if (Pet != null && Pet.score < combinItemInfo.petPoint)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70607));//宠物亲密度不符合
                return;
            }
            if (m_Param.index == selectIndex)
            {
                selectItem = itemInfo;
                UpdateScreen(combinItemInfo);
            }
            else
            {
                // When another slot picks the same object held here, this slot clears it, so one
                // object is not held by two slots.
                if (selectItem == itemInfo)
                {
                    selectItem = null;
                    UpdateScreen(combinItemInfo);
                }
            }
        }

    }

    void SetShowMode(int _itemLevel)
    {
        
        // The order of checks sets priority: a missing requirement comes first, then an existing
        // pick, both before any ownership check.
        if (combinItemInfo == null)
        {
            showMode = EShowMode.Lock;
            return;
        }
        if (selectItem != null)
        {
            showMode = EShowMode.Selected;
            return;
        }
        if (!combinItemInfo.isNeedSelect)
        {
            showMode = EShowMode.Normal;
            return;
        }
        if (combinItemInfo.isNeedSelect)
        {
            if (combinItemInfo.ctype == DataManager.ECombinItem.Item)
            {
                // For items and equipment the required enhancement level is part of the ownership
                // check; the pet and DNA checks pass 0.
                if(NetDataManager.Instance.IsHasItem(combinItemInfo.id, _itemLevel))
                {
                    showMode = EShowMode.Selectable;
                    return;
                }
                showMode = EShowMode.Select;
                return;
            }
            if (combinItemInfo.ctype == DataManager.ECombinItem.Equip)
            {
                if (NetDataManager.Instance.IsHasItem(combinItemInfo.id, _itemLevel))
                {
                    showMode = EShowMode.Selectable;
                    return;
                }
                showMode = EShowMode.Select;
                return;
            }
            if (combinItemInfo.ctype == DataManager.ECombinItem.Pet)
            {
                if (NetDataManager.Instance.IsHasPet(combinItemInfo.id,0))
                {
                    showMode = EShowMode.Selectable;
                    return;
                }
                // There is no return here, but the DNA check below cannot match a Pet slot, so
                // Select stands.
                showMode = EShowMode.Select;
            }
            if (combinItemInfo.ctype == DataManager.ECombinItem.PetDna)
            {
                if (NetDataManager.Instance.IsHasPetByPetDna((int)combinItemInfo.id,0))
                {
                    showMode = EShowMode.Selectable;
                    return;
                }
                showMode = EShowMode.Select;
            }
                
        }
        
    }

    public void UpdateScreen(DataManager.CombinItemInfo _combinItemInfo)
    {
        combinItemInfo = _combinItemInfo;
        // The level stays 0 for an empty slot, which goes straight to Lock.
        int itemLevel = 0;
        if (combinItemInfo != null)
        {
            itemLevel = combinItemInfo.itemLevel;
        }
        SetShowMode(itemLevel);
        // The lock image and the icon are always in opposite states.
        GameObjectEx.SetActiveEx(m_Ctrl.imgLock, showMode == EShowMode.Lock);
        GameObjectEx.SetActiveEx(m_Ctrl.imgIcon, showMode != EShowMode.Lock);
        if (combinItemInfo != null)
        {
            // Items and equipment use imgBg, while pets and DNA use imgBg2, each shown only in the
            // three pick modes.
            if(combinItemInfo.ctype == DataManager.ECombinItem.Item || combinItemInfo.ctype == DataManager.ECombinItem.Equip)
			{
                GameObjectEx.SetActiveEx(m_Ctrl.imgBg, showMode == EShowMode.Select || showMode == EShowMode.Selectable || showMode == EShowMode.Selected);
                GameObjectEx.SetActiveEx(m_Ctrl.imgBg2, false);
            }
            else
			{
                GameObjectEx.SetActiveEx(m_Ctrl.imgBg2, showMode == EShowMode.Select || showMode == EShowMode.Selectable || showMode == EShowMode.Selected);
                GameObjectEx.SetActiveEx(m_Ctrl.imgBg, false);
            }

         
        }
        else
		{
            GameObjectEx.SetActiveEx(m_Ctrl.imgBg, false);
            GameObjectEx.SetActiveEx(m_Ctrl.imgBg2, false);
        }
		
        // imgBg2 is set again here from the show mode alone, for every slot type, after the branch
        // above.
        GameObjectEx.SetActiveEx(m_Ctrl.imgBg2, showMode == EShowMode.Select || showMode == EShowMode.Selectable || showMode == EShowMode.Selected);
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, showMode == EShowMode.Selectable || showMode == EShowMode.Selected);
        GameObjectEx.SetActiveEx(m_Ctrl.imgOk, showMode == EShowMode.Selected);
        GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, showMode == EShowMode.Selectable);
        GameObjectEx.SetActiveEx(m_Ctrl.txtNum, showMode == EShowMode.Normal || showMode == EShowMode.Select);
        // For any non-null slot, the type branch below overrides these two.
        GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, showMode == EShowMode.Normal);
        GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, showMode == EShowMode.Normal);


        // txtCut and txtQiangHua start hidden and are switched on only by the branches below.
        GameObjectEx.SetActiveEx(m_Ctrl.txtCut, false);
        GameObjectEx.SetActiveEx(m_Ctrl.txtName, combinItemInfo != null);
        GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, false);
        if (combinItemInfo != null)
        {
            if (combinItemInfo.ctype == DataManager.ECombinItem.Item || combinItemInfo.ctype == DataManager.ECombinItem.Equip)
            {
                var item = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
                Data.ItemDefine itemInfo = Common.m_Configs.GetItemByID(combinItemInfo.id);
                item.UpdateItemByItemDefine(itemInfo, 0);
                UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(74, 74));
                m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(combinItemInfo.id, combinItemInfo.num, combinItemInfo.itemLevel);
                GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, false);
                GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, true);
                GameObjectEx.SetActiveEx(m_Ctrl.txtName, false);
                // An enhancement level above 0 shows as a plus tag, e.g. level 3 gives +3.
                if (combinItemInfo.itemLevel > 0)
                {
                    m_Ctrl.txtQiangHua.text = "+" + combinItemInfo.itemLevel.ToString();
                    GameObjectEx.SetActiveEx(m_Ctrl.txtQiangHua, true);
                }
        
            }
            else
            {
                long petId = 0;
                if (combinItemInfo.ctype == DataManager.ECombinItem.Pet)
                {
                    petId = combinItemInfo.id;
                }
                else
                {
                    var dna = Common.m_Configs.GetMonsterDNAByID((int)combinItemInfo.id, null);
                    // Same DNA-to-pet resolution as in OnClickBtn, using the entry at priority.
                    petId = dna.petID[dna.priority];
                }
                var pet = new CommonPetScreen(m_Ctrl.petCtrl, null);
                pet.UpdatePet(petId);
                UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(74, 74));
                m_Ctrl.txtNum.text = StringUtil.GetPetCountAndNum(petId, combinItemInfo.num);
                Data.MonsterDefine define = Common.m_Configs.GetMonsterByID(petId);
                // The name and the intimacy hint need a monster config; without one, txtName keeps
                // its old text but is still shown.
                if (define != null)
                {
                    m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetPetNameById(define.ID);
                    // With no pick, the hint shows the required petPoint in the greed style; with
                    // a pick, it appears only when that pet's score is below petPoint, in the red
                    // style.
                    if (selectItem == null)
                    {
                        GameObjectEx.SetActiveEx(m_Ctrl.txtCut, true);
                        m_Ctrl.txtCut.text = LanguageUtil.GetLanguageMsgByID(70536, new object[] { combinItemInfo.petPoint });//亲密度
                        m_Ctrl.txtCut.GetComponent<TMPConfig>().SetConfig(m_Ctrl.greed);
                    }
                    else
                    {
                        if ((selectItem as SprotoType.PetInfo).score >= combinItemInfo.petPoint)
                            GameObjectEx.SetActiveEx(m_Ctrl.txtCut, false);
                        else
                        {
                            GameObjectEx.SetActiveEx(m_Ctrl.txtCut, true);
                            m_Ctrl.txtCut.text = LanguageUtil.GetLanguageMsgByID(70607);
                            m_Ctrl.txtCut.GetComponent<TMPConfig>().SetConfig(m_Ctrl.red);
                        }
                    }
                }
                GameObjectEx.SetActiveEx(m_Ctrl.petCtrl, true);
                GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, false);
                GameObjectEx.SetActiveEx(m_Ctrl.txtName, true);
            }
        }
    }
}
