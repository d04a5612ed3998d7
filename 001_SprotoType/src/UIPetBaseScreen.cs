/*
 * Hosts the pet page: a row of pet heads, the selected pet's model on a RawImage, and either the
 * base detail panel or the warehouse panel. Head clicks come back through OnClickPetHead, and
 * warehouse picks through OnClickPetWarehouse, into ShowInfo and OnClickPetWarehouse. Both paths
 * use Info to highlight the clicked head and redraw the model, grade sprite and bind icon. Sub
 * screens are created lazily by Handover and receive the role again on each SetRole. ShowHead
 * rebuilds the heads from role.petInfos and re-applies the selection.
 */
using Spine.Unity;
using SprotoType;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetBaseCtrl : UISubCtrlBase
{
    /// <summary>
    /// Head slot controls; slot i shows the pet stored under key i + 1.
    /// </summary>
    public List<UIPetHeadCtrl> Item;

    public Image leavel;
    public GameObject bangImg;
    public RawImage raw;

    public GameObject Base;
    public UIPetBasePetCtrl petBasePetCtrl;
    public UIPetWarehouseCtrl petWarehouseCtrl;
}
public class UIPetBaseScreen : SubScreenBase
{
    UIPetBaseCtrl m_Ctrl;
    GameObject Select;
    PetInfo Pet;
    int PetIndex;
    PetInfo WarehousePet;
    int WarehousePetIndex;
    UIPetWarehouseScreen petWarehouseScreen;
    UIPetBasePetScreen petBasePetScreen;
    Role role;
    public UIPetBaseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetBaseCtrl;
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);

        EventManager.OnClickPetWarehouse.AddEventListener(OnClickPetWarehouse);

        EventManager.OnFiveOpen.AddEventListener(OnFiveOpen);
    }
    /// <summary>
    /// Shows one panel and hides the other. Each sub screen is created only the first time its
    /// panel is shown, using the Pet, PetIndex and role current at that moment. Later calls reuse
    /// it and only refresh the heads.
    /// </summary>
    public void Handover(HandoverType handover, bool isNew = false)
    {
        m_Ctrl.Base.SetActive(handover == HandoverType.Base);
        m_Ctrl.petWarehouseCtrl.SetActiveEx(handover == HandoverType.Warehouse);

        if (petWarehouseScreen == null && handover == HandoverType.Warehouse)
        {
            petWarehouseScreen = ctrl.parentScreen.CreateSubScreen<UIPetWarehouseScreen>(m_Ctrl.petWarehouseCtrl,
                new UIPetWarehouseScreenParameter(Pet, PetIndex, role, isNew));
        }
        if (petBasePetScreen == null && handover == HandoverType.Base)
        {
            petBasePetScreen = ctrl.parentScreen.CreateSubScreen<UIPetBasePetScreen>(m_Ctrl.petBasePetCtrl,
               new UIPetBasePetScreenParameter(Pet, PetIndex, role));
        }
        ShowHead();
    }
    void PetInfoChangeA(MessageRouteArg arg)
    {
        ShowHead();
    }
    /// <summary>
    /// Refreshes the heads only when the event's rid matches the current role's rid.
    /// </summary>
    void OnFiveOpen(long rid) {
        if (role != null && rid == role.roleAttr.rid)
        {
            ShowHead();
        }        
    }
    /// <summary>
    /// Drops the stored pet if the role no longer owns it, then rebuilds every head slot. The
    /// selected pet's head, or every filled head while no pet is selected, is clicked
    /// programmatically so the selection is re-applied. With no role or no pets, a null broadcast
    /// with index -1 clears every listening panel.
    /// </summary>
    void ShowHead()
    {
        if (role != null)
        {
            var dic = role.petInfos;
            if (!dic.ContainsValue(Pet))
            {
                Pet = null;
            }
            for (int i = 0; i < m_Ctrl.Item.Count; i++)
            {
                if (dic.ContainsKey(i + 1))
                {
                    UIPetHeadScreen itemScreen = new UIPetHeadScreen(m_Ctrl.Item[i], new UIPetHeadScreenParameter(dic[i + 1], (int)dic[i + 1].petIndex));
                    itemScreen.Init();
                    if (Pet == dic[i + 1])
                    {
                        itemScreen.OnClick();
                    }
                    if (Pet == null)
                    {
                        itemScreen.OnClick();
                    }
                }
                else
                {
                    UIPetHeadScreen itemScreen = new UIPetHeadScreen(m_Ctrl.Item[i], new UIPetHeadScreenParameter(null, 0));
                    itemScreen.Init();
                }
            }
            if (dic.Count == 0)
            {
                Pet = null;
                EventManager.OnClickPetHead.BroadcastMessage(null, null, -1);
            }
        }
        else
        {
            Pet = null;
            EventManager.OnClickPetHead.BroadcastMessage(null, null, -1);
        }
    }

    /// <summary>
    /// Stores the role, redraws the heads, and passes the role on to whichever sub screens already
    /// exist.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
        ShowHead();
        if (petBasePetScreen != null)
        {
            petBasePetScreen.SetRole(_role);
        }
        if (petWarehouseScreen != null)
        {
            petWarehouseScreen.SetRole(_role);
        }        
    }

    /// <summary>
    /// A null pet clears the selection and hides the model, grade and bind images. A non-null pet
    /// must come with a non-null select object, because Info activates it.
    /// </summary>
    void ShowInfo(PetInfo pet = null, GameObject select = null,int petNum = 0)
    {

        if (pet != null)
        {
            Pet = pet;
            PetIndex = petNum;
            Info(pet, select, petNum);

            m_Ctrl.leavel.SetActiveEx(SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        }
        else
        {
            Pet = null;
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");
            m_Ctrl.raw.SetActiveEx(false);
            m_Ctrl.leavel.SetActiveEx(false);            
            m_Ctrl.bangImg.SetActive(false);
        }
    }
    /// <summary>
    /// Warehouse picks are ignored when null. They clear Pet, so the base-list selection no longer
    /// matches, and the next ShowHead re-clicks heads.
    /// </summary>
    void OnClickPetWarehouse(PetInfo pet = null, GameObject select = null,int petNum = 0)
    {
        if (pet != null)
        {
            WarehousePet = pet;
            WarehousePetIndex = petNum;
            Pet = null;
            Info(pet, select, petNum);
        }       
    }
    /// <summary>
    /// Turns off the previously highlighted object and turns on the new one, so only one highlight
    /// is active at a time. Both pet and select must be non-null here.
    /// </summary>
    void Info(PetInfo pet = null, GameObject select = null, int petNum = 0) {
        if (Select)
        {
            Select.SetActive(false);
        }
        Select = select;
        Select.SetActive(true);
        
        // The previous "Pet" model is hidden before the new one is shown, so only one model is
        // displayed.
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");        

        var uiRole = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("Pet", m_Ctrl.raw, pet.imageId, 0, 1, 3, pet.petUseAruaId, 0, pet.lightEffectId);        
        m_Ctrl.raw.SetActiveEx(true);
        var button = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
        // Old listeners are removed first so repeated selections don't stack click handlers on the
        // model button.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {
            uiRole.m_UIRole.ClickRole(false);
        });
        Data.MonsterDefine monster = Common.m_Configs.GetMonsterByID(pet.petId);

        m_Ctrl.leavel.SetActiveEx(SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
        // The grade sprite comes from the monster config and the pet's star count.
        m_Ctrl.leavel.sprite =UITool.GetLevelSprite(monster, (int)pet.petStar);
        m_Ctrl.bangImg.SetActive(pet.bind > 0);       
    }
    /// <summary>
    /// Removes the event listeners and hides the pet model so it does not outlive the screen.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
        EventManager.OnClickPetWarehouse.RemoveListener(OnClickPetWarehouse);
        
        MessageRoute.UnReg(typeof(Pet_PetInfo.request), PetInfoChangeA);

        EventManager.OnFiveOpen.RemoveListener(OnFiveOpen);

        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("Pet");
    }
}
