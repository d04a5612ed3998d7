/*
 * Lists the partners the role owns, filtered by type toggles, and shows details for the one the
 * player picks. The constructor groups Partner configs by partnerType. It creates a list for every
 * type it finds, but adds only partners present in Role.Instance.partnerInfos. Each toggle adds or
 * removes its type's partners in showList, which backs friendLayout. OnSelectPartner fills in the
 * labels, attribute bars and skills, replaces the model shown at rolePos and labels the battle
 * button. The button asks the server to flip isBattle, and OnGetPartnerInfo relabels it when
 * partner info arrives.
 */
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine.Events;
using Framework.UI;
public class UIFriendScreen : SubScreenBase
{
    UIFriendCtrl m_Ctrl;

    /// <summary>
    /// Maps each type to the configs of owned partners; it is filled only in the constructor.
    /// </summary>
    Dictionary<PartnerType, List<PartnerDefine>> dicPartner = new Dictionary<PartnerType, List<PartnerDefine>>();
    /// <summary>
    /// Backs friendLayout and holds entries in the order the toggles were turned on.
    /// </summary>
    List<PartnerDefine> showList = new List<PartnerDefine>();

    /// <summary>
    /// Null until a partner is picked; the battle button handler and the skill cells read it.
    /// </summary>
    PartnerDefine selectPartnerDefine;
    /// <summary>
    /// Handle to the model shown at rolePos, kept so it can be hidden on reselect and on destroy,
    /// and toggled on enable and disable.
    /// </summary>
    UIRoleResult roleResult;
    public UIFriendScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIFriendCtrl;

        foreach (var define in Common.m_Configs.Partner)
        {
            // Every type found in the config gets a list, even an empty one, so a toggle's
            // ContainsKey check passes for a type with no owned partners.
            if (!dicPartner.ContainsKey((PartnerType)define.partnerType))
            {
                dicPartner[(PartnerType)define.partnerType] = new List<PartnerDefine>();
            }

            if (Role.Instance.partnerInfos.ContainsKey(define.ID))
            {
                dicPartner[(PartnerType)define.partnerType].Add(define);
            }

        }
    }



    protected override void OnInit()
    {
        base.OnInit();
        EventManager.OnSelectPartner.AddEventListener(OnSelectPartner);
        MessageRoute.Reg(typeof(Partner_PartnerInfo.request), OnGetPartnerInfo);

        InitEvent();
        InitScreen();

        ClientSendProtocolMsg.SendGetPartnerInfo();
    }


    void OnGetPartnerInfo(MessageRouteArg arg)
    {
        // Relabels the battle button only while a selected partner is still owned; the partner
        // layout is rebuilt either way.
        if (selectPartnerDefine != null && Role.Instance.partnerInfos != null && Role.Instance.partnerInfos.ContainsKey(selectPartnerDefine.ID))
        {
            if (Role.Instance.partnerInfos[selectPartnerDefine.ID].isBattle)
            {
                m_Ctrl.btnFire.GetComponentInChildren<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70186);
            }
            else
            {
                m_Ctrl.btnFire.GetComponentInChildren<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70185);
            }

        }

        m_Ctrl.friendLayout.Rebuild();

    }

    void InitEvent()
    {
        // The button stays hidden until a partner is selected, because its click handler reads
        // selectPartnerDefine.
        m_Ctrl.btnFire.SetActiveEx(false);

        // Sends the opposite of the partner's current isBattle value; nothing is sent if the
        // partner is not in partnerInfos.
        m_Ctrl.btnFire.onClick.AddListener(() =>
        {
            if (Role.Instance.partnerInfos.ContainsKey(selectPartnerDefine.ID))
            {
                if (Role.Instance.partnerInfos[selectPartnerDefine.ID].isBattle)
                {
                    ClientSendProtocolMsg.SendChangePartnerStatus(selectPartnerDefine.ID, false);
                }
                else
                {
                    ClientSendProtocolMsg.SendChangePartnerStatus(selectPartnerDefine.ID, true);
                }
            }
        });

        m_Ctrl.atkToggle.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                if (dicPartner.ContainsKey(PartnerType.ATTACK))
                {
                    showList.AddRange(dicPartner[PartnerType.ATTACK]);
                }
            }
            else
            {
                // Turning the toggle off removes every entry of this type; cellCount is then reset
                // to the new length before the rebuild.
                showList.RemoveAll((PartnerDefine ele) => { if (ele.partnerType == (int)PartnerType.ATTACK) { return true; } return false; });
            }

            m_Ctrl.friendLayout.cellCount = showList.Count;
            m_Ctrl.friendLayout.Rebuild(true);
        });

        // Uses the same add and remove pattern as the attack toggle, here for DEFENSE; the HEAL
        // and ASSIST toggles below do the same.
        m_Ctrl.defToggle.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                if (dicPartner.ContainsKey(PartnerType.DEFENSE))
                {
                    showList.AddRange(dicPartner[PartnerType.DEFENSE]);
                }
            }
            else
            {
                showList.RemoveAll((PartnerDefine ele) => { if (ele.partnerType == (int)PartnerType.DEFENSE) { return true; } return false; });
            }

            m_Ctrl.friendLayout.cellCount = showList.Count;
            m_Ctrl.friendLayout.Rebuild(true);
        });

        m_Ctrl.healToggle.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                if (dicPartner.ContainsKey(PartnerType.HEAL))
                {
                    showList.AddRange(dicPartner[PartnerType.HEAL]);
                }
            }
            else
            {
                showList.RemoveAll((PartnerDefine ele) => { if (ele.partnerType == (int)PartnerType.HEAL) { return true; } return false; });
            }

            m_Ctrl.friendLayout.cellCount = showList.Count;
            m_Ctrl.friendLayout.Rebuild(true);
        });

        m_Ctrl.assisToggle.onValueChanged.AddListener((bool v) =>
        {
            if (v)
            {
                if (dicPartner.ContainsKey(PartnerType.ASSIST))
                {
                    showList.AddRange(dicPartner[PartnerType.ASSIST]);
                }
            }
            else
            {
                showList.RemoveAll((PartnerDefine ele) => { if (ele.partnerType == (int)PartnerType.ASSIST) { return true; } return false; });
            }

            m_Ctrl.friendLayout.cellCount = showList.Count;
            m_Ctrl.friendLayout.Rebuild(true);
        });
    }


    void OnSelectPartner(PartnerDefine partnerDefine)
    {
        m_Ctrl.btnFire.SetActiveEx(true);
        selectPartnerDefine = partnerDefine;
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(partnerDefine.name);
        m_Ctrl.txtType.text = PartnerLogic.Instance.GetPartnerTypeName((PartnerType)partnerDefine.partnerType);

        // Each attribute value is divided by 100 for its bar, so an earth value of 75 gives a
        // progress of 0.75.
        m_Ctrl.attrProgresses[0].SetProgress(partnerDefine.property.earth / 100f);
        m_Ctrl.attrProgresses[1].SetProgress(partnerDefine.property.fire / 100f);
        m_Ctrl.attrProgresses[2].SetProgress(partnerDefine.property.wind / 100f);
        m_Ctrl.attrProgresses[3].SetProgress(partnerDefine.property.water / 100f);

        m_Ctrl.skillLayout.cellCount = partnerDefine.skills.Count;
        m_Ctrl.skillLayout.Rebuild(true);

        //创建角色；
        if(roleResult != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(roleResult.m_Module);
        }

        roleResult = SingletonTemplate<UIRoleAgenter>.Instance.ShowUIRole(m_Ctrl.name + 1, m_Ctrl.rolePos.position, SingletonMono<GameUIManager>.Instance.uiCamera, partnerDefine.imageId,0, 1);
        m_Ctrl.defaultUI.SetActiveEx(false);
        m_Ctrl.friendDetails.SetActiveEx(true);

        // Uses the same label choice as OnGetPartnerInfo, applied as soon as the partner is
        // selected.
        if (Role.Instance.partnerInfos.ContainsKey(selectPartnerDefine.ID))
        {
            if (Role.Instance.partnerInfos[selectPartnerDefine.ID].isBattle)
            {
                m_Ctrl.btnFire.GetComponentInChildren<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70186);
            }
            else
            {
                m_Ctrl.btnFire.GetComponentInChildren<TextMeshProUGUI>().text = LanguageUtil.GetLanguageMsgByID(70185);
            }

        }
    }

    void InitScreen()
    {
        if (selectPartnerDefine != null && Role.Instance.partnerInfos.ContainsKey(selectPartnerDefine.ID))
        {
            m_Ctrl.btnFire.SetActiveEx(true);
        }

        m_Ctrl.friendLayout.cellScreenBase = typeof(FriendItemScreen);
        m_Ctrl.friendLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.friendLayout.cellCount = 0;

        m_Ctrl.skillLayout.cellScreenBase = typeof(FriendSkillItemScreen);
        m_Ctrl.skillLayout.onUpdateCell = OnUpdateSkillItem;
        m_Ctrl.skillLayout.cellCount = 0;

        // The toggle listeners are already attached at this point, because OnInit calls InitEvent
        // before InitScreen.
        m_Ctrl.assisToggle.isOn = true;

        m_Ctrl.defaultUI.SetActiveEx(true);
        m_Ctrl.friendDetails.SetActiveEx(false);
    }





    void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {

        var screen = subScreenBase as FriendItemScreen;
        // index stays within showList because every toggle change sets cellCount to
        // showList.Count.
        screen.UpdateItem(showList[index]);
    }

    void OnUpdateSkillItem(SubScreenBase subScreenBase, int index)
    {
        var screen = subScreenBase as FriendSkillItemScreen;
        // Skill cells come from the selected partner; OnSelectPartner sets cellCount to its skill
        // count.
        screen.UpdateItem(selectPartnerDefine.skills[index]);
    }


    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnSelectPartner.RemoveListener(OnSelectPartner);
        MessageRoute.UnReg(typeof(Partner_PartnerInfo.request), OnGetPartnerInfo);
        if (roleResult != null)
        {
            SingletonTemplate<UIRoleAgenter>.Instance.HideUIRole(roleResult.m_Module);
        }
      
    }



    public override void OnEnable()
    {
        base.OnEnable();
        if(roleResult != null)
        {
            // Shows the stored model again when the screen is re-enabled.
            roleResult.m_UIRole.SetActiveEx(true);
        }
    }

    public override void OnDisable()
    {
        base.OnDisable();
        if (roleResult != null)
        {
            // Only deactivates the model; HideUIRole is called on selection change and in
            // OnDestroy.
            roleResult.m_UIRole.SetActiveEx(false);
        }
    }
}
