/*
 * Builds one clickable NPC dialogue option and carries out its action when clicked. The
 * constructor clones the template button, labels it from the script named by
 * menuButtonInfo.scriptId and hooks OnClick. OnClick looks that script up and shows its message
 * through UINPCDialogScreen. It then either runs TaskFuncHandler and closes the dialog, or asks
 * the screen to rebuild its buttons from ShowTalkMsg. TaskFuncHandler switches on the script's
 * func string to open a screen, send an NPC interact request, or start a pet picker whose
 * callbacks send the request later. UINPCDialogScreenParam is a screen parameter holding one
 * RoleAttr.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Data;
using System.Linq;

/// <summary>
/// Screen parameter whose only state is the npc RoleAttr set by its constructor.
/// </summary>
public class UINPCDialogScreenParam : ScreenParameter
{
    public RoleAttr npc;

    public UINPCDialogScreenParam(RoleAttr _npc)
    {
        npc = _npc;
    }
}

/// <summary>
/// Wraps one dialogue option: a clone of the button template, its label and the menu data it acts
/// on.
/// </summary>
public class DialogButton
{
    /// <summary>
    /// The cloned button. OnClick disables it before closing the dialog, and DestroyScreen destroys
    /// its GameObject.
    /// </summary>
    public Button btn;
    /// <summary>
    /// First TextMeshProUGUI found under the clone by GetComponentInChildren; InitScreen writes the
    /// script name into it.
    /// </summary>
    public TextMeshProUGUI txt;
    /// <summary>
    /// Drives every action: scriptId picks the label and the click path, serverScirptId is the id
    /// sent to the server, and npcId and taskId address the request.
    /// </summary>
    public NpcMenuButtonInfo menuButtonInfo;
    /// <summary>
    /// Owning screen, used to replace the dialog text and to swap in a new button set.
    /// </summary>
    private UINPCDialogScreen dialogScreen;

    public DialogButton(UINPCDialogScreen _dialogScreen, Button prefab, NpcMenuButtonInfo _menuButtonInfo)
    {
        dialogScreen = _dialogScreen;
        // The clone shares the template's parent so it lands in the same layout.
        btn = GameObject.Instantiate(prefab, prefab.transform.parent);
        btn.SetActiveEx(true);
        txt = btn.GetComponentInChildren<TextMeshProUGUI>();
        // This must be assigned before InitScreen, which reads menuButtonInfo.scriptId to build
        // the label.
        menuButtonInfo = _menuButtonInfo;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        btn.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// Looks up the clicked script and shows its message, then branches on scriptType.typeName.
    /// enum2 scripts go through task dialogue handling; any other type runs its own func and closes
    /// the dialog.
    /// </summary>
    public void OnClick()
    {
        Debug.Log("进来了");
        // A script must exist for scriptId, because its ID is read on the next line without a
        // check.
        NpcScriptDefine scriptDefine = Common.m_Configs.GetNpcScriptByID(menuButtonInfo.scriptId);
        // The text is updated before branching, so every branch shows this script's message.
        dialogScreen.SetTextContent(DataManager.Instance.GetNpcScriptMsgById(scriptDefine.ID));


        if (scriptDefine.scriptType.typeName == npcScriptTypeName.enum2)
        {
            //在对话时，点击对话按钮表现为任务功能
            NpcScriptDefine serverScriptDefine = Common.m_Configs.GetNpcScriptByID(menuButtonInfo.serverScirptId);

            // An id that equals an NpcConst value belongs to a follow-up button built by
            // ShowTalkMsg. Such a click runs the task action; any other id only swaps in the
            // follow-up buttons.
            if (IsComplateDialog(menuButtonInfo.scriptId))
            {
                // The broadcast goes out before the server script's action runs.
                EventManager.OnTaskFuncHandler.BroadcastMessage(menuButtonInfo);

                // When the server script is missing, only the broadcast, the disable and the close
                // take place.
                if (serverScriptDefine != null)
                {
                    // This runs the server script's func, while the request it builds still
                    // carries this button's ids.
                    TaskFuncHandler(serverScriptDefine);
                }
                // Disabling the Button component stops further clicks before the screen closes.
                btn.enabled = false;
                // The close comes after TaskFuncHandler, so any screen it opens is requested
                // first.
                SingletonMono<GameUIManager>.Instance.CloseUI<UINPCDialogScreen>();
            }
            else
            {
                // Built from the server script's func, so serverScriptDefine must exist on this
                // path. The follow-ups receive this button's taskId, npcId and scriptId.
                List<NpcMenuButtonInfo> newTalkInfo = ShowTalkMsg(serverScriptDefine.script.func, menuButtonInfo.taskId, menuButtonInfo.npcId, menuButtonInfo.scriptId);
                // ShowTalkMsg always appends the leave button, so a count above 1 means the func
                // matched a follow-up action. A lone leave button keeps the current buttons.
                if (newTalkInfo != null && newTalkInfo.Count > 1)
                    dialogScreen.ResetButton(newTalkInfo);
            }
        }
        else
        {
            //在普通npc对话时，点击对话按钮表现为npc配置
            btn.enabled = false;
            // This runs the clicked script's own func, but the request it builds still sends
            // serverScirptId.
            TaskFuncHandler(scriptDefine);
            // The dialog closes whatever TaskFuncHandler did, including when an item condition
            // failed and nothing was sent.
            SingletonMono<GameUIManager>.Instance.CloseUI<UINPCDialogScreen>();
        }
    }

    /// <summary>
    /// A tip is shown for every requirement before any check, even when all are met. Only
    /// needItemId rows and one piece of script.itemId decide the result. It returns false at the
    /// first shortfall.
    /// </summary>
    private bool ExNpcScriptCondition(NpcScriptDefine npcScriptInfo)
    {
        // Must be non-null, since both loops below iterate it.
        List<anwserScript> anwserScripts = npcScriptInfo.anwserinfo;
        // The script's own item is always required as exactly one unit, which matches
        // CheckItemNum(itemId, 1) below.
        if (npcScriptInfo.script.itemId > 0)
        {
            UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30026), Singleton<ItemLogic>.Instance.GetItemName(npcScriptInfo.script.itemId), 1));
        }
        foreach (var anwserScript in anwserScripts)
        {
            if (anwserScript.needItemId > 0 && anwserScript.needItemNum > 0)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(30026), Singleton<ItemLogic>.Instance.GetItemName(anwserScript.needItemId), anwserScript.needItemNum));
            }

            // needAllItem rows reuse needItemNum as their count and use message 31403 instead of
            // 30026.
            if (anwserScript.needAllItem > 0 && anwserScript.needItemNum > 0)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31403), Singleton<ItemLogic>.Instance.GetItemName(anwserScript.needAllItem), anwserScript.needItemNum));
            }
        }

        // Rows are checked in list order. Example: needing 2 of A and then 5 of B with only 1 A
        // owned returns false at A without testing B.
        foreach (var anwserScript in anwserScripts)
        {
            if (anwserScript.needItemId > 0 && anwserScript.needItemNum > 0)
            {
                if (!Singleton<ItemLogic>.Instance.CheckItemNum(anwserScript.needItemId, anwserScript.needItemNum))
                {
                    return false;
                }
            }
        }

        // The script item is tested last, only after every answer row has passed.
        if (npcScriptInfo.script.itemId > 0)
        {
            if (!Singleton<ItemLogic>.Instance.CheckItemNum(npcScriptInfo.script.itemId, 1))
            {
                return false;
            }
        }
        return true;
    }

    private void TaskFuncHandler(NpcScriptDefine npcScriptDefine)
    {
        // func selects the action. The string switch below matches it exactly and
        // case-sensitively.
        string func = npcScriptDefine.script.func;
        // Built once before the switch and shared by every case that calls SendNpcInteract.
        NpcInteractArgInfo npcInteractArgInfo = new NpcInteractArgInfo();
        // The server is sent serverScirptId, not the id of the script passed in.
        npcInteractArgInfo.scriptId = menuButtonInfo.serverScirptId;
        npcInteractArgInfo.taskId = menuButtonInfo.taskId;
        npcInteractArgInfo.isPetNpc = menuButtonInfo.isPetNpc;
        npcInteractArgInfo.npcExtraId = menuButtonInfo.npcExtraId;
        npcInteractArgInfo.npcExtraType = menuButtonInfo.npcExtraType;

        // A null or empty func does nothing.
        if (!string.IsNullOrEmpty(func))
        {
            switch (func)
            {
                // These funcs do nothing on the client.
                case "petFusion":
                case "newItemMake":
                case "killPet":
                    {
                        break;
                    }
                case "itemShopSell":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINpcCommonStoreScreen>(new UINpcCommonStoreScreenParam(menuButtonInfo.npcId));

                        break;
                    }
                case "openItemDepot":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIBagPanelScreen>(new UIBagPanelScreenParam(EUIBagMode.Repository));
                        break;
                    }
                case "openPetDepot":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Warehouse, -1));
                        break;
                    }
                case "studyPetSkill":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetSkillStoreScreen>(new UIPetSkillStoreScreenParam(menuButtonInfo.npcId));
                        break;
                    }
                case "watchFamilyBattle":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIVideoScreen>(new UIVideoScreenParam(EVideoMode.Live));

                        break;
                    }
                case "manorOwnerInfo":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINpcManorLogScreen>();
                        break;
                    }
                // manorOwnerInfo and manorWarInfo both open the same log screen with no parameter.
                case "manorWarInfo":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINpcManorLogScreen>();
                        break;
                    }
                case "itemPetCompose":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINPCCommonCombinScreen>(new UINPCCommonCombinScreenParam(menuButtonInfo.npcId));
                        break;
                    }
                case "transferRole":
                    {
                        // The request is sent only after the item requirements pass.
                        if (!ExNpcScriptCondition(npcScriptDefine))
                        {
                            break;
                        }
                        ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        break;
                    }
                case "fightBattle":
                    {
                        if (!ExNpcScriptCondition(npcScriptDefine))
                        {
                            break;
                        }
                        ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        break;
                    }
                case "NpcAnwser":
                    {
                        // npcDefine must exist and topicArg must hold at least one entry; with
                        // none, index becomes -1.
                        NpcDefine npcDefine = Common.m_Configs.GetNpcByID(menuButtonInfo.npcId);
                        // Next(1, n + 1) - 1 yields 0..n-1. Example: 3 topics give index 0, 1 or
                        // 2.
                        var index = new System.Random().Next(1, npcDefine.topicArg.Count + 1) - 1;
                        // The chosen topic is cast to int and passed along with npcId and the
                        // shared npcInteractArgInfo.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINPCAnswerScreen>(new UINPCAnswerScreenParameter((int)npcDefine.topicArg[index], menuButtonInfo.npcId, npcInteractArgInfo));
                        break;
                    }
                case "petRecycle":
                    {
                        // OnSelectPet runs once a pet is picked and builds its own request, so
                        // npcInteractArgInfo is not used by this case.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam(OnSelectPet, 0, 0, ShowPetType.bag, StatusType.operability, 20000000008L));
                        break;
                    }
                case "moBaiFunction":
                    {
                        // Only npcExtraId is sent. The other fields of npcInteractArgInfo play no
                        // part here.
                        ClientSendProtocolMsg.SendMobaiRechargeNpc(npcInteractArgInfo.npcExtraId);
                        break;
                    }
                case "taskFinish":
                    {
                        // A task must exist for taskId, because task.type is read without a check.
                        var task = Common.m_Configs.GetTaskByID(menuButtonInfo.taskId);

                        // Task types other than these three do nothing here.
                        if (task.type == (int)(TaskType.Daily) || task.type == (int)(TaskType.Guide))
                        {
                            ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        }
                        else if (task.type == (int)TaskType.PutInPet)
                        {
                            SingletonMono<GameUIManager>.Instance.OpenUI<UIPutInPetScreen>(new UIPutInPetScreenParameter(PutInType.Radio, menuButtonInfo.npcId, npcInteractArgInfo));
                        }
                        else if (task.type == (int)TaskType.NewRandAnwser)
                        {
                            // This is the same zero-based pick as in the NpcAnwser case, taken
                            // over taskTopic instead.
                            var index = new System.Random().Next(1, task.taskTopic.Count + 1) - 1;
                            SingletonMono<GameUIManager>.Instance.OpenUI<UINPCAnswerScreen>(new UINPCAnswerScreenParameter((int)task.taskTopic[index], menuButtonInfo.npcId, npcInteractArgInfo));
                        }

                        break;
                    }

                case "watchVideos":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UINpcVideoScreen>(new UINpcVideoScreenParameter(menuButtonInfo.npcId));
                        break;
                    }
                case "killItem":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIItemCombinScreen>(new UIItemCombinScreenParameter(EUIItemCombinType.Equip));
                        break;
                    }
                case "transmigraPet":
                    {
                        // The script's trans and needPetLevel go to the picker.
                        // OnSelectTransmigraPet then asks for confirmation and sends the request.
                        SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(new UISelectPetMsgBoxScreenParam(OnSelectTransmigraPet, npcScriptDefine.script.trans, npcScriptDefine.script.needPetLevel, ShowPetType.bag, StatusType.operability, 20000000008L));
                        break;
                    }
                // taskBattle and taskAccept send the request with no item check, unlike
                // fightBattle and transferRole.
                case "taskBattle":
                    {
                        ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        break;
                    }
                case "taskAccept":
                    {
                        ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        break;
                    }
                case "swapSpiritStone":
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UISwapSpiritStoneScreen>();
                        break;
                    }
                // Any func not listed above, enterDungeo included, sends the plain interact
                // request.
                default:
                    {
                        ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, npcInteractArgInfo);
                        // This script id also shows a tip after the request.
                        if (npcInteractArgInfo.scriptId == 300002)
                        {
                            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(10000338));
                        }

                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Picker callback for transmigration. It picks the prompt by serverScirptId (100021 gets
    /// message 70504, any other id gets 70505) and opens a confirm box whose OK sends petIndex.
    /// </summary>
    private void OnSelectTransmigraPet(long petId, long petIndex, bool isDepot)
    {
        string msg = "";
        if (menuButtonInfo.serverScirptId == 100021)
        {
            msg = LanguageUtil.GetLanguageMsgByID(70504);
        }
        else
        {
            msg = LanguageUtil.GetLanguageMsgByID(70505);
        }
        // OK sends the chosen petIndex. The other button opens the Lua store screen instead.
        SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, delegate (EResult result)
        {
            if (result == EResult.OK)
            {
                // A fresh arg info, so isPetNpc and the npcExtra fields are left unset.
                NpcInteractArgInfo info = new NpcInteractArgInfo();
                info.scriptId = menuButtonInfo.serverScirptId;
                info.taskId = menuButtonInfo.taskId;
                info.petIndex = petIndex;
                ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, info);

            }
            else
            {
                SingletonMono<GameUIManager>.Instance.OpenLuaUI("UIStore");
            }
        }, EButtonType.B1, EButtonType.B4, LanguageUtil.GetLanguageMsgByID(33862), LanguageUtil.GetLanguageMsgByID(71138))); ;
    }

    /// <summary>
    /// Picks the highest petPoint or petLevel threshold the pet reaches, then lists the rewards of
    /// every row whose petLevel or petPoint equals it. Example: petPoint rows 100 and 200 with pet
    /// score 150 leave [100], so only the 100 row is shown.
    /// </summary>
    private string GetPetRecycleText(PetInfo petInfo, NpcScriptDefine npcScriptInfo)
    {
        List<anwserScript> anwserScripts = npcScriptInfo.anwserinfo;

        string recycleMsg = null;

        // The arrays are sized to the row count so each row's text stays at its own index, and the
        // output follows row order.
        string[] itemMsg = new string[anwserScripts.Count];
        string[] currencyMsg = new string[anwserScripts.Count];
        // This value is shared across rows and never reset. A matched row with neither itemRandNum
        // nor itemNum reuses the previous row's value, or empty for the first.
        string itemRandNum = "";
        List<int> petScoreOrLevel = new List<int>();
        for (int i = 0; i < anwserScripts.Count; i++)
        {
            // petPoint is tested first in each row. A met petPoint adds only that value; an unmet
            // one lets the row's petLevel be tried.
            if (anwserScripts[i].petPoint > 0 && petInfo.score >= anwserScripts[i].petPoint)
            {
                petScoreOrLevel.Add(anwserScripts[i].petPoint);
            }
            else if (anwserScripts[i].petLevel > 0 && petInfo.level >= anwserScripts[i].petLevel)
            {
                petScoreOrLevel.Add(anwserScripts[i].petLevel);
            }
        }

        // An empty string tells OnSelectPet that no row applies, and it then shows the rejection
        // message instead.
        if (petScoreOrLevel.Count <= 0)
        {
            return "";
        }
        if (petScoreOrLevel.Count > 1)
        {
            // Descending order puts the largest reached threshold at index 0.
            petScoreOrLevel.Sort((x, y) => { return y.CompareTo(x); });
        }
        for (int i = 0; i < anwserScripts.Count; i++)
        {
            anwserScript anwserScript = anwserScripts[i];
            // Points and levels share one threshold list, so a petLevel equal to the chosen point
            // also matches. Example: best 100 selects rows with petPoint 100 or petLevel 100.
            if (anwserScript.petLevel == petScoreOrLevel[0] || anwserScript.petPoint == petScoreOrLevel[0])
            {
                if (anwserScript.itemId > 0)
                {
                    if (!string.IsNullOrEmpty(anwserScript.itemRandNum))
                    {
                        itemRandNum = anwserScript.itemRandNum;
                    }
                    else if (anwserScript.itemNum > 0)
                    {
                        itemRandNum = anwserScript.itemNum.ToString();
                    }
                    // Example: item name Stone with itemNum 3 gives "[StoneX3]" followed by a line
                    // break.
                    itemMsg[i] = string.Format("[{0}X{1}]\n", Singleton<ItemLogic>.Instance.GetItemName(anwserScript.itemId), itemRandNum);
                }
                // Each matched row adds at most one currency text: stone, gold, denar and
                // lockdenar use language ids 30112 to 30115, and any other type adds none.
                if (anwserScript.currencyType == anwsercurrencyEnum.stone && anwserScript.currencyValue > 0)
                {
                    currencyMsg[i] = string.Format(LanguageUtil.GetLanguageMsgByID(30112), anwserScript.currencyValue);
                }
                else if (anwserScript.currencyType == anwsercurrencyEnum.gold && anwserScript.currencyValue > 0)
                {
                    currencyMsg[i] = string.Format(LanguageUtil.GetLanguageMsgByID(30113), anwserScript.currencyValue);
                }
                else if (anwserScript.currencyType == anwsercurrencyEnum.denar && anwserScript.currencyValue > 0)
                {
                    currencyMsg[i] = string.Format(LanguageUtil.GetLanguageMsgByID(30114), anwserScript.currencyValue);
                }
                else if (anwserScript.currencyType == anwsercurrencyEnum.lockdenar && anwserScript.currencyValue > 0)
                {
                    currencyMsg[i] = string.Format(LanguageUtil.GetLanguageMsgByID(30115), anwserScript.currencyValue);
                }
            }
        }

        // Unmatched rows leave null slots, which string.Join writes as nothing.
        recycleMsg = string.Join("", itemMsg) + string.Join("", currencyMsg);
        // Formats entry 30111 with the pet name as argument 0 and the joined reward text as
        // argument 1.
        return string.Format(LanguageUtil.GetLanguageMsgByID(30111), Singleton<PetLogic>.Instance.GetPetName(petInfo.petIndex), recycleMsg);

    }

    /// <summary>
    /// Picker callback for pet recycling. It reads the pet from the role's petInfos, builds the
    /// reward text, and then either confirms a recycle request or shows message 70554.
    /// </summary>
    private void OnSelectPet(long petId, long petIndex, bool isDepot)
    {

        NpcScriptDefine npcScriptInfo = Common.m_Configs.GetNpcScriptByID(menuButtonInfo.serverScirptId);
        // petIndex must be a key of petInfos.
        string msg = GetPetRecycleText(Singleton<Role>.Instance.petInfos[petIndex], npcScriptInfo);
        if (!string.IsNullOrEmpty(msg))
        {
            // The callback does not read result; any answer from the box sends a request carrying
            // only scriptId and petIndex.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, delegate (EResult result)
            {
                NpcInteractArgInfo info = new NpcInteractArgInfo();
                info.scriptId = menuButtonInfo.serverScirptId;
                info.petIndex = petIndex;

                ClientSendProtocolMsg.SendNpcInteract(menuButtonInfo.npcId, info);
            }));
        }
        else
        {
            msg = LanguageUtil.GetLanguageMsgByID(70554);
            // The callback does nothing, so this box only informs the player.
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(msg, delegate (EResult result)
            {
                return;
            }));
        }
    }

    /// <summary>
    /// Labels the clone with the script's name; a script must exist for scriptId.
    /// </summary>
    private void InitScreen()
    {
        NpcScriptDefine scriptDefine = Common.m_Configs.GetNpcScriptByID(menuButtonInfo.scriptId);
        txt.text = DataManager.Instance.GetNpcScriptNameById(scriptDefine.ID);
        // Naming the clone after the script id makes each option findable in the hierarchy.
        btn.name = menuButtonInfo.scriptId.ToString();
    }

    /// <summary>
    /// Unity destroys the GameObject at the end of the frame, but this DialogButton and its btn
    /// reference stay in place.
    /// </summary>
    public void DestroyScreen()
    {
        GameObject.Destroy(btn.gameObject);
    }

    /// <summary>
    /// True when npcScriptId equals any NpcConst value.
    /// </summary>
    public bool IsComplateDialog(long npcScriptId)
    {
        // The long id is cast to int before comparison, so only its low 32 bits take part. The
        // NpcConst values are enumerated again on each call.
        return EnumTools.GetEnumValues<NpcConst>().Contains((int)npcScriptId);
    }

    /// <summary>
    /// Builds at most one action button for taskFunc plus the leave button, which is always last.
    /// taskId is passed only for task funcs and is 0 for the rest.
    /// </summary>
    public List<NpcMenuButtonInfo> ShowTalkMsg(string taskFunc, long taskId, long npcId, long npcScriptId)
    {
        List<NpcMenuButtonInfo> info = new List<NpcMenuButtonInfo>();
        // taskFunc must be non-null, since Equals is called on it. The comparisons are exact and
        // case-sensitive.
        if (taskFunc.Equals("taskAccept"))
        {
            // Example: taskAccept with taskId 5 yields [accpet button for task 5, leave button].
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.accpet, taskId, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("taskFinish"))
        {
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.finish, taskId, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("taskBattle"))
        {
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.battle, taskId, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("fightBattle"))
        {
            // fightBattle uses the same battle id as taskBattle but passes taskId 0.
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.battle, 0, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("transferRole"))
        {
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.transfer, 0, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("transmigraPet"))
        {
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.Transmigration, 0, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("enterDungeo"))
        {
            // enterDungeo and NpcAnwser reuse the transfer id, just as transferRole does.
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.transfer, 0, npcScriptId, false, 0, 0));
        }
        else if (taskFunc.Equals("NpcAnwser"))
        {
            info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.transfer, 0, npcScriptId, false, 0, 0));
        }
        // Added in every case. @out is an NpcConst value, so clicking this button takes the
        // broadcast-and-close path in OnClick.
        info.Add(new NpcMenuButtonInfo(npcId, (long)NpcConst.@out, 0, 0, false, 0, 0));
        return info;
    }
}
