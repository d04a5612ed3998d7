/*
 * Shows one mail in the reusable detail panel, using the EmailInfo and index carried by
 * OpenMailScreenParameter. OnInit picks the title and sender, the remaining time and the body
 * text, and sends a read request if the mail is still unread. It then fills one slot under
 * reuseLayout per attachment, cloning the Item template when there are too few slots, and shows
 * the item, pet or currency view inside each slot. The fetch button appears only while some
 * attachment is unclaimed. Clicking it broadcasts SendFetchAttach with the mail index, and
 * UIMailScreen.SendFetchAttach handles that broadcast.
 */
using SprotoType;
using UnityEngine;
using Data;
using UnityEngine.UI;

/// <summary>
/// Widgets set in the inspector. Each attachment slot under reuseLayout must have child 0 holding a
/// UICommonItemCtrl and child 1 holding a CommonPetCtrl, because OnInit reaches them by child
/// index.
/// </summary>
public class OpenMailCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI _name;
    public TMPro.TextMeshProUGUI data;
    public TMPro.TextMeshProUGUI info;
    public Transform reuseLayout;
    public TMPro.TextMeshProUGUI addresser;
    public Button btnGet;
    public GameObject Item;
}

/// <summary>
/// The index is sent in the read and fetch requests. UIMailScreen fills it with the emailIndex that
/// the list row broadcasts.
/// </summary>
public class OpenMailScreenParameter : ScreenParameter
{
    public EmailInfo emailInfo;
    public long index;
    public OpenMailScreenParameter(EmailInfo _emailInfo, long _index)
    {
        emailInfo = _emailInfo;
        index = _index;
    }
}

public class OpenMailScreen : SubScreenBase
{
    private OpenMailCtrl m_Ctrl;
    private OpenMailScreenParameter m_Param;
    /// <summary>
    /// Resolved once, when the screen object is constructed.
    /// </summary>
    private EmailLogic m_EmailLogic = Singleton<EmailLogic>.Instance;

    public OpenMailScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl , parameter)
    {
        // These are 'as' casts, so a control or parameter of the wrong type leaves null here, and
        // OnInit then fails on its first access.
        m_Ctrl = ctrl as OpenMailCtrl;
        m_Param = param as OpenMailScreenParameter;
    }
    protected override void OnInit()
    {
        base.OnInit();
        // The title comes first from the mail's own head text, then from the system message's
        // localized IDs, and otherwise from a fixed placeholder with an empty sender.
        if (!string.IsNullOrEmpty(m_Param.emailInfo.emailHeadMsg))
        {
            m_Ctrl._name.text = m_Param.emailInfo.emailHeadMsg;
            m_Ctrl.addresser.text = m_Param.emailInfo.emailSender;
        }else if (m_Param.emailInfo.HasSystemMsgInfo) 
        {
            m_Ctrl._name.text = LanguageUtil.GetLanguageMsgByID(m_Param.emailInfo.systemMsgInfo.emailSystemLanguage);
            m_Ctrl.addresser.text = LanguageUtil.GetLanguageMsgByID(m_Param.emailInfo.systemMsgInfo.emailSystemSenderLanguage);
        }
        else
        {
            m_Ctrl._name.text = "No Title";
            m_Ctrl.addresser.text = "";
        }
        // Computed once from emailExpire and the current unified time, so the shown value does not
        // tick while the panel stays open.
        m_Ctrl.data.text = Common.GetDiffTimeString(m_Param.emailInfo.emailExpire, SingletonTemplate<TimeUtil>.Instance.UnifiedStandardTimeSeconds);
        // If the mail has neither its own message nor system info, info keeps whatever text it
        // already held.
        if (m_Param.emailInfo.HasEmailMsg)
        {
            m_Ctrl.info.text = m_Param.emailInfo.emailMsg;
        }else if (m_Param.emailInfo.HasSystemMsgInfo)
        {
            m_Ctrl.info.text = m_EmailLogic.GetEmailInfo((int)m_Param.emailInfo.systemMsgInfo.languageId, m_Param.emailInfo.systemMsgInfo.args);
        }
        if (m_Param.emailInfo.emailReadFlag == false)
        {
            ClientSendProtocolMsg.SendReadEmail(m_Param.index);
        }
        
        // Hides every existing slot first, so slots left over from a mail with more attachments
        // stay hidden.
        InitScreen();
        for (int i = 0; i < m_Param.emailInfo.emailAttach.Count; i++)
        {
            GameObject item = null;

            if (i < m_Ctrl.reuseLayout.transform.childCount)
            {
                item = m_Ctrl.reuseLayout.GetChild(i).gameObject;
            }
            else
            {
                // The clone's position and scale are reset after parenting so it sits at the
                // layout origin at unit scale.
                item = GameObject.Instantiate(m_Ctrl.Item);
                item.SetParent(m_Ctrl.reuseLayout);
                item.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
                item.transform.localScale = Vector3.one;
            }

            EmailAttach emailAttach = m_Param.emailInfo.emailAttach[i];

            // Branches are tried in the order item, pet, currency. An attachment that matches none
            // of them still gets its slot activated at the end, with the slot's children left as
            // they were.
            if (emailAttach.HasItemId)
            {
                UICommonItemCtrl commonItemCtrl = item.transform.GetChild(0).GetComponent<UICommonItemCtrl>();
                UICommonItemScreen screen = new UICommonItemScreen(commonItemCtrl, new ScreenParameter());
                screen.Init();
                screen.UpdateItemById(emailAttach.itemId, (int)emailAttach.itemNum, -1);
                commonItemCtrl.SetActiveEx(true);
                item.transform.GetChild(1).SetActiveEx(false);
            }else if (emailAttach.HasPetId)
            {
                CommonPetCtrl commonPetCtrl = item.transform.GetChild(1).GetComponent<CommonPetCtrl>();
                // Clicking the pet head opens the pet info screen for the clicked pet id.
                CommonPetScreen screen = new CommonPetScreen(commonPetCtrl, new CommonPetScreenParameter(petId=>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(petId));
                }));
                var petData = Common.m_Configs.GetMonsterByID(emailAttach.petId);
                // When the monster config has no row for the pet, the pet view is hidden, but the
                // slot still switches to child 1 below.
                if(petData != null)
                {
                    screen.PetHeadImage(petData.imageId);
                    screen.Init();
                    screen.SetPetId(emailAttach.petId);
                    commonPetCtrl.SetActiveEx(true);
                }
                else
                {
                    commonPetCtrl.SetActiveEx(false);
                }
               

                item.transform.GetChild(0).SetActiveEx(false);
                item.transform.GetChild(1).SetActiveEx(true);
            }
            else if (emailAttach.HasCurrencyType)
            {
                UICommonItemCtrl commonItemCtrl = item.transform.GetChild(0).GetComponent<UICommonItemCtrl>();
                UICommonItemScreen screen = new UICommonItemScreen(commonItemCtrl, new ScreenParameter());
                // currencyType goes through int into activityrequirecurrencyEnumA, so the two
                // enums must match numerically.
                screen.UpdateItemByType((activityrequirecurrencyEnumA)(int)emailAttach.currencyType, (int)emailAttach.currencyNum);
                commonItemCtrl.SetActiveEx(true);
                item.transform.GetChild(1).SetActiveEx(false);
            }

            item.SetActive(true);
        }

        // Listeners are cleared before adding because the control is reused for every opened mail;
        // otherwise one click would run once per earlier open.
        m_Ctrl.btnGet.SetActiveEx(CheckAttachNoGet());
        m_Ctrl.btnGet.onClick.RemoveAllListeners();
        m_Ctrl.btnGet.onClick.AddListener(OnClickFetchAttach);

    }

    /// <summary>
    /// Deactivates every slot under reuseLayout.
    /// </summary>
    private void InitScreen()
    {
        for (int i = 0; i < m_Ctrl.reuseLayout.childCount; i++)
        { 
            m_Ctrl.reuseLayout.GetChild(i).SetActiveEx(false);
        }
    }

    /// <summary>
    /// 领取附件
    /// </summary>
    private void OnClickFetchAttach()
    {
        // A negative index is ignored, and the broadcast is sent only when the mail carries at
        // least one attachment.
        if (m_Param.index < 0)
            return;
        if(m_Param.emailInfo.HasEmailAttach && m_Param.emailInfo.emailAttach.Count > 0)
        {
            EventManager.SendFetchAttach.BroadcastMessage(m_Param.index);
        }
    }
    /// <summary>
    /// Returns true at the first attachment whose attachFlag is false. An empty attachment list
    /// returns false, which hides the fetch button.
    /// </summary>
    private bool CheckAttachNoGet()
    {
        bool hasUnclaimed = false;
        for (int i = 0; i < m_Param.emailInfo.emailAttach.Count; i++)
        {
            if (!m_Param.emailInfo.emailAttach[i].attachFlag)
            {
                hasUnclaimed = true;
                break;
            }
        }
        return hasUnclaimed;
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
