/*
 * A warehouse sub-screen that previews one pet and turns the take-out and deposit buttons into
 * server requests. Global events drive it: clicking a bag pet shows the deposit button, and
 * clicking a warehouse pet shows the take-out button. Two further events set the public/private
 * depot mode and the isNew flag, which picks between two request families. Info stores the
 * selected pet and its number, and the button handlers read these at click time. OnDestroy removes
 * the four event listeners and hides the preview model.
 */
using DG.Tweening;
using Sproto;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIPetWarehouseScreen : SubScreenBase
{

    UIPetWarehouseCtrl m_Ctrl;
    private UIPetWarehouseScreenParameter m_Param;
    /// <summary>
    /// Selected pet and its number, overwritten by Info on every selection; the button handlers
    /// always act on whichever pet was shown last.
    /// </summary>
    private SprotoType.PetInfo Pet;
    private int petNum;
    /// <summary>
    /// Null until set from the parameter or by OnIsNewRespotiMode, and while it is null both
    /// buttons do nothing; true selects the ...NewDepot requests and false selects the
    /// NewPetDepot... requests.
    /// </summary>
    private bool? isNew;
    private EUIBagRespotiMode Mode;
    private Role role;
    PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UIPetWarehouseScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        this.m_Ctrl = this.ctrl as UIPetWarehouseCtrl;
        this.m_Param = param as UIPetWarehouseScreenParameter;
        this.role = m_Param.role;
        isNew = m_Param.isNew;
        InitEvent();
        // Mode starts as Private on every init, whatever an earlier OnClickRespotiMode event set.
        Mode = EUIBagRespotiMode.Private;
        // The initial pet goes through ShowInfo, so the deposit button is the one visible first.
        ShowInfo(m_Param.Pet, null, m_Param.index);
    }
    private void InitEvent()
    {
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        EventManager.OnClickPetWarehouse.AddEventListener(OnClickPetWarehouse);
        EventManager.OnClickRespotiMode.AddEventListener(SetMode);
        EventManager.OnIsNewRespotiMode.AddEventListener(OnIsNewRespotiMode);
        // Both buttons start hidden; ShowInfo or OnClickPetWarehouse later shows exactly one of
        // them.
        m_Ctrl.takeOut.SetActiveEx(false);
        m_Ctrl.deposit.SetActiveEx(false);
        m_Ctrl.takeOut.onClick.AddListener(() =>
        {
            // Clicks are ignored unless the role is idle.
            if(role.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE)
            {
                return;
            }
            if (isNew == null)
            {
                return;
            }
            if (isNew == true)
            {
                // The new-depot request identifies the pet by uniqueIndex together with the
                // current page of the active depot, while the other request sends only petNum.
                long curPage = 0;
                if (Mode == EUIBagRespotiMode.Public)
                {
                    curPage = role.curPetPublicDepotPage;
                }
                else
                {
                    curPage = role.curPetDepotPage;
                }
                ClientSendProtocolMsg.SendGetPetFromNewDepot(curPage, Mode == EUIBagRespotiMode.Public, this.Pet.uniqueIndex, role.roleAttr.rid);
            }
            else
            {
                ClientSendProtocolMsg.SendNewPetDepotGet(petNum, Mode == EUIBagRespotiMode.Public, role.roleAttr.rid);
            }
        });
        m_Ctrl.deposit.onClick.AddListener(() =>
        {
            if (isNew == null)
            {
                return;
            }
            if (role.roleAttr.status != (long)RoleStatus.ROLE_STATUS_IDLE)
            {
                return;
            }
            // Deposit requires petNum to be a key in role.petInfos; otherwise the click does
            // nothing.
            if (this.role.petInfos.ContainsKey(petNum))
            {
                // A pet whose status is BATTLE or the raw value 3 needs confirmation through
                // message 71291 before OnDeposit runs; any result other than OK sends nothing.
                bool cond = this.role.petInfos[petNum].status == (long)PetStatus.BATTLE || this.role.petInfos[petNum].status == 3;
                if (cond)
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(
                                            LanguageUtil.GetLanguageMsgByID(71291),
                                            (result) =>
                                            {
                                                if (result == EResult.OK)
                                                {
                                                    OnDeposit();
                                                }
                                            }));
                }
                else
                {
                    OnDeposit();
                }
            }
        });
    }
    private void OnDeposit()
    {
        long curPage = 0;
        // Public deposits are first checked by PetLogic.CheckPetCanSavePublicDepot, and a refusal
        // shows message 31487 with the pet's name and returns without sending.
        if (Mode == EUIBagRespotiMode.Public)
        {
            var monDef = Common.m_Configs.GetMonsterByID(role.petInfos[petNum].petId,null);
            if (!Singleton<PetLogic>.Instance.CheckPetCanSavePublicDepot(role.petInfos[petNum]))
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31487), SingletonTemplate<DataManager>.Instance.GetPetNameById(monDef.ID)));
                return;
            }
            curPage = role.curPetPublicDepotPage;
        }
        else
        {
            curPage = role.curPetDepotPage;
        }
        // isNew true chooses SendSavePetToNewDepot and anything else SendNewPetDepotSave; both
        // take petNum, the page of the active depot and whether it is public.
        if (isNew == true)
        {
            ClientSendProtocolMsg.SendSavePetToNewDepot(petNum, curPage, Mode == EUIBagRespotiMode.Public, role.roleAttr.rid);

        }
        else
        {
            ClientSendProtocolMsg.SendNewPetDepotSave(petNum, curPage, Mode == EUIBagRespotiMode.Public, role.roleAttr.rid);
        }
    }
    private void ShowInfo(SprotoType.PetInfo pet = null, GameObject select = null, int petNum = 0)
    {
        Info(pet, petNum);
        m_Ctrl.takeOut.SetActiveEx(false);
        m_Ctrl.deposit.SetActiveEx(true);
    }
    private void OnClickPetWarehouse(SprotoType.PetInfo pet = null, GameObject select = null, int petNum = 0)
    {
        Info(pet, petNum);
        m_Ctrl.takeOut.SetActiveEx(true);
        m_Ctrl.deposit.SetActiveEx(false);

    }
    /// <summary>
    /// A null pet clears the model, the four stat texts and the property panel. Otherwise the first
    /// stat text shows "hp/hpMax" and the next three show attack, defense and agility as plain
    /// numbers.
    /// </summary>
    private void Info(SprotoType.PetInfo pet, int petNum = 0)
    {
        this.Pet = pet;
        this.petNum = petNum;
        if (pet != null)
        {
            // Hides the previous model under the "PetWarehouse" key before rendering the new one;
            // OnDestroy hides the same key.
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetWarehouse");
            UIRoleResult roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRoleToRawImage("PetWarehouse", m_Ctrl.raw, pet.imageId, 0, 1, 3, pet.petUseAruaId, 0, pet.lightEffectId, true, 2.0f, EUnityLayer.NewUiRole);
            m_Ctrl.raw.SetActiveEx(true);
            // Clearing listeners first keeps one click handler on the preview however many pets
            // are selected.
            var rolebtn = m_Ctrl.raw.transform.GetChild(0).GetComponent<Button>();
            rolebtn.onClick.RemoveAllListeners();
            rolebtn.onClick.AddListener(() =>
            {
                roleResult.m_UIRole.ClickRole(false);
            });

            if (!string.IsNullOrEmpty(pet.name))
            {
                m_Ctrl._name.text = pet.name;
            }
            else
            {
                m_Ctrl._name.text = StringUtil.GetPetNameById(pet.petId);
            }
            m_Ctrl.symbols[0].text = pet.hp + "/" + pet.hpMax;
            m_Ctrl.symbols[1].text = pet.physicalAttack + "";
            m_Ctrl.symbols[2].text = pet.physicalDefense + "";
            m_Ctrl.symbols[3].text = pet.agile + "";
            m_Ctrl.property.SetProperty(pet);
        }
        else
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetWarehouse");
            m_Ctrl.raw.SetActiveEx(false);
            m_Ctrl.symbols[0].text = "";
            m_Ctrl.symbols[1].text = "";
            m_Ctrl.symbols[2].text = "";
            m_Ctrl.symbols[3].text = "";
            m_Ctrl.property.SetProperty(null);

        }
    }
    /// <summary>
    /// The button handlers read role when clicked, so a role set here applies from the next click
    /// on.
    /// </summary>
    public void SetRole(Role _role)
    {
        this.role = _role;
    }
    private void SetMode(EUIBagRespotiMode _mode)
    {
        Mode = _mode;
    }

    private void OnIsNewRespotiMode(bool _isNew)
    {
        isNew = _isNew;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removing the listeners stops the global events from calling into this destroyed
        // sub-screen.
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);
        EventManager.OnClickPetWarehouse.RemoveListener(OnClickPetWarehouse);
        EventManager.OnClickRespotiMode.RemoveListener(SetMode);
        EventManager.OnIsNewRespotiMode.RemoveListener(OnIsNewRespotiMode);
        SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole("PetWarehouse");
    }
}
