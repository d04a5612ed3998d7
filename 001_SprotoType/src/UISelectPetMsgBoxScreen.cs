/*
 * A modal box for picking one pet of a role. The parameter carries the callback, an optional trans
 * and level filter, an optional allow-list of pet ids, the source, a title and the role. Bag pets
 * are collected synchronously in OnInit. Warehouse sources send a request, and its response events
 * append depot entries and rebuild the layout. Layout indices run over bag pets first, then depot
 * pets. The select button reports the first selected row, then closes the box. The listeners added
 * in OnInit are removed in OnClose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class UISelectPetMsgBoxCtrl : UICtrlBase
{
    public ReuseLayout reuseLayout;
    public Button btnClose;
    public Button btnSelect;
    public TextMeshProUGUI textName;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// 选择宠物消息框
/// onSelectPet    选中
///  trans          宠物转生（>0）
///  level          宠物等级（>0）
/// </summary>
public class UISelectPetMsgBoxScreenParam : ScreenParameter
{
    /// <summary>
    /// Arguments are the pet id, the index (the bag petIndex or the petDepotIndex) and true when
    /// the pet came from the depot.
    /// </summary>
    public Action<long,long, bool> onSelectPet;
    /// <summary>
    /// When trans and level are both zero, no filter applies. Otherwise a bag pet must match trans
    /// exactly and have a level strictly above level. With trans 1 and level 30, a pet at trans 1
    /// and level 31 passes, and one at level 30 does not.
    /// </summary>
    public long trans;
    public long level;
    public ShowPetType type;
    public StatusType status;
    public string strText;
    public List<long> petIds;
    public Role role;
    /// <summary>
    /// petIds stays null, so no allow-list applies. str is a language message id resolved to text
    /// once, here. The role is looked up by rid.
    /// </summary>
    public UISelectPetMsgBoxScreenParam(Action<long, long, bool> _onSelectPet, long trans = 0, long level = 0, ShowPetType _type = ShowPetType.bag, StatusType _status = StatusType.noOperability, long str = 20000000008, long rid = 0)
    {
        onSelectPet = _onSelectPet;
        this.trans = trans;
        this.level = level;
        this.type = _type;
        this.status = _status;
        this.petIds = null;
        this.strText = LanguageUtil.GetLanguageMsgByID(str);
        role = MultiDataMgr<Role>.GetEx(rid)
;
    }
    /// <summary>
    /// This overload fixes the source to the bag and the status to noOperability, and leaves trans
    /// and level at zero, so only the allow-list filters.
    /// </summary>
    public UISelectPetMsgBoxScreenParam(Action<long, long, bool> _onSelectPet, List<long> petIds, long str = 20000000008, long rid = 0)
    {
        onSelectPet = _onSelectPet;
        this.type = ShowPetType.bag;
        this.status = StatusType.noOperability;
        this.petIds = petIds;
        this.strText = LanguageUtil.GetLanguageMsgByID(str);
        role = MultiDataMgr<Role>.GetEx(rid); ;
    }

}

public class UISelectPetMsgBoxScreen : ScreenBase
{
    private UISelectPetMsgBoxCtrl m_Ctrl;
    private UISelectPetMsgBoxScreenParam m_Param;
    /// <summary>
    /// Bag pets; these take layout indices 0 to Count-1.
    /// </summary>
    private List<PetInfo> petInfos = new List<PetInfo>();
    /// <summary>
    /// Depot pets, filled only by the response events; they follow the bag pets in the layout.
    /// </summary>
    private List<PetDepotInfo> petDepotInfos = new List<PetDepotInfo>();
    public UISelectPetMsgBoxScreen(ScreenParameter parameter) : base("UISelectPetMsgBox", parameter)
    {
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UISelectPetMsgBoxCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_duihua_xuanxiang");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img-changtiao2");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_chongwu_aoxian");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
                               SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiputinpet"), "img_chongwu_aoxian");
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UISelectPetMsgBoxScreenParam;
        m_Ctrl.textName.text = m_Param.strText;
        EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.AddEventListener(GetNewPetDepotInfo);
        // Any other type fetches nothing and leaves the list empty.
        if (m_Param.type == ShowPetType.bag)
        {
            GetBag();
        }
        else if (m_Param.type == ShowPetType.warehouse)
        {
            GetWarehouse();
        }
        else if (m_Param.type == ShowPetType.warehouseBag)
        {
            GetBag();
            GetWarehouse();
        }
        // The first count covers only bag pets; depot responses raise it later.
        InitScreen();
        InitEvent();
    }

    private void GetBag()
    {
        bool hasTR = (m_Param.trans != 0 || m_Param.level != 0) ? true : false;
        foreach (var item in m_Param.role.petInfos.Values)
        {
            // With noOperability, every pet passes this gate whatever its status; otherwise only
            // pets with status 1 pass.
            if (item.status == 1 || m_Param.status == StatusType.noOperability)
            {
                if (m_Param.petIds == null)
                {
                    if (hasTR)
                    {
                        if (item.trans == m_Param.trans && item.level > m_Param.level)
                        {
                            petInfos.Add(item);
                        }
                    }
                    else
                    {
                        petInfos.Add(item);
                    }
                    continue;
                }
                // With an allow-list, pets whose id is not in it are skipped before the trans and
                // level filter.
                if (!IsTrue(item.petId))
                {
                    continue;
                }
                if (hasTR)
                {
                    if (item.trans == m_Param.trans && item.level > m_Param.level)
                    {
                        petInfos.Add(item);
                    }
                }
                else
                {
                    petInfos.Add(item);
                }
            }
        }

        if (petInfos.Count > 0)
        {
            // Only bag pets are sorted, by ascending petIndex; depot entries keep their dictionary
            // order.
            petInfos.Sort((PetInfo a, PetInfo b) => { return a.petIndex.CompareTo(b.petIndex); });
        }
    }

    private void GetWarehouse()
    {
        // The config flag picks the protocol. Both requests ask for page 1 of this role's depot,
        // and the reply comes back through the matching event registered in OnInit.
        if (Common.m_Configs.GetConfig().openNewPetDepot)
        {
            ClientSendProtocolMsg.SendGetNewPetDepotInfo(1, false, m_Param.role.roleAttr.rid, true);
            return;
        }
        ClientSendProtocolMsg.SendGetPetDepotByPage(1, m_Param.role.roleAttr.rid, true);
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The first sub-screen with isSelect set wins. If none is selected, nothing is reported
        // and the box stays open.
        m_Ctrl.btnSelect.onClick.AddListener(() =>
        {
            foreach (var item in m_Ctrl.reuseLayout.subScreenList)
            {
                UISelectPetMsgBoxItemScreen UISubItem = item as UISelectPetMsgBoxItemScreen;
                if (UISubItem.isSelect)
                {
                    // Bag rows carry petInfo; depot rows carry petDepot.
                    if (UISubItem.petInfo != null)
                    {
                        m_Param.onSelectPet?.Invoke(UISubItem.petInfo.petId,UISubItem.petInfo.petIndex, false);
                    }
                    else if (UISubItem.petDepot != null)
                    {
                        m_Param.onSelectPet?.Invoke(UISubItem.petDepot.petInfo.petId, UISubItem.petDepot.petDepotIndex, true);
                    }
                    CloseSelf();
                    return;
                }
            }
        });
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UISelectPetMsgBoxItemScreen);
        m_Ctrl.reuseLayout.cellCount = petInfos.Count;
    }

    private void OngetPetDepot(long rid, Dictionary<long, PetDepotInfo> PetDepotInfo, bool isAll)
    {
        // Responses for other roles, and partial ones, are ignored. Only the complete depot of the
        // requested role is shown.
        if (rid == m_Param.role.roleAttr.rid)
        {
            if (isAll)
            {
                ShowDepot(PetDepotInfo);
            }
        }
    }

    private void GetNewPetDepotInfo(long rid, NewPet_GetNewPetDepotInfo.response response)
    {
        // The newer protocol is accepted only for this role, only when complete, and only for the
        // non-public depot.
        if (rid == m_Param.role.roleAttr.rid && response.isAll == true && response.isPublic == false)
        {
            ShowDepot(response.petInfoList);
        }
    }

    private void ShowDepot(Dictionary<long, PetDepotInfo> PetDepotInfos)
    {
        // Entries are appended to the existing list, and null values are skipped. With 3 bag pets
        // and 2 depot pets, the count becomes 5.
        foreach (var item in PetDepotInfos.Values)
        {
            if (item != null)
            {
                petDepotInfos.Add(item);
            }
        }
        m_Ctrl.reuseLayout.cellCount = petInfos.Count + petDepotInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    /// <summary>
    /// The newer depot protocol returns plain PetInfo values, whose petIndex is the depot index;
    /// each goes into the depot list under that index and is reported as a depot pet.
    /// </summary>
    private void ShowDepot(Dictionary<long, PetInfo> _petInfos)
    {
        foreach (var item in _petInfos.Values)
        {
            if (item != null)
            {
                petDepotInfos.Add(new PetDepotInfo { petDepotIndex = item.petIndex, petInfo = item });
            }
        }
        m_Ctrl.reuseLayout.cellCount = petInfos.Count + petDepotInfos.Count;
        m_Ctrl.reuseLayout.Rebuild();
    }

    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UISelectPetMsgBoxItemScreen itemScreenBase = screenBase as UISelectPetMsgBoxItemScreen;
        // With 3 bag pets, index 2 maps to petInfos[2] and index 3 maps to petDepotInfos[0].
        if (petInfos.Count > index)
        {
            itemScreenBase.UpdateItem(petInfos[index]);
        }
        else
        {
            itemScreenBase.UpdateItem(petDepotInfos[index - petInfos.Count]);
        }
    }

    /// <summary>
    /// A linear scan of the allow-list; it returns false when there is no list.
    /// </summary>
    private bool IsTrue(long id)
    {
        if (m_Param.petIds != null)
        {
            foreach (var item in m_Param.petIds)
            {
                if (item == id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Removes both listeners added in OnInit.
        EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.GetNewPetDepotInfo.RemoveListener(GetNewPetDepotInfo);
    }
}
