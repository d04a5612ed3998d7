/*
 * Runs a panel with trade and PK invite toggles and a two-entry language dropdown. The toggle
 * states start from the role given to SetRole. Each click flips the local flag, sends it with
 * SendRoleModifyFlag and updates the check image without waiting for a reply. ShowDepot builds the
 * dropdown from the saved language code. User picks arrive through the shared OnClickDropDownItem
 * event, filtered by the "dropDownYuYan" sign, and the first flag keeps the initial code-driven
 * selection from saving or reloading anything.
 */
using System.Collections.Generic;
using DG.Tweening;
public class UIModifierLeftOtherScreen:SubScreenBase
{
    private UIModifierLeftOtherCtrl m_Ctrl;
    
    private bool buy;
    private bool pk;
    private Role role;
    private List<string> strs;
    private int dropDownYuYan;
    private CommonNewDropDownScreen dropDownScreenYuYan ;
    /// <summary>
    /// True only between ShowDepot pushing the initial selection and the handler consuming it.
    /// </summary>
    private bool first = false;

    public UIModifierLeftOtherScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
         List<string> _strs = new List<string>();
        _strs.Add(LanguageUtil.GetLanguageMsgByID(71076));
        _strs.Add(LanguageUtil.GetLanguageMsgByID(71077));
        strs = _strs;
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIModifierLeftOtherCtrl)ctrl;
        InitEvent();
        InitScreen();

    }

    private void InitEvent()
    {
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);
        m_Ctrl.btnBuy.onClick.AddListener(() =>
        {
            // buy is false until SetRole runs, so a click before that always sends true.
            buy = !buy;
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.TradeInviteFlag, buy);
            m_Ctrl.imgBuy.SetActiveEx(buy);
           
        });
        m_Ctrl.btnPK.onClick.AddListener(() =>
        {
            pk = !pk;
            ClientSendProtocolMsg.SendRoleModifyFlag(ClientSendProtocolMsg.RoleModifyType.PvpInviteFlag, pk);
            m_Ctrl.imgPK.SetActiveEx(pk);
        });
    }

    private void InitScreen()
    {
        ShowDepot();
    }
    private void ShowDepot()
    {
        first = true;
        var index = 0;
        // A saved code of "tcn" selects index 1; any other value, including nothing saved, selects
        // index 0.
        if (LocalStore.GetStringValue(LocalName.Language, 0) == "tcn")
        {
            index = 1;
        }
        else
        {
            index = 0;
        }
        if (strs!= null && strs.Count>0)
        {
            var dataList = new List<string>();
            for (var i = 0; i < strs.Count; i++) dataList.Add(strs[i]);
            dropDownYuYan = index;
            var param = new CommonNewDropDownScreenParam(dataList, dropDownYuYan, false, XiaLaType.ChangDu2, "dropDownYuYan");
            if (dropDownScreenYuYan!=null)
            {
                dropDownScreenYuYan.Destroy();
            }
            dropDownScreenYuYan = new CommonNewDropDownScreen(m_Ctrl.dropDownYuYan, param);
            dropDownScreenYuYan.Init();
            
            OnClickDropDownItem("", index, false, "dropDownYuYan");
        }
        else
        {
            var dataList = new List<string>();
            dataList.Add(LanguageUtil.GetLanguageMsgByID(40000000009));
            dropDownYuYan = index;
            var param = new CommonNewDropDownScreenParam(dataList, dropDownYuYan, false, XiaLaType.ChangDu2, "dropDownYuYan");
            if (dropDownScreenYuYan!=null)
            {
                dropDownScreenYuYan.Destroy();
            }
            dropDownScreenYuYan = new CommonNewDropDownScreen(m_Ctrl.dropDownYuYan, param);
            dropDownScreenYuYan.Init();
            
            OnClickDropDownItem("", index, false, "dropDownYuYan");
        }
        
    }
    private void OnClickDropDownItem(string content, int index, bool isLock, string sign)
    {
        if (sign == "dropDownYuYan")
        {
            dropDownYuYan = index;
            if (!first)
            {
                // Index 0 saves "scn" and any other index saves "tcn", the same codes that
                // ShowDepot reads back.
                if(index == 0)
                { 
                    LocalStore.SetStringValue(LocalName.Language, "scn");
                }
                else
                {
                    LocalStore.SetStringValue(LocalName.Language, "tcn");
                }

                // Rebuilds the visible UI after the change. In the Gaming state the Battle and
                // Game UIs are closed and UIHomeScreen is closed and reopened; otherwise
                // UIBattleHomeScreen is opened in Battle mode.
                if (SingletonTemplate<StateMachine>.Instance.CurrentState is Gaming)
                {
                    SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle, EUIType.Game);
                    SingletonMono<GameUIManager>.Instance.CloseUI<UIHomeScreen>();
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIHomeScreen>(null, true);

                }
                else
                {
                    SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Battle, EUIType.Game);
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleHomeScreen>(
                        new UIBattleHomeScreenParam(EUIBattleMode.Battle), true);
                }
                // Notifies every OnChangeLanguage listener once the stored code has changed.
                EventManager.OnChangeLanguage.BroadcastMessage();
            }
            first = false;
        }
    }

    private void SetBuy()
    {
        buy = role.roleAttr.tradeInviteFlag;
        m_Ctrl.imgBuy.SetActiveEx(buy);
    }
    private void SetPK()
    {
        pk = role.roleAttr.pvpInviteFlag;
        m_Ctrl.imgPK.SetActiveEx(pk);
    }
    public void SetRole(Role _role)
    {
        // A null role is ignored, which keeps the previous flags and images.
        if (_role != null)
        {
            role = _role;
            SetBuy();
            SetPK();
        }  
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Removes the listener from the shared event so it stops receiving dropdown picks once
        // this screen is destroyed.
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }
}
