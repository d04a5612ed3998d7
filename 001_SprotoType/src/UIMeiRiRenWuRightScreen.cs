/*
 * Shows a reward taken from activity config and mirrors the server's task list into a progress
 * text and a set of buttons for one selected entry. OnInit sets the default button state,
 * subscribes to the GetTaskInfo response and the OnXuanShang event, then fills the reward slot.
 * Each response replaces wtLists, recounts finished entries and reapplies the current page, while
 * OnXuanShang changes the page. btnTJ uploads the selected entry's uniqueIndex, going through a
 * pet picker first when the entry needs a pet. OnDestroy drops both subscriptions.
 */
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIMeiRiRenWuRightScreen : SubScreenBase
{
    /// <summary>
    /// Config for activity ID 3, read once when the screen object is built; InitScreen reads its
    /// reward entries 1 and 2.
    /// </summary>
    private Data.ActivityDefine active = Common.m_Configs.GetActivityByID(3);

    private UIMeiRiRenWuRightCtrl m_Ctrl;

    /// <summary>
    /// Task entries from the latest GetTaskInfo response, replaced wholesale by each one; becomes
    /// null if a response carries no list.
    /// </summary>
    private Dictionary<long, SprotoType.newWtTaskInfo> wtLists = new Dictionary<long, SprotoType.newWtTaskInfo>();
    /// <summary>
    /// Position of the shown entry in wtLists' enumeration order, not a dictionary key; each
    /// ElementAt(page) walks the dictionary to reach it.
    /// </summary>
    private int page;

    public UIMeiRiRenWuRightScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIMeiRiRenWuRightCtrl;

        // Default state before any task data arrives: btnTJ and btnXuanShang shown, txtXuanshang
        // and btnChakanXS hidden.
        m_Ctrl.btnTJ.gameObject.SetActiveEx(true);
        m_Ctrl.btnXuanShang.gameObject.SetActiveEx(true);
        m_Ctrl.txtXuanshang.gameObject.SetActiveEx(false);
        m_Ctrl.btnChakanXS.gameObject.SetActiveEx(false);

        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);

        EventManager.OnXuanShang.AddEventListener(OnXuanShang);

        m_Ctrl.btnTJ.onClick.AddListener(() =>
        {
            // Only the first needList entry is checked: a pet-type need goes through the pet
            // picker, and any other type uploads at once with pet index 0.
            if (wtLists.ElementAt(page).Value.needList[0].type == (long)EWtaskMarketDonateType.EWTMDonate_Pet)
            {
                List<long> idList = new List<long>();
                idList.Add(wtLists.ElementAt(page).Value.needList[0].id);
                // The picker is limited to the one required pet id; its callback gets the chosen
                // id, an index into the role's petInfos and a depot value not used here.
                SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam(
                    (_petId, _petIndex, _depot) =>
                {
                    // A non-positive id, or an id other than the required one, ends the flow with
                    // no message.
                    if (_petId > 0)
                    {
                        if (wtLists.ElementAt(page).Value.needList[0].id == _petId)
                        {
                            SprotoType.PetInfo petInfo = Singleton<Role>.Instance.petInfos[_petIndex];
                            if (petInfo != null)
                            {
                                // Trans and level must both match: a need of level 30 accepts a
                                // level 30 or 35 pet but rejects level 25 with tip 71102, as a
                                // trans mismatch or a null slot does.
                                if (petInfo.trans == wtLists.ElementAt(page).Value.needList[0].trans)
                                {
                                    if (petInfo.level >= wtLists.ElementAt(page).Value.needList[0].level)
                                    {
                                        ClientSendProtocolMsg.SendUploadWTask(wtLists.ElementAt(page).Value.uniqueIndex, petInfo.petIndex);
                                    }
                                    else
                                    {
                                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102), true);
                                    }
                                }
                                else
                                {
                                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102), true);
                                }
                            }
                            else
                            {
                                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71102), true);
                            }
                        }
                    }
                }, idList, 20000000008, 0), true);
            }
            else
            {
                ClientSendProtocolMsg.SendUploadWTask(wtLists.ElementAt(page).Value.uniqueIndex, 0);
            }
        });
        m_Ctrl.btnXuanShang.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIFaBuXuanShangScreen>(new UIFaBuXuanShangScreenParameter(wtLists), true);
        });

        m_Ctrl.btnChakanXS.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIXuanShangScreen>(new UIXuanShangScreenParameter(1), true);
        });
    }

    private void InitScreen()
    {
        var uiCommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        uiCommonItemScreen.Init();

        // Reward entry 1 fills the item slot by item id and count; entry 2 is a currency amount
        // formatted into message 80071.
        uiCommonItemScreen.UpdateItemById(active.reward[1].extraItemId, active.reward[1].extraItemNum);
        m_Ctrl.txtJli.text = LanguageUtil.GetLanguageMsgByID(80071, StringUtil.CurrecyToString((ECurrecyType)active.reward[2].currencyType, active.reward[2].currencyValue));
    }

    private void OnGetTaskInfo(SprotoType.NewRoleWTask_GetTaskInfo.response response)
    {
        // Counts finished entries for the progress text: 3 entries with one isDone give "1/3", and
        // a null list shows "0/0".
        var gTask = 0;
        wtLists = response.wtList;
        if (wtLists != null)
        {
            foreach (var wt in wtLists)
            {
                if (wt.Value.isDone)
                {
                    gTask++;
                }
            }
        }

        m_Ctrl.txtJDu.text = gTask + "/" + (wtLists != null ? wtLists.Count : 0);

        // Reapplies the stored page so the buttons match the new data without changing which entry
        // is shown.
        OnXuanShang(page);
    }

    private void OnXuanShang(int _page)
    {
        // The page is stored even when out of range; the buttons then keep their last state until
        // a long enough list arrives.
        page = _page;

        if (wtLists != null && wtLists.Count > page)
        {
            // btnTJ and btnXuanShang need an entry neither done nor isMarketing; imgWC follows
            // isDone; txtXuanshang and btnChakanXS need isMarketing without isDone. E.g.
            // isMarketing true and isDone false shows only those last two.
            m_Ctrl.btnTJ.gameObject.SetActiveEx(!wtLists.ElementAt(page).Value.isDone && !wtLists.ElementAt(page).Value.isMarketing);
            m_Ctrl.btnXuanShang.gameObject.SetActiveEx(!wtLists.ElementAt(page).Value.isDone && !wtLists.ElementAt(page).Value.isMarketing);
            m_Ctrl.imgWC.gameObject.SetActiveEx(wtLists.ElementAt(page).Value.isDone);
            m_Ctrl.txtXuanshang.gameObject.SetActiveEx(wtLists.ElementAt(page).Value.isMarketing && !wtLists.ElementAt(page).Value.isDone);
            m_Ctrl.btnChakanXS.gameObject.SetActiveEx(wtLists.ElementAt(page).Value.isMarketing && !wtLists.ElementAt(page).Value.isDone);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // Both handlers use m_Ctrl, so they are removed here to keep later responses or events
        // from reaching a destroyed screen.
        EventManager.UnRegSprotoEvent<SprotoType.NewRoleWTask_GetTaskInfo.response>(OnGetTaskInfo);

        EventManager.OnXuanShang.RemoveListener(OnXuanShang);
    }
}
