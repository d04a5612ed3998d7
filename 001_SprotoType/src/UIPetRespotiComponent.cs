/*
 * Pet storage screen with a private and a public depot, each split into 1-based pages that the
 * player can flip through and unlock more of. OnInit sends a public-depot safe flag request for
 * the role, registers events, then sets the tabs from the parameter's mode. SetMode requests the
 * current page of the chosen depot and broadcasts the mode. Depot replies arrive through events;
 * one whose rid matches the role replaces allInfo, rebuilds the 20-cell grid and updates the page
 * label. Left and right wrap around between page 1 and the role's page count, and each move
 * requests the new page and updates the label at once.
 */
using SprotoType;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 宠物仓库CTRL
/// </summary>
public class UIPetRespotiCtrl : UISubCtrlBase
{
    public Tab tabPrivate;
    public Tab tabPublic;
    public ReuseLayout reuseLayout;
    public Button btnLeft;
    public Button btnRight;
    public TextMeshProUGUI txtNum;
    public Button btnExpansion;

}


/// <summary>
/// 宠物仓库界面参数
/// </summary>
public class UIPetRespotiScreenParameter : ScreenParameter
{
    /// <summary>
    /// Depot that starts selected; InitScreen turns the matching tab on.
    /// </summary>
    public EUIBagRespotiMode mode;
    /// <summary>
    /// Role whose depots are shown; its rid is sent with every request and compared with every
    /// reply.
    /// </summary>
    public Role role;
    public UIPetRespotiScreenParameter(EUIBagRespotiMode mode, Role role)
    {
        this.mode = mode;
        this.role = role;
    }
}

/// <summary>
/// 宠物仓库界面组件
/// </summary>
public class UIPetRespotiScreen : SubScreenBase
{
    #region 成员变量
    private UIPetRespotiCtrl m_Ctrl;
    private UIPetRespotiScreenParameter m_Param;
    private EUIBagRespotiMode Mode;
    /// <summary>
    /// Page index into the private depot, 1-based, kept across mode switches and clamped by SetMode
    /// if the role has fewer pages.
    /// </summary>
    private int respotiPetDepotIndex = 1; //仓库下标必需维护（个人仓库）
    /// <summary>
    /// Page index into the public depot, with the same rules as the private index.
    /// </summary>
    private int respotiPublicDepotIndex = 1; //仓库下标必需维护（公共共库）
    /// <summary>
    /// Entries of whichever depot replied last, keyed by slot; both depot handlers overwrite this
    /// same dictionary.
    /// </summary>
    Dictionary<Int64, PetDepotInfo> allInfo = null;
    Role role;
    #endregion
    #region 生命周期
    public UIPetRespotiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetRespotiCtrl;
        m_Param = param as UIPetRespotiScreenParameter;
        role = m_Param.role;
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Pet, role.roleAttr.rid);
        allInfo = new Dictionary<Int64, PetDepotInfo>();
        // InitEvent runs before InitScreen so that the tab listeners are already registered when
        // InitScreen sets the tabs' isOn.
        InitEvent();
        InitScreen();
    }
    /// <summary>
	/// 初始化UI相关事件
	/// </summary>
	private void InitEvent()
    {
        EventManager.RegSprotoEvent<Pet_NewPetDepotUnlock.response>(NewPetDepotUnlockResponse);
        EventManager.OnFiveOpen.AddEventListener(OnFiveOpen);
        EventManager.GetPetDepotInfo.AddEventListener(OngetPetDepot);
        EventManager.GetPetPublicDepotInfo.AddEventListener(OngetPetPubDepot);

        // Only the tab turned on acts; the false call from the tab being turned off is ignored.
        m_Ctrl.tabPrivate.onValueChanged.AddListener(delegate (bool v)
        {
            if (v)
            {
                SetMode(EUIBagRespotiMode.Private);
            }
        });
        m_Ctrl.tabPublic.onValueChanged.AddListener(delegate (bool v)
        {
            if (v)
            {
                SetMode(EUIBagRespotiMode.Public);
            }
        });
        m_Ctrl.btnExpansion.onClick.AddListener(OnLock);
        m_Ctrl.btnLeft.onClick.AddListener(OnLeft);
        m_Ctrl.btnRight.onClick.AddListener(OnRight);
    }
    /// <summary>
    /// Offers to unlock one more page of the current depot if the role's page count is below the
    /// configured maximum. After confirmation, the unlock request is sent only when GetCurrency
    /// returns true for the diamond price; otherwise a tip is shown. The public depot uses the P_
    /// config values and sends true to the unlock call.
    /// </summary>
    private void OnLock()
    {
        var configDef = Common.m_Configs.GetConfig();
        if (Mode == EUIBagRespotiMode.Private)
        {
            if (configDef.maxPetDepotPlace > role.roleAttr.petDepotPlace)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(string.Format( LanguageUtil.GetLanguageMsgByID(10000176),configDef.unlockPetDepotPrice), delegate (EResult rest)
                {
                    if (rest == EResult.OK)
                    {
                        if (DataManager.Instance.GetCurrency(ECurrecyType.Diamond, configDef.unlockPetDepotPrice, role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendNewPetDepotUnlock(false, role.roleAttr.rid);
                        }
                        else
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                        }
                    }

                }, null, EBoxStyle.YesNo, true), true);

            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000177));
            }

        }
        else
        {
            if (configDef.P_maxPetDepotPlace > role.roleAttr.pPetDepotPlace)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(string.Format(LanguageUtil.GetLanguageMsgByID(10000176), configDef.P_unlockPetDepotPrice), delegate (EResult rest)
                {
                    if (rest == EResult.OK)
                    {
                        if (DataManager.Instance.GetCurrency(ECurrecyType.Diamond, configDef.P_unlockPetDepotPrice, role.roleAttr.rid))
                        {
                            ClientSendProtocolMsg.SendNewPetDepotUnlock(true, role.roleAttr.rid);
                        }
                        else
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70678));
                        }
                    }


                }, null, EBoxStyle.YesNo, true), true);

            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000177));
            }
        }
    }
    private void OnLeft()
    {
        if (Mode == EUIBagRespotiMode.Private)
        {
            // With a single page there is nothing to flip to, so no request is sent.
            if (role.roleAttr.petDepotPlace == 1)
            {
                return;
            }
            respotiPetDepotIndex--;
            // Wraps from the first page to the last, e.g. with 3 pages index 1 becomes 3.
            if (respotiPetDepotIndex < 1)
            {
                respotiPetDepotIndex = (int)role.roleAttr.petDepotPlace;
            }
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid);
            // The label changes right away, before the server answers with the page contents.
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pPetDepotPlace == 1)
            {
                return;
            }
            respotiPublicDepotIndex--;
            if (respotiPublicDepotIndex < 1)
            {
                respotiPublicDepotIndex = (int)role.roleAttr.pPetDepotPlace;
            }
            ClientSendProtocolMsg.SendGetPetPublicDepotByPage(respotiPublicDepotIndex, role.roleAttr.rid);
            ShowDepotPlace();
        }
    }
    private void OnRight()
    {
        if (Mode == EUIBagRespotiMode.Private)
        {
            if (role.roleAttr.petDepotPlace == 1)
            {
                return;
            }
            respotiPetDepotIndex++;
            // Wraps from the last page to the first, e.g. with 3 pages index 3 becomes 1.
            if (respotiPetDepotIndex > role.roleAttr.petDepotPlace)
            {
                respotiPetDepotIndex = 1;
            }
            ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid);
            ShowDepotPlace();
        }
        else
        {
            if (role.roleAttr.pPetDepotPlace == 1)
            {
                return;
            }
            respotiPublicDepotIndex++;
            if (respotiPublicDepotIndex > role.roleAttr.pPetDepotPlace)
            {
                respotiPublicDepotIndex = 1;
            }
            ClientSendProtocolMsg.SendGetPetPublicDepotByPage(respotiPublicDepotIndex, role.roleAttr.rid);
            ShowDepotPlace();
        }
    }
    /// <summary>
    /// Writes the current page index back to the role so other code can read it, and shows the
    /// localized prefix followed by "index/total", e.g. "2/5".
    /// </summary>
    private void ShowDepotPlace()
    {
        if (Mode == EUIBagRespotiMode.Private)
        {
            role.curPetDepotPage = respotiPetDepotIndex;
            m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(70360) + respotiPetDepotIndex + "/" +role.roleAttr.petDepotPlace;
        }
        else
        {
            role.curPetPublicDepotPage = respotiPublicDepotIndex;
            m_Ctrl.txtNum.text = LanguageUtil.GetLanguageMsgByID(70361) + respotiPublicDepotIndex+ "/" + role.roleAttr.pPetDepotPlace;
        }
    }

    private void SetMode(EUIBagRespotiMode _mode)
    {
        Mode = _mode;
        if (role != null)
        {
            switch (Mode)
            {
                case EUIBagRespotiMode.Private:
                    // Clamps the index down when the role has fewer pages than the kept index,
                    // e.g. after switching to a role with fewer unlocked pages.
                    if (respotiPetDepotIndex > role.roleAttr.petDepotPlace)
                    {
                        respotiPetDepotIndex = (int)role.roleAttr.petDepotPlace;
                    }
                    ClientSendProtocolMsg.SendGetPetDepotByPage(respotiPetDepotIndex, role.roleAttr.rid);
                    // Broadcasts the mode so other listeners can follow the depot switch.
                    EventManager.OnClickRespotiMode.BroadcastMessage(EUIBagRespotiMode.Private);
                    break;
                case EUIBagRespotiMode.Public:
                    if (respotiPublicDepotIndex > role.roleAttr.pPetDepotPlace)
                    {
                        respotiPublicDepotIndex = (int)role.roleAttr.pPetDepotPlace;
                    }
                    ClientSendProtocolMsg.SendGetPetPublicDepotByPage(respotiPublicDepotIndex, role.roleAttr.rid);
                    EventManager.OnClickRespotiMode.BroadcastMessage(EUIBagRespotiMode.Public);
                    break;
                default:
                    break;
            }
        }
    }
    private void InitScreen()
    {
        // The grid always has 20 cells; cells past the end of allInfo are filled empty by
        // OnUpdateItem.
        m_Ctrl.reuseLayout.cellScreenBase = typeof(UIPetRespotiItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = 20;
        m_Ctrl.tabPrivate.isOn = m_Param.mode == EUIBagRespotiMode.Private;
        m_Ctrl.tabPublic.isOn = m_Param.mode == EUIBagRespotiMode.Public;
    }
    private void OngetPetDepot(long rid, Dictionary<Int64, PetDepotInfo> PetDepotInfo,bool isAll)
    {
        // Ignores replies for other roles and replies flagged isAll, so only page replies for this
        // role replace the grid.
        if (rid == role.roleAttr.rid && isAll == false)
        {
            allInfo = PetDepotInfo;
            m_Ctrl.reuseLayout.Rebuild();
            ShowDepotPlace();
        } 
    }
    private void OngetPetPubDepot(long rid, Dictionary<Int64, PetDepotInfo> PetDepotInfo)
    {
        if (rid == role.roleAttr.rid)
        {
            allInfo = PetDepotInfo;
            m_Ctrl.reuseLayout.Rebuild();
            ShowDepotPlace();
        }
    }
    
    public void SetRole(Role _role)
    {
        // Selecting the role already shown does nothing; otherwise the safe flag is re-sent and
        // the current depot is reloaded for the new role, keeping the page indices subject to
        // SetMode's clamp.
        if (role.roleAttr.rid == _role.roleAttr.rid) { return; }
        role = _role;
        ClientSendProtocolMsg.SendPublicDepotSafeFlg(ClientSendProtocolMsg.EPublicDepotSafeFlgType.Pet, role.roleAttr.rid);
        SetMode(Mode);
    }

    /// <summary>
    /// Re-broadcasts the current mode without requesting any data.
    /// </summary>
    public void SetP()
    {
        EventManager.OnClickRespotiMode.BroadcastMessage(Mode);
    }
    private void OnFiveOpen(long rid)
    {
        if (rid == role.roleAttr.rid)
        {
            // Reloads the current depot page when this role's event fires.
            SetMode(Mode);
        }
       
    }
    private void NewPetDepotUnlockResponse(Pet_NewPetDepotUnlock.response response)
    {
        if (response == null) { return; }
        // Only the page label is refreshed from the role; no page request is sent here.
        ShowDepotPlace();
    }
    private void OnClickDropDownItem(string content, int index, bool isLock)
    {
    }
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        UIPetRespotiItemScreen item = screenBase as UIPetRespotiItemScreen;
        // Cells follow the dictionary's enumeration order; ElementAt walks from the start for each
        // cell, and the slot key is passed on cast to int.
        if (allInfo.Count > index)
        {
            item.UpdataItem(allInfo.ElementAt(index).Value, (int)allInfo.ElementAt(index).Key);
        }
        else
        {
            item.UpdataItem(null, 0);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Every event registered in InitEvent is removed here, so none of these handlers fire
        // after the screen is gone.
        EventManager.UnRegSprotoEvent<Pet_NewPetDepotUnlock.response>(NewPetDepotUnlockResponse);
        EventManager.OnFiveOpen.RemoveListener(OnFiveOpen);
        EventManager.GetPetDepotInfo.RemoveListener(OngetPetDepot);
        EventManager.GetPetPublicDepotInfo.RemoveListener(OngetPetPubDepot);
    }
    #endregion
}
