/*
 * Drives one row of the player's own task list. Updata with a WtaskMarketInfo and a type of 1 or 2
 * stores the row, picks which buttons are visible from the type and the task status, computes the
 * time left, and starts a scheduler whose OnData counts that down and swaps the buttons when it
 * runs out. Updata with a roleTaskMarketInfo shows a different layout and stops any countdown. The
 * listeners are wired once in InitEvent and read the marketInfo, type and taskId fields at click
 * time, so they act on whatever the last Updata stored.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIXuanShangMyItemCtrl : UISubCtrlBase
{
    public GameObject objPet;
    public GameObject objItem;
    public CommonPetCtrl petCtrl;
    public TMPro.TextMeshProUGUI txtLevel;
    public ReuseLayout reuseLayout;
    public TMPro.TextMeshProUGUI txtBC;
    public TMPro.TextMeshProUGUI txtBZJ;
    public TMPro.TextMeshProUGUI txtYXS;
    public UnityEngine.UI.Button btnTJ;
    public UnityEngine.UI.Button btnFQ;
    public TMPro.TextMeshProUGUI txtJXZ;
    public UnityEngine.UI.Button btnBZJ;
    public UnityEngine.UI.Button btnCX;
    public UnityEngine.UI.Button btnSC;
    public UnityEngine.UI.Image imgRw;
    public TMPro.TextMeshProUGUI txtName;
    public UnityEngine.UI.Button btnFQiRW;
}

public class UIXuanShangMyItemScreen : SubScreenBase
{
    UIXuanShangMyItemCtrl m_Ctrl;
    SprotoType.WtaskMarketInfo marketInfo;
    /// <summary>
    /// Row kind set by Updata; each button listener acts only when this holds its own value of 1, 2
    /// or 3.
    /// </summary>
    int type;
    Scheduler scheduler;
    /// <summary>
    /// Remaining time, set in Updata from the status and decremented by one on each OnData call.
    /// </summary>
    long time;
    /// <summary>
    /// Only the roleTaskMarketInfo overload sets this, and only btnFQiRW sends it.
    /// </summary>
    long taskId;
    public UIXuanShangMyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIXuanShangMyItemCtrl;
        InitEvent();
    }
    private void InitEvent()
    {
        m_Ctrl.btnTJ.onClick.RemoveAllListeners();
        m_Ctrl.btnTJ.onClick.AddListener(() =>
        {
            // Submitting needs a type 2 row with at least one entry in needList; only the first
            // entry decides between the item path and the pet path.
            if(type == 2 && marketInfo.needList != null && marketInfo.needList.Count > 0)
            {
                //物品
                if (marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
                {
                    // For an item need the request carries 0 in place of a pet index.
                    ClientSendProtocolMsg.SendFinishMarketWtask(marketInfo.uniqueIndex, 0);
                }
                else
                {
                   
                    List<long> list = new List<long>();
                    list.Add(marketInfo.needList[0].id);                    
                    // For a pet need the selection box is opened with the required pet id. The
                    // callback sends the chosen pet's petIndex only if the id matches, its trans
                    // equals the need's and its level is at least the need's; e.g. a need of level
                    // 30 rejects a level 25 pet and shows message 71102.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam((_petId, _petIndex, _depot) =>
                    {
                        if (_petId > 0 && marketInfo.needList[0].id == _petId)
                        {
                            SprotoType.PetInfo petInfo = Singleton<Role>.Instance.petInfos[_petIndex];
                            if (petInfo != null && petInfo.trans == marketInfo.needList[0].trans && petInfo.level >= marketInfo.needList[0].level)
                            {
                                ClientSendProtocolMsg.SendFinishMarketWtask(marketInfo.uniqueIndex, petInfo.petIndex);
                            }                                    
                            else
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102), true);
                            }
                        }
                    }, list,20000000008,0), true);
                }                
            }
        });
        m_Ctrl.btnFQ.onClick.RemoveAllListeners();
        m_Ctrl.btnFQ.onClick.AddListener(() =>
        {
            // No request is sent from this listener; the opened screen receives the whole
            // marketInfo.
            if(type == 2)
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<UIFangQiWeiTuoScreen>(new UIFangQiWeiTuoScreenParameter(marketInfo), true);
            }
        });
        m_Ctrl.btnBZJ.onClick.RemoveAllListeners();
        m_Ctrl.btnBZJ.onClick.AddListener(()=>
        {
            if(type == 1)
            {
                ClientSendProtocolMsg.SendGetGiveUpMarketWtask(marketInfo.uniqueIndex);
            }
        });
        m_Ctrl.btnCX.onClick.RemoveAllListeners();
        m_Ctrl.btnCX.onClick.AddListener(() =>
        {
            if(type == 1)
            {
                // The confirm text embeds realPrice formatted in the row's reward currency.
                string tex = StringUtil.CurrecyToString((ECurrecyType)(int)marketInfo.rewardCurrency, marketInfo.realPrice, 24);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000033, tex), (eResult) =>
                {
                    if (eResult == EResult.Yes)
                    {
                        ClientSendProtocolMsg.SendRestoreMarketWtask(marketInfo.uniqueIndex);
                    }
                }, null, EBoxStyle.YesNo), true);
            }
           
        });
        m_Ctrl.btnFQiRW.onClick.RemoveAllListeners();
        m_Ctrl.btnFQiRW.onClick.AddListener(() =>
        {
            if(type == 3)
            {
                ClientSendProtocolMsg.SenddownloadWTRoleTaskToMarket(taskId);
            }
        });
        m_Ctrl.btnSC.onClick.RemoveAllListeners();
        m_Ctrl.btnSC.onClick.AddListener(() =>
        {
            // Like btnCX, this confirms and then sends a restore request, but prompts with message
            // 40000000035 instead of 40000000033.
            if(type == 1)
            {
                string tex = StringUtil.CurrecyToString((ECurrecyType)(int)marketInfo.rewardCurrency, marketInfo.realPrice, 24);
                SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(40000000035, tex), (eResult) =>
                {
                    if (eResult == EResult.Yes)
                    {
                        ClientSendProtocolMsg.SendRestoreMarketWtask(marketInfo.uniqueIndex);
                    }
                }, null, EBoxStyle.YesNo), true);
            }
        });
    }

    public void Updata(SprotoType.WtaskMarketInfo _marketInfo,int _type)
    {
        marketInfo = _marketInfo;
        type = _type;
        // Visibility is set afresh on each call, since the same cell can be handed a different
        // row; imgRw and btnFQiRW belong only to the role-task layout.
        m_Ctrl.btnTJ.gameObject.SetActiveEx(type == 2);
        m_Ctrl.btnFQ.gameObject.SetActiveEx(type == 2);
        m_Ctrl.imgRw.gameObject.SetActiveEx(false);
        m_Ctrl.btnFQiRW.gameObject.SetActiveEx(false);
        // Status 0 counts down to selfDate, but only for type 1; status 1 counts down to overDate;
        // status 2 has no time left. E.g. overDate minus the current Unix time of 1000 gives time
        // = 1000.
        switch (marketInfo.status)
        {
            case 0:
                if (type == 1)
                {
                    time = marketInfo.selfDate - TimeUtil.GetUnixTime();
                }
                break;
            case 1:
                time = marketInfo.overDate - TimeUtil.GetUnixTime();
                break;
            case 2:
                {
                    time = 0;
                }
                break;
        }
        // Type 2 rows never show txtJXZ, btnBZJ, btnCX or btnSC, and also hide btnTJ and btnFQ
        // when no time is left.
        if (type == 2)
        {
            m_Ctrl.txtJXZ.SetActiveEx(false);
            m_Ctrl.btnBZJ.SetActiveEx(false);
            m_Ctrl.btnCX.SetActiveEx(false);
            m_Ctrl.btnSC.SetActiveEx(false);
            if (time <= 0)
            {
                m_Ctrl.btnTJ.gameObject.SetActiveEx(false);
                m_Ctrl.btnFQ.gameObject.SetActiveEx(false);
            }
        }
        else
        {
            // For other types with time left, the status picks exactly one of txtJXZ, btnBZJ and
            // btnCX to show; btnSC only appears later, from OnData, when a status 0 countdown
            // ends.
            if (time > 0)
            {
                m_Ctrl.btnSC.SetActiveEx(false);
                switch (marketInfo.status)
                {
                    case 0:
                        m_Ctrl.txtJXZ.SetActiveEx(false);
                        m_Ctrl.btnBZJ.SetActiveEx(false);
                        m_Ctrl.btnCX.SetActiveEx(true);
                        break;
                    case 1:
                        m_Ctrl.txtJXZ.SetActiveEx(true);
                        m_Ctrl.btnBZJ.SetActiveEx(false);
                        m_Ctrl.btnCX.SetActiveEx(false);
                        break;
                    case 2:
                        m_Ctrl.txtJXZ.SetActiveEx(false);
                        m_Ctrl.btnBZJ.SetActiveEx(true);
                        m_Ctrl.btnCX.SetActiveEx(false);
                        break;
                }
            }
            else
            {
                m_Ctrl.txtJXZ.SetActiveEx(false);
                m_Ctrl.btnBZJ.SetActiveEx(false);
                m_Ctrl.btnCX.SetActiveEx(false);
                m_Ctrl.btnSC.SetActiveEx(false);
            }
        }
        // Stopping the old scheduler before starting a new one leaves a single countdown per cell,
        // even when Updata is called again for the same cell.
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        // Repeated OnData calls drive the countdown; this scheduler is stopped again by OnData at
        // zero, by the next Updata of either overload, or by OnDestroy.
        scheduler = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, -1, 1, OnData)
        .StartScheduler();
        // Only needList[0].type picks the layout: an item need fills the inner reuse layout with
        // one cell per entry, a pet need shows the first entry's pet with its trans and level.
        if (marketInfo.needList != null && marketInfo.needList.Count>0)
        {
            //物品
            if (marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Item)
            {
                m_Ctrl.objPet.SetActive(false);
                m_Ctrl.reuseLayout.cellScreenBase = typeof(UIXuanShangMyItemItemScreen);
                m_Ctrl.reuseLayout.onUpdateCell = onUpdateCell;
                m_Ctrl.reuseLayout.cellCount = marketInfo.needList.Count;
                m_Ctrl.reuseLayout.Rebuild(true, false, false, false);
                m_Ctrl.reuseLayout.SetActiveEx(true);
            }
            //宠物
            else if (marketInfo.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                m_Ctrl.reuseLayout.SetActiveEx(false);
                CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
                petScreen.Init();           
                petScreen.UpdatePet(marketInfo.needList[0].id, 0, 0, true);
                m_Ctrl.objPet.SetActive(true);
                m_Ctrl.txtLevel.text = LanguageUtil.GetLanguageMsgByID(31007, marketInfo.needList[0].trans, marketInfo.needList[0].level);
            }
        }
        // txtBC shows taxReward in rewardCurrency and txtBZJ shows MarginValue in MarginCurrecy.
        m_Ctrl.txtBC.text = StringUtil.CurrecyToString((ECurrecyType)(int)marketInfo.rewardCurrency, marketInfo.taxReward, 24);
        m_Ctrl.txtBZJ.text = StringUtil.CurrecyToString((ECurrecyType)(int)marketInfo.MarginCurrecy, marketInfo.MarginValue, 24);
    }
    /// <summary>
    /// Binds each inner cell to the need entry at the same index, so cellCount must equal
    /// needList.Count as set in Updata.
    /// </summary>
    void onUpdateCell(SubScreenBase subScreen, int index)
    {
        UIXuanShangMyItemItemScreen screen = subScreen as UIXuanShangMyItemItemScreen;
        screen.Updata(marketInfo.needList[index]);
    }



    /// <summary>
    /// Called on each scheduler tick: decrements time, rewrites the countdown text, and once time
    /// is zero or below stops the scheduler and switches the row to its expired state. E.g.
    /// starting at 2, the first call shows 1; the second reaches 0 and its countdown text is
    /// replaced by the expiry message.
    /// </summary>
    void OnData()
    {
        time--;
        if (type == 2)
        {
            m_Ctrl.txtYXS.text = string.Format("<color=#fff000>{0}</color>", TimeUtil.getLeftTime(time,true));
        }
        else
        {
            // Status 2 rows of type 1 get no countdown text.
            switch (marketInfo.status)
            {
                case 0:
                    m_Ctrl.txtYXS.text = string.Format("<color=#ffffff>{0}\n{1}</color>", LanguageUtil.GetLanguageMsgByID(40000000027, ""), TimeUtil.getLeftTime(time, true));
                    break;
                case 1:
                    m_Ctrl.txtYXS.text = string.Format("<color=#fff000>{0}\n{1}</color>", LanguageUtil.GetLanguageMsgByID(40000000025, ""), TimeUtil.getLeftTime(time, true));
                    break;
                default:
                    break;
            }
        }
        if (time <= 0)
        {
            if (scheduler != null)
            {
                scheduler.StopScheduler();
            }
            // Type 1 expiry hides all four controls, then re-shows one by status: btnSC for status
            // 0, btnBZJ for status 1 or 2.
            if (type == 1)
            {
                m_Ctrl.txtJXZ.SetActiveEx(false);
                m_Ctrl.btnBZJ.SetActiveEx(false);
                m_Ctrl.btnCX.SetActiveEx(false);
                m_Ctrl.btnSC.SetActiveEx(false);
                switch (marketInfo.status)
                {
                    case 0:
                        m_Ctrl.txtYXS.text = string.Format("<color=#ff5757>{0}</color>", LanguageUtil.GetLanguageMsgByID(40000000024));
                        m_Ctrl.btnBZJ.SetActiveEx(false);
                        m_Ctrl.btnSC.SetActiveEx(true);
                        break;
                    case 1:
                        m_Ctrl.txtYXS.text = string.Format("<color=#ff5757>{0}</color>", LanguageUtil.GetLanguageMsgByID(40000000026));
                        m_Ctrl.btnBZJ.SetActiveEx(true);
                        break;
                    case 2:
                        m_Ctrl.txtYXS.text = string.Format("<color=#ff5757>{0}</color>", LanguageUtil.GetLanguageMsgByID(40000000026));
                        m_Ctrl.btnBZJ.SetActiveEx(true);
                        break;
                }
            }
            else
            {
                m_Ctrl.txtYXS.text = string.Format("<color=#ff5757>{0}</color>", LanguageUtil.GetLanguageMsgByID(40000000024));
                m_Ctrl.btnTJ.SetActiveEx(false);
                m_Ctrl.btnFQ.SetActiveEx(false);
                m_Ctrl.btnSC.SetActiveEx(false);
            }
        }
    }

    /// <summary>
    /// Shows a role task row: stops any countdown left from an earlier row, stores taskId and type
    /// (btnFQiRW acts only when it is 3), hides the market controls and shows imgRw with the group
    /// name. The group key is taskId / 100000 in integer division, e.g. 1234500007 gives 12345.
    /// </summary>
    public void Updata(SprotoType.roleTaskMarketInfo taskInfo,int _type)
    {
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
        taskId = taskInfo.taskId;
        type = _type;
        m_Ctrl.btnTJ.gameObject.SetActiveEx(false);
        m_Ctrl.btnFQ.gameObject.SetActiveEx(false);
        m_Ctrl.btnBZJ.gameObject.SetActiveEx(false);
        m_Ctrl.btnCX.gameObject.SetActiveEx(false);
        m_Ctrl.objPet.SetActive(false);
        m_Ctrl.imgRw.gameObject.SetActiveEx(true);
        m_Ctrl.btnFQiRW.gameObject.SetActiveEx(true);
        m_Ctrl.reuseLayout.SetActiveEx(false);
        m_Ctrl.objPet.SetActive(false);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskGroupName(taskInfo.taskId / 100000); 
        m_Ctrl.txtBC.text = StringUtil.CurrecyToString((ECurrecyType)(int)taskInfo.rewardCurrency, taskInfo.taxReward, 24);
        m_Ctrl.txtBZJ.text = "";
        m_Ctrl.txtYXS.text = "";
    }

 



    /// <summary>
    /// Stopping the scheduler here keeps OnData from touching the widgets of a destroyed cell.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (scheduler != null)
        {
            scheduler.StopScheduler();
        }
    }
}
