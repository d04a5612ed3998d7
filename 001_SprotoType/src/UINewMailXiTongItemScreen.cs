/*
 * Fills one row of the system mail list from a SystemThingInfo and lets the player claim its
 * attachment. Updata sets the title, the head, the item or pet preview, and the button, grey and
 * tip state. The click handler sends a claim carrying the row's unique index. OnGetMail switches
 * the row to its claimed look when an event names that index. All three share msgInfo, so the
 * click and the event act on the record most recently passed to Updata.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using static SprotoType.NewEmail_GetNewSystemThingsList.response;

public class UINewMailXiTongItemScreen : SubScreenBase
{
    private UINewMailXiTongItemCtrl m_Ctrl;
    /// <summary>
    /// Record last passed to Updata; the click handler and OnGetMail read it, so they follow
    /// whatever the reused row now shows.
    /// </summary>
    private SystemThingInfo msgInfo ;
    public UINewMailXiTongItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewMailXiTongItemCtrl;
        // Clearing first keeps a second OnInit from stacking another click handler on the same
        // button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            ClientSendProtocolMsg.SendGetNewFrendThings(0, msgInfo.msgUniqueIndex);
        });
        // Removing before adding keeps the mail event handler registered at most once.
        EventManager.OnGetMail.RemoveListener(OnGetMail);
        EventManager.OnGetMail.AddEventListener(OnGetMail);
    }
    public void Updata(SystemThingInfo _msgInfo, long headId, string myName)
    {
        msgInfo = _msgInfo;
        //额外Lan不为0，读表
        if (msgInfo.lanId>0&& msgInfo.lanPara != null&& msgInfo.lanPara.Count > 0)
        {
            // A positive lanId with parameters builds the title from that language entry and its
            // parameters; a non-null but empty list skips both language branches and shows the raw
            // msg.
            m_Ctrl.txtName.text = StringUtil.PareSystemTip(msgInfo.lanId, msgInfo.lanPara);
        }
        else if(msgInfo.lanId > 0 && msgInfo.lanPara == null)
        {
            m_Ctrl.txtName.text =LanguageUtil.GetLanguageMsgByID(msgInfo.lanId);
        }
        else
            m_Ctrl.txtName.text = msgInfo.msg;
        // The time text comes from a language entry, with the converted Unix time passed as its
        // parameter.
        m_Ctrl.txtTime.text = LanguageUtil.GetLanguageMsgByID(70374,TimeUtil.ConvertUnixTimeToString(msgInfo.thingDate));
        m_Ctrl.txtOk.SetActiveEx(false);
        // A positive thingGetRid gives the row its own head; claiming is enabled only when that
        // rid is in Role.hadLoginRid, otherwise the row is greyed and the tip shown.
        if (_msgInfo.thingGetRid > 0)
        {
            UICommonHeadScreen headScreen = new UICommonHeadScreen(m_Ctrl.headCtrl,null);
            headScreen.Init();          
            headScreen.UpdateScreen(_msgInfo.thingGetHeadId, _msgInfo.thingGetName);
            if(Role.hadLoginRid.ContainsKey(_msgInfo.thingGetRid))
            {
                m_Ctrl.grey.UnApply();
                m_Ctrl.btn.SetActiveEx(true);
                m_Ctrl.txtTisp.SetActiveEx(false);
            }
            else
            {
                m_Ctrl.grey.Apply();
                m_Ctrl.btn.SetActiveEx(false);
                m_Ctrl.txtTisp.SetActiveEx(true);
            }
        }
        else
        {
            // Without that rid the row shows the head and name the list received through
            // SetHeadName.
            UICommonHeadScreen headScreen = new UICommonHeadScreen(m_Ctrl.headCtrl, null);
            headScreen.Init();
            headScreen.UpdateScreen(UITool.GetMail((int)headId), myName);
            m_Ctrl.grey.UnApply();
            m_Ctrl.btn.SetActiveEx(true);
            m_Ctrl.txtTisp.SetActiveEx(false);
        }
        // This runs after the head branch, so a claimed record always ends with the button hidden
        // and txtOk shown, whatever that branch set.
        if(_msgInfo.HasThingIsEmpty && _msgInfo.thingIsEmpty)
        {
            m_Ctrl.txtOk.SetActiveEx(true);
            m_Ctrl.txtTisp.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
        }
        // Both previews are hidden first so a reused row never keeps the previous record's item or
        // pet.
        m_Ctrl.itemCtrl.SetActiveEx(false);
        m_Ctrl.petCtrl.SetActiveEx(false);
        if(_msgInfo.thingId>0)
        {    
            // Type 1 shows an item with its count cast to int; any other type with a positive
            // thingId is shown as a pet whose tap opens the pet info screen.
            if(_msgInfo.thingType==1)
            {//道具                
                UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
                itemScreen .Init() ;
                itemScreen.UpdateItemById(_msgInfo.thingId, (int)_msgInfo.thingCount);
                m_Ctrl.itemCtrl.SetActiveEx(true);
                
            }
            else
            {//精灵
                CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, new CommonPetScreenParameter((petId) =>
                {
                    SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(petId));
                }));
                petScreen.Init();
                petScreen.UpdatePet(_msgInfo.thingId);
                m_Ctrl.petCtrl.SetActiveEx(true);
            }
        }
    }
    /// <summary>
    /// Gives the row the same claimed look as a thingIsEmpty record as soon as the event names this
    /// row's index, without waiting for a list refresh.
    /// </summary>
    void OnGetMail(long _msgUniqueIndex)
    {
        if (msgInfo != null&& msgInfo.msgUniqueIndex == _msgUniqueIndex)
        {
            m_Ctrl.txtOk.SetActiveEx(true);
            m_Ctrl.txtTisp.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnGetMail.RemoveListener(OnGetMail);
    }
}
