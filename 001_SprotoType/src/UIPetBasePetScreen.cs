/*
 * Drives the pet detail panel: name, level, lock, status and the feature buttons for one pet. It
 * tracks the pet chosen through OnClickPetHead in Pet and PetIndex, starting from the values in
 * its parameter. Most button handlers return early when no pet is selected, then check the role's
 * status, trade info or lock state before sending a ClientSendProtocolMsg request or opening
 * another screen. ShowInfo decides which feature buttons are visible for the selected pet. This
 * screen both broadcasts and listens to OnShowHuiLu, and OnDestroy removes the event and protocol
 * registrations made in InitEvent.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Sproto;
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;
using System.Linq;
using Data;

///玩伴 (宠物信息界面)
public class UIPetBasePetScreen : SubScreenBase
{
    private UIPetBasePetCtrl m_Ctrl;
    private UIPetBasePetScreenParameter m_Param;
    private SprotoType.PetInfo Pet;
    private int PetIndex;
    private Role role;

    /// <summary>
    /// Read once when the screen is constructed, so config changes made later are not seen by this
    /// instance.
    /// </summary>
    private bool configs =
        Common.m_Configs.GetConfig().fullArgOpen;
    /// <summary>
    /// Pet ids in this list switch the panel into feed mode in ShowInfo.
    /// </summary>
    private List<int> feeds =
        Common.m_Configs.GetConfig().eatSpriteStonePet;

    private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    public UIPetBasePetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetBasePetCtrl;
        m_Param = param as UIPetBasePetScreenParameter;
        role = m_Param.role;
        
        // Each one-key level-up button is hidden when its configured cost entry is 0 or less.
        var levelUpFeed = Common.m_Configs.GetConfig().petLevelUpFeed;
        m_Ctrl.exp1.SetActiveEx(levelUpFeed[2] > 0);
        m_Ctrl.exp2.SetActiveEx(levelUpFeed[1] > 0);
        m_Ctrl.exp3.SetActiveEx(levelUpFeed[0] > 0);
        
        InitEvent();
        ShowInfo(m_Param.Pet, null, m_Param.index);
    }

    private void InitEvent()
    {
        EventManager.OnClickPetHead.AddEventListener(ShowInfo);
        // The reply to the watch request sent by btnMMsee opens the watch screen in
        // OnMMWatchSceneFly.
        EventManager.RegSprotoEvent<NewPet_MMWatchSceneFly.response>(OnMMWatchSceneFly);

        EventManager.OnShowHuiLu.AddEventListener(OnShowHuiLu);
        // The three status buttons map to SetPetStage values 3, 2 and 1. SetPetStage decides
        // whether the change is needed and allowed.
        m_Ctrl.btnRiding.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }
            SetPetStage(3);
        });

        m_Ctrl.btnPlayed.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }
            SetPetStage(2);
        });
        m_Ctrl.btnAwait.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }
            SetPetStage(1);
        });
        // Each one-key level-up button confirms first. The dialog text uses the pet's name,
        // falling back to the config name when it is empty, along with a level number and a cost
        // from petLevelUpFeed.
        m_Ctrl.exp1.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                var name = Pet.name;
                if (string.IsNullOrEmpty(name))
                {
                    name = StringUtil.GetPetNameById(Pet.petId);
                }

                var setText = string.Format(31562L.GetLanguageMsgByID(), name, 80, Common.m_Configs.GetConfig().petLevelUpFeed[2]);
                
                
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                    new UIConfirmMsgBoxScreenParam(setText, (rest) => {
                        // After OK, a pet with a positive trade rid is refused. The level-up
                        // request is sent only if the role's denar covers the cost; otherwise a
                        // tip is shown.
                        if (rest == EResult.OK) 
                        {
                            if(Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
                            {
                                UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                                return;
                            }
                            if (role.roleAttr.denar >= Common.m_Configs.GetConfig().petLevelUpFeed[2])
                            {
                                ClientSendProtocolMsg.SendNewPetOneKeyLevelUp(80, PetIndex, role.roleAttr.rid);
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(70678L.GetLanguageMsgByID(), true);
                            }
                        }
                    }));
            }
        });
        m_Ctrl.exp2.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                
                var name = Pet.name;
                if (string.IsNullOrEmpty(name))
                {
                    name = StringUtil.GetPetNameById(Pet.petId);
                }

                var setText = string.Format(31562L.GetLanguageMsgByID(), name, 131, Common.m_Configs.GetConfig().petLevelUpFeed[0]);

                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                    new UIConfirmMsgBoxScreenParam(setText, (rest) => 
                    {
                        if (rest == EResult.OK)
                        {
                            if(Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
                            {
                                UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                                return;
                            }
                            if (role.roleAttr.denar >= Common.m_Configs.GetConfig().petLevelUpFeed[0])
                            {
                                ClientSendProtocolMsg.SendNewPetOneKeyLevelUp(131, PetIndex, role.roleAttr.rid);
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(70678L.GetLanguageMsgByID(), true);
                            }
                        }
                    }));
            }
        });
        m_Ctrl.exp3.onClick.AddListener(() =>
        {
            if (Pet != null)
            {
                var name = Pet.name;
                if (string.IsNullOrEmpty(name))
                {
                    name = StringUtil.GetPetNameById(Pet.petId);
                }

                var setText = string.Format(31562L.GetLanguageMsgByID(), name, 140, Common.m_Configs.GetConfig().petLevelUpFeed[1]);
                
                
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                    new UIConfirmMsgBoxScreenParam(setText, (rest) => {
                        if (rest == EResult.OK) 
                        {
                            if(Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
                            {
                                UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                                return;
                            }
                            if (role.roleAttr.denar >= Common.m_Configs.GetConfig().petLevelUpFeed[1])
                            {
                                ClientSendProtocolMsg.SendNewPetOneKeyLevelUp(140, PetIndex, role.roleAttr.rid);
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(70678L.GetLanguageMsgByID(), true);
                            }
                        }
                    }));
            }
        });
        m_Ctrl.btnName.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }

            // Opens a text prompt for the new pet name. An empty or null entry is sent as "".
            SingletonMono<GameUIManager>.Instance.OpenUI<UIInputMsgBoxScreen>(new UIInputMsgBoxScreenParam(
                    70334L.GetLanguageMsgByID(), "",
                    str =>
                    {
                        if (string.IsNullOrEmpty(str))
                        {
                            str = "";
                        }
                        ClientSendProtocolMsg.SendChangePetName(PetIndex, str, true, role.roleAttr.rid);
                    }));
        });
        
        m_Ctrl.btnLock.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }

            // Locking is blocked while the role's status is OUT_BATTLE, and also when the pet has
            // a positive trade rid.
            if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                UITool.ShowRollTipMsgBox(10000180L.GetLanguageMsgByID(), true);
                return;
            }
            
            if(Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
            {
                UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                return;
            }
            
            var petInfo = role.petInfos[PetIndex];
            // The tip is chosen from the lock state before the toggle request is sent, so it
            // describes the change being made rather than the server's reply.
            if (Pet.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(31067L.GetLanguageMsgByID(), true);
            }
            else
            {
                UITool.ShowRollTipMsgBox(31066L.GetLanguageMsgByID(), true);
            }
            ClientSendProtocolMsg.SendNewPetLock(PetIndex,  role.roleAttr.rid);
        });
        m_Ctrl.btnDel.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }

            if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
            {
                UITool.ShowRollTipMsgBox(10000183L.GetLanguageMsgByID(), true);
                return;
            }

            if (Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
            {
                UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                return;
            }

            var name = "";
            var text = "";
            // The confirm text uses the stored name with the "<so c=black>" tag removed, or the
            // config name when no name is stored.
            if (string.IsNullOrEmpty(Pet.name))
            {
                name = SingletonTemplate<DataManager>.Instance.GetPetNameById(Pet.petId);
                text = string.Format(10000184L.GetLanguageMsgByID(), name);
            }
            else
            {
                name = Pet.name.Replace("<so c=black>", "");
                text = string.Format(10000184L.GetLanguageMsgByID(), name);
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(
                    new UIConfirmMsgBoxScreenParam(text, (rest) =>
                    {
                        if (rest == EResult.OK)
                        {
                            // The lock is checked again through PetLogic when OK is pressed, so a
                            // pet locked while the dialog was open is not dropped.
                            if (m_PetLogic.GetPetLockByPetindex(PetIndex) == 1)
                            {
                                UITool.ShowRollTipMsgBox(31068L.GetLanguageMsgByID(), true);
                                return;
                            }
                            ClientSendProtocolMsg.SendDropPet(PetIndex, role.roleAttr.rid);
                        }
                    }));
        });
        m_Ctrl.btnGem.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }

            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetZhuFuScreen>(new UIPetZhuFuScreenParameter(Pet, role));
        });
        m_Ctrl.btnMelt.onClick.AddListener(() =>
        {
            OnMaelt();
        });
        m_Ctrl.petSvae.onClick.AddListener(()=>
        {
            if (Pet == null)
            {
                return;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetSaveScreen>(new UIPetSaveScreenParameter(Pet, PetIndex, role.roleAttr.rid));
        });
        m_Ctrl.petRise.onClick.AddListener(()=>
        {
            if (Pet == null)
            {
                return;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetRiseScreen>(new UIPetRiseScreenParameter(Pet,PetIndex,role));
        });
        m_Ctrl.petMelted.onClick.AddListener(()=>
        {
            if (Pet == null)
            {
                return;
            }

            
                // The UI manager config decides which screen opens. The screen is opened by name
                // only when its abname is exactly "UIPetNewHuiLuScreen"; a missing entry or any
                // other value falls back to UIPetMeltedScreen.
                var petScreenCfg = Common.m_Configs.GetUiManagerByID("UIPetNewHuiLu");
                if (petScreenCfg != null)
                {
                    if (petScreenCfg.abname == "UIPetNewHuiLuScreen")
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI(petScreenCfg.abname,new UIPetNewHuiLuScreenParameter(Pet,PetIndex,role));
                    }
                    else
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetMeltedScreen>(new UIPetMeltedScreenParameter(Pet,PetIndex,role));
                    }
                }
                else
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIPetMeltedScreen>(new UIPetMeltedScreenParameter(Pet,PetIndex,role));
                }


        });
        m_Ctrl.petFeed.onClick.AddListener(()=>
        {
            if (Pet == null)
            {
                return;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFeedMMScreen>(new UIFeedMMScreenParameter(Pet));
        });
        m_Ctrl.btnMMsee.onClick.AddListener(() =>
        {
            if (Pet == null)
            {
                return;
            }
            ClientSendProtocolMsg.SendMMWatchSceneFly(Pet.petIndex, role.roleAttr.rid);
        });
        
        m_Ctrl.btnXiSui.onClick.AddListener(() =>  //点击吸髓
        {
            if (Pet == null)
            {
                return;
            }
            
            SingletonMono<GameUIManager>.Instance.OpenUI<UIXiShuiScreen>(new UIXiShuiScreenParameter(Pet, role));

        });
        // btnWeiYang may be unassigned on the control, so it is null-checked here and wherever its
        // visibility is set.
        if (m_Ctrl.btnWeiYang != null)
        {
            m_Ctrl.btnWeiYang.onClick.AddListener(() =>
            {
                if (Pet == null)
                {
                    return;
                }
                SingletonMono<GameUIManager>.Instance.OpenUI<UIWeiYangPetScreen>(
                    new UIWeiYangPetScreenParameter(Pet, role));
            });
        }
    }

    /// <summary>
    /// Only sends a status change when the pet is not already in the requested state. Stage 1
    /// applies only from BATTLE or status 3. Stage 2 applies from anything but BATTLE, and stage 3
    /// from anything but 3.
    /// </summary>
    private void SetPetStage(int stage)
    {
        if(Pet != null)
        {
            switch (stage)
            {
                case 1:
                    if(Pet.status == (long)PetStatus.BATTLE || Pet.status == 3)
                    {
                        
                        // When the role is OUT_BATTLE, the request is dropped and SetPetStatus
                        // restores the icons to the pet's real status, undoing the click.
                        if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
                        {
                            UITool.ShowRollTipMsgBox(70900L.GetLanguageMsgByID(), true);
                            SetPetStatus();
                            return;
                        }
                        ClientSendProtocolMsg.SendPetChangeStatus(1,  PetIndex, role.roleAttr.rid);
                    }
                    break;
                case 2:
                    if (Pet.status != (long)PetStatus.BATTLE)
                    {
                        // A pet with a positive trade rid is refused and its icons are forced to
                        // the await state.
                        if (Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
                        {
                            UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                            m_Ctrl.imgAwait.SetActiveEx(true);
                            m_Ctrl.imgRiding.SetActiveEx(false);
                            m_Ctrl.imgPlayed.SetActiveEx(false);
                            return;
                        }
                        if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
                        {
                            UITool.ShowRollTipMsgBox(70900L.GetLanguageMsgByID(), true);
                            SetPetStatus();
                            return;
                        }
                        ClientSendProtocolMsg.SendPetChangeStatus((long)PetStatus.BATTLE,  PetIndex, role.roleAttr.rid);
                    }
                    break;
                case 3:
                    if (Pet.status != 3)
                    {
                        if (Pet.HasTradeInfo && Pet.tradeInfo.HasRid && Pet.tradeInfo.rid > 0)
                        {
                            UITool.ShowRollTipMsgBox(31673L.GetLanguageMsgByID(), true);
                            m_Ctrl.imgAwait.SetActiveEx(true);
                            m_Ctrl.imgRiding.SetActiveEx(false);
                            m_Ctrl.imgPlayed.SetActiveEx(false);
                            return;
                        }
                        if (role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
                        {
                            UITool.ShowRollTipMsgBox(70900L.GetLanguageMsgByID(), true);
                            SetPetStatus();
                            return;
                        }

                        // A limit of 0 or less disables this check. For example, with a limit of
                        // 2, a pet with trans 3 is refused and shown as awaiting, while trans 2
                        // passes.
                        int transLimit = Common.m_Configs.GetConfig().ridePetTranLimit;
                        if (transLimit > 0 && Pet.trans > transLimit)
                        {
                            UITool.ShowRollTipMsgBox(string.Format(33872L.GetLanguageMsgByID(), transLimit), true);
                            m_Ctrl.imgAwait.SetActiveEx(true);
                            m_Ctrl.imgRiding.SetActiveEx(false);
                            m_Ctrl.imgPlayed.SetActiveEx(false);

                            return;
                        }

                        ClientSendProtocolMsg.SendPetChangeStatus(3,  PetIndex, role.roleAttr.rid);
                    }

                    break;
            }
        }
    }

    // 显示宠物信息
    private void ShowInfo(SprotoType.PetInfo pet = null,GameObject select = null,int petNum = 0)
    {
        Pet = pet;
        PetIndex = petNum;

        if (pet != null)
        {
            var petCfg = Common.m_Configs.GetMonsterByID(pet.petId);
            m_Ctrl.petStage.SetActive(true);
            m_Ctrl.noPet.SetActive(false);
            m_Ctrl.btnMMsee.SetActiveEx(SingletonTemplate<DataManager>.Instance.GetMMWatchFlg(pet));
            // The pattern check is false when petCfg is null, so the gem button needs both the
            // global flag and a config with showZf set.
            m_Ctrl.btnGem.SetActiveEx(Common.m_Configs.GetConfig().petEquipOpen && petCfg is {showZf:true});

            if (m_Ctrl.btnWeiYang != null)
            {
                m_Ctrl.btnWeiYang.SetActiveEx(Pet.isFusionEgg);
            }
            //把宠物名字拆分
            if (!string.IsNullOrEmpty(pet.name))
            {
                // Only the text after the first '>' is shown. For example, "<so c=black>Fido"
                // splits into "<so c=black" and "Fido", giving "Fido". Any further '>' pieces are
                // dropped, and a name without '>' is shown as stored.
                var names = pet.name.Split('>');
                if (names.Length > 1)
                {
                    m_Ctrl._name.text = names[1];
                }
                else
                {
                    m_Ctrl._name.text = pet.name;
                }
            }
            else
            {
                //取本来名字
                m_Ctrl._name.text = StringUtil.GetPetNameById(pet.petId);
            }

            // The melt button appears only when fullArgOpen is set, the monster config exists, its
            // quality is 0 and petStar is below 5.
            if (configs)
            {
                if (petCfg != null)
                {
                    if (petCfg.quality == 0)
                    {
                        if (pet.petStar < 5)
                        {
                            m_Ctrl.btnMelt.SetActiveEx(true);
                        }
                        else
                        {
                            m_Ctrl.btnMelt.SetActiveEx(false);
                        }
                    }
                    else
                    {
                        m_Ctrl.btnMelt.SetActiveEx(false);
                    }
                }
                else
                {
                    m_Ctrl.btnMelt.SetActiveEx(false);
                }
            }
            else
            {
                m_Ctrl.btnMelt.SetActiveEx(false);
            }

            SetPetStatus();
            if (Pet.petLock == 1)
            {
                m_Ctrl.imgLock1.SetActive(true);
                m_Ctrl.imgLock2.SetActive(false);
            }
            else
            {
                m_Ctrl.imgLock1.SetActive(false);
                m_Ctrl.imgLock2.SetActive(true);
            }
            // The language entry is formatted with trans and level.
            m_Ctrl.txtlevel.text = 70448L.GetLanguageMsgByID(pet.trans,pet.level);
            var feedFlag = feeds.Contains((int)pet.petId);
            var petMonsterCfg =Common.m_Configs.GetMonsterByID(pet.petId);
            var upstarCfg = Common.m_Configs.GetUpStarByID(pet.imageId);
            // The HuiLu entry is hidden when the pet's imageId is in banReHeating, when it is a
            // fusion egg, or when it is in the feed list.
            var huilufeed = Common.m_Configs.GetConfig().banReHeating.Contains((int)Pet.imageId)||pet.isFusionEgg||feedFlag;
            // Rise requires a quality-0 config, petStar below 5, an up-star config for the
            // imageId, and both up-star flags on.
            m_Ctrl.petRise.SetActiveEx(petMonsterCfg != null && petMonsterCfg.quality <= 0 && pet.petStar < 5 && upstarCfg != null && 
                                       Common.m_Configs.GetConfig().petUpstarNewSystem && SingletonTemplate<DataManager>.Instance.isOpenPetUpStar);
            // Feed is hidden by default and shown only in the feed-mode block below.
            m_Ctrl.petFeed.SetActiveEx(false);
            m_Ctrl.petMelted.SetActiveEx(true);
            if (huilufeed)
            {
                // This class also listens to OnShowHuiLu. OnShowHuiLu opens a screen only for the
                // values 0 and 3, so these broadcasts reach both this screen and any other
                // listeners.
                EventManager.OnShowHuiLu.BroadcastMessage((int)ShowPetHuiLu.HIDE);
            }
            else
            {
                EventManager.OnShowHuiLu.BroadcastMessage((int)ShowPetHuiLu.SHOW);
            }
            m_Ctrl.petSvae.SetActiveEx(Common.m_Configs.GetConfig().petSaveMaxCount > 0);
            m_Ctrl.btnXiSui.SetActiveEx(SingletonTemplate<DataManager>.Instance.GetXiSuiShow(Pet));
            
            // Feed-list pets swap melting and saving for feeding. The feed button appears only
            // while level is below 74.
            if (feedFlag)
            {
                m_Ctrl.petMelted.SetActiveEx(false);
                EventManager.OnShowHuiLu.BroadcastMessage((int)ShowPetHuiLu.HIDE);
                m_Ctrl.petSvae.SetActiveEx(false);
                if (pet.level <74)
                {
                    m_Ctrl.petFeed.SetActiveEx(true);
                }
            }
        }
        else
        {
            m_Ctrl._name.text = "";
            m_Ctrl.txtlevel.text ="";
            m_Ctrl.btnGem.SetActiveEx(false);
            m_Ctrl.petStage.SetActive(false);
            m_Ctrl.noPet.SetActive(true);
            m_Ctrl.btnMelt.SetActiveEx(false);
            m_Ctrl.btnMMsee.SetActiveEx(false);
            if(m_Ctrl.btnWeiYang != null)
            {
                m_Ctrl.btnWeiYang.SetActiveEx(false);
            }
        }
    }
    
    private void OnMMWatchSceneFly(NewPet_MMWatchSceneFly.response response)
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIMMSeeScreen>(new UIMMSeeScreenParameter(role, Pet));
    }
    
    /// <summary>
    /// Shows the melt tips screen when IsMaelt returns true; otherwise a tip is shown instead.
    /// Nothing happens when no pet is selected.
    /// </summary>
    private void OnMaelt()
    {
        
        if (Pet != null)
        {
            if (IsMaelt())
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIMaeltTipsScreen>(new UIMaeltTipsScreenParameter(Pet));                
                return;
            }
            UITool.ShowRollTipMsgBox(70707L.GetLanguageMsgByID(), true);

        }
    }

    /// <summary>
    /// Returns true when the pet has any trans, or when any of its four growth values differs from
    /// the expected value. The expected value is the config value plus 2, taken from the up-star
    /// config's arg set for stars 2-5 and from the monster config otherwise. For example, a config
    /// vitArg of 10 expects 12. When the monster config is missing, the result is false unless
    /// trans is above 0.
    /// </summary>
    private bool IsMaelt()
    {
        if (Pet.trans > 0)
        {
            return true;
        }

        var PetCfg = Common.m_Configs.GetMonsterByID(Pet.petId);
        if (PetCfg != null)
        {
            var vitArg = PetCfg.growArg.vitArg + 2;
            var atkArg = PetCfg.growArg.atkArg + 2;
            var defArg = PetCfg.growArg.defArg + 2;
            var dexArg = PetCfg.growArg.dexArg + 2;
            if (Pet.petStar > 1)
            {
                // For stars 2-5 this needs an up-star config for the pet's imageId.
                var upstarCfg = Common.m_Configs.GetUpStarByID(Pet.imageId);
                if (Pet.petStar == 2)
                {
                    vitArg = upstarCfg.upStarArg2.vitArg + 2;
                    atkArg = upstarCfg.upStarArg2.atkArg + 2;
                    defArg = upstarCfg.upStarArg2.defArg + 2;
                    dexArg = upstarCfg.upStarArg2.dexArg + 2;
                }else if (Pet.petStar == 3)
                {
                    vitArg = upstarCfg.upStarArg3.vitArg + 2;
                    atkArg = upstarCfg.upStarArg3.atkArg + 2;
                    defArg = upstarCfg.upStarArg3.defArg + 2;
                    dexArg = upstarCfg.upStarArg3.dexArg + 2;
                }else if (Pet.petStar == 4)
                {
                    vitArg = upstarCfg.upStarArg4.vitArg + 2;
                    atkArg = upstarCfg.upStarArg4.atkArg + 2;
                    defArg = upstarCfg.upStarArg4.defArg + 2;
                    dexArg = upstarCfg.upStarArg4.dexArg + 2;
                }else if (Pet.petStar == 5)
                {
                    vitArg = upstarCfg.upStarArg5.vitArg + 2;
                    atkArg = upstarCfg.upStarArg5.atkArg + 2;
                    defArg = upstarCfg.upStarArg5.defArg + 2;
                    dexArg = upstarCfg.upStarArg5.dexArg + 2;
                }
            }

            if (vitArg != Pet.vitArg)
            {
                return true;
            }

            if (atkArg != Pet.atkArg)
            {
                return true;
            }

            if (defArg != Pet.defArg)
            {
                return true;
            }

            if (dexArg != Pet.dexArg)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Skipped while the control's GameObject is inactive, so the icons keep their old state until
    /// the next ShowInfo.
    /// </summary>
    private void SetPetStatus()
    {
        if (m_Ctrl.gameObject.activeSelf)
        {
            // 已参战
            m_Ctrl.imgRiding.SetActiveEx(Pet.status == 3);
            // 游玩中
            m_Ctrl.imgPlayed.SetActiveEx(Pet.status == (long)PetStatus.BATTLE);
            // 待机中
            m_Ctrl.imgAwait.SetActiveEx(Pet.status == 1);
        }
    }

    /// <summary>
    /// Only stores the role. Unlike the other SetRole methods, it does not redraw.
    /// </summary>
    public void SetRole(Role _role)
    {
        role = _role;
    }

    /// <summary>
    /// Opens a screen only for the values 0 and 3. Other values, including those broadcast from
    /// ShowInfo, have no effect here unless they equal one of these.
    /// </summary>
    private void OnShowHuiLu(int showHuiLu)
    {
        if (showHuiLu == 0)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIHuiLuScreen>(new UIHuiLuScreenParameter(Pet,role));
        }

        if (showHuiLu == 3)
        {
            // Uses the pet's own petIndex rather than the stored PetIndex.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIPetMeltedScreen>(new UIPetMeltedScreenParameter(Pet,(int)Pet.petIndex,role));
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickPetHead.RemoveListener(ShowInfo);

        EventManager.UnRegSprotoEvent<NewPet_MMWatchSceneFly.response>(OnMMWatchSceneFly);

        EventManager.OnShowHuiLu.RemoveListener(OnShowHuiLu);
    }
}
