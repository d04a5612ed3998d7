/*
 * Builds one task entry in the task list and handles taps on it. UpdateItem stores the task record
 * and its config definition. Each Update step then fills one section of the entry from DataManager
 * and config data: title and type icon, conditions, NPC, materials, stone cost, required pets,
 * wait state and kill targets. Pet and kill-target rows are cloned from template controllers,
 * while materials go through a reusable layout. A click reports the selection to the owning
 * TaskPanelTaskScreen, then requests a transfer, shows a prompt, or checks pet conditions before
 * navigating.
 */
using Data;
using DG.Tweening;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

///
/// TaskPanelItemScreen
///
public partial class TaskPanelItemScreen : SubScreenBase
{
    private TaskPanelItemCtrl m_Ctrl;
    private TaskInfo taskInfo;
    private TaskDefine taskDef;

    /// <summary>
    /// Kept so that OnUpdateItem can map a layout cell index to its material entry.
    /// </summary>
    private List<TaskItemSet> taskItemSets;
    private List<TaskPetSet> taskPetSets;
    private List<TaskKillPet> taskKillPets;
    /// <summary>
    /// Owning list screen, which is told of the selection on click. It is set in UpdateItem, so
    /// UpdateItem has to run before any click.
    /// </summary>
    private TaskPanelTaskScreen taskScreen;

    public TaskPanelItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// Main-line and side-line tasks use sprite index 0, and any other group uses index 1. These
    /// are the two slots OnInit fills.
    /// </summary>
    private void UpdateBase()
    {
        m_Ctrl.txtTitle.text = SingletonTemplate<DataManager>.Instance.GetTaskName(taskDef.ID);
        long taskGroupType = Singleton<TaskLogic>.Instance.GetTaskGroupType(taskDef.ID);
        if (taskGroupType == (int)TaskGroupType.MAIN_LINE || taskGroupType == (int)TaskGroupType.SIDE_LINE)
        {
            taskGroupType = 0;
        }
        else
        {
            taskGroupType = 1;
        }
        m_Ctrl.imgType.sprite = m_Ctrl.sprs[(int)taskGroupType];
        m_Ctrl.txtDetail.text = SingletonTemplate<DataManager>.Instance.GetTaskDes(taskDef.ID);
    }
    /// <summary>
    /// Adds one cloned row per pet requirement under petGo, and hides petGo when the list is empty.
    /// </summary>
    private void UpdatePet()
    {
        taskPetSets = SingletonTemplate<DataManager>.Instance.GetTaskPetList(taskInfo.taskId);
        m_Ctrl.petGo.SetActive(taskPetSets.Count > 0);
        foreach (var item in taskPetSets)
        {
            // Clones the template row under the section root and activates the clone.
            TaskPanelItemPetItemCtrl ctrl = GameObject.Instantiate(m_Ctrl.taskPanelCtrl, m_Ctrl.petGo.transform);
            ctrl.SetActiveEx(true);
            TaskPanelItemPetItemScreen taskPanelItemPetItemScreen = new TaskPanelItemPetItemScreen(ctrl, null);
            taskPanelItemPetItemScreen.Init();
            taskPanelItemPetItemScreen.Updata(item);
        }
    }
    /// <summary>
    /// Same pattern as UpdatePet for kill targets. The task id is passed so that each row can find
    /// its own progress in the role's task records.
    /// </summary>
    private void UpdateKillPet()
    {
        taskKillPets = SingletonTemplate<DataManager>.Instance.GetTaskKillPet(taskInfo.taskId);
        m_Ctrl.killpet.SetActive(taskKillPets.Count > 0);
        foreach (var item in taskKillPets)
        {
            TaskPanelItemKillPetItemCtrl ctrl = GameObject.Instantiate(m_Ctrl.killPetItemCtrl, m_Ctrl.killpet.transform);
            ctrl.SetActiveEx(true);
            TaskPanelItemKillPetItemScreen taskPanelItemKillPetSceen = new TaskPanelItemKillPetItemScreen(ctrl, null);
            taskPanelItemKillPetSceen.Init();
            taskPanelItemKillPetSceen.Updata(item, taskInfo.taskId);
        }
    }
    /// <summary>
    /// Materials go through the reusable layout. It is given the cell screen type and the cell
    /// count and then rebuilt, with OnUpdateItem registered as the per-cell callback.
    /// </summary>
    private void UpdateItem()
    {
        taskItemSets = SingletonTemplate<DataManager>.Instance.GetTaskItemList(taskInfo.taskId);
        m_Ctrl.goMat.SetActive(taskItemSets.Count > 0);
        m_Ctrl.reuseLayoutMat.cellScreenBase = typeof(UITaskPanelItemItemScreen);
        m_Ctrl.reuseLayoutMat.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayoutMat.cellCount = taskItemSets.Count;
        m_Ctrl.reuseLayoutMat.Rebuild();
    }
    private void OnUpdateItem(SubScreenBase subScreenBase, int index)
    {
        (subScreenBase as UITaskPanelItemItemScreen).UpdateScreen(taskItemSets[index]);
    }

    /// <summary>
    /// Only the last condition with a level or transfer requirement is shown, because each match
    /// overwrites text. With no such condition the text stays empty and the section is hidden.
    /// </summary>
    private void UpdateConditions()
    {
        string text = "";
        foreach (var item in taskDef.condition)
        {
            if (item.level > 0 || item.trans > 0)
            {
                text = StringUtil.GetLevel(item.trans, item.level);
            }
        }
        m_Ctrl.txtConditions.text = text;
        m_Ctrl.goConditions.SetActive(!string.IsNullOrEmpty(text));
    }
    /// <summary>
    /// The wait label is visible only for WAIT status, though its message text is assigned in every
    /// case.
    /// </summary>
    private void UpdateTaskState()
    {
        m_Ctrl.txtWait.SetActiveEx(taskInfo.taskStatus == (int)TaskStatus.WAIT);
        m_Ctrl.txtWait.text = LanguageUtil.GetLanguageMsgByID(31670);
    }
    /// <summary>
    /// The NPC section shows only when a config entry exists. The task schedule is passed as an int
    /// for the NPC row's progress.
    /// </summary>
    private void UpdateNpc()
    {
        TaskNpcSet taskNpcSet = SingletonTemplate<DataManager>.Instance.GetTaskNpcList(taskInfo.taskId);
        m_Ctrl.goNpc.SetActive(taskNpcSet != null);
        if (taskNpcSet != null)
        {
            UITaskPanelNpcItemScreen npcItemScreen = new UITaskPanelNpcItemScreen(m_Ctrl.npcItemCtrl, null);
            npcItemScreen.Init();
            npcItemScreen.UpdateScreen(taskNpcSet, (int)taskInfo.taskSchedule);
        }
    }
    /// <summary>
    /// Sums the stone amounts across all conditions. Example: conditions with 100 and 50 stone give
    /// 150 and show the cost row. A total of 0 hides the row but still formats the text.
    /// </summary>
    private void UpdateCost()
    {
        int index = 0;
        foreach (var item in taskDef.condition)
        {
            if (item.stone > 0)
            {
                index += item.stone;
            }
        }
        m_Ctrl.goCost.SetActive(index > 0);
        m_Ctrl.txtCost.text = StringUtil.CurrecyToString(ECurrecyType.Stone, index, 24);
    }
    /// <summary>
    /// taskInfo and taskDef are set first because every Update step reads them. The entry's
    /// GameObject is then renamed to the task id, for example "1001".
    /// </summary>
    public void UpdateItem(TaskInfo _taskInfo, TaskPanelTaskScreen _taskScreen)
    {
        taskScreen = _taskScreen;
        taskInfo = _taskInfo;
        taskDef = Common.m_Configs.GetTaskByID(taskInfo.taskId);
        UpdateBase();
        UpdateConditions();
        UpdateNpc();
        UpdateItem();
        UpdateCost();
        UpdatePet();
        UpdateTaskState();
        UpdateKillPet();
        m_Ctrl.gameObject.name = taskInfo.taskId.ToString();
    }

    /// <summary>
    /// Detaches the click handler and destroys the cloned entry object itself.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        m_Ctrl.btn.onClick.RemoveListener(OnClick);
        GameObject.Destroy(m_Ctrl.gameObject);
    }

    /// <summary>
    /// Fills sprs[0] and sprs[1] from the same atlas bundle. These are the two indices UpdateBase
    /// chooses between.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as TaskPanelItemCtrl;
        m_Ctrl.sprs[0] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhu");
        m_Ctrl.sprs[1] = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uitaskdetails"), "img_renwu-zhixian");

        // Removing before adding leaves a single OnClick registration even if OnInit runs again on
        // the same button.
        m_Ctrl.btn.onClick.RemoveListener(OnClick);
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void TaskNavigate()
    {
        SingletonTemplate<RoleNavigate>.Instance.TaskNavigate(taskInfo.taskId);
    }

    private Coroutine coroutine;
    /// <summary>
    /// The selection is applied first, so the entry is highlighted even when the click is then
    /// refused. A role whose team status is MEMBER only gets a tip and stops here.
    /// </summary>
    private void OnClick()
    {
        taskScreen.SetSelect(this);
        if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
        {
            UITool.ShowRollTipMsgBox(Common.GetLanguageMsgByIDEx(30746));
            return;
        }
        TaskDefine taskDefine = Common.m_Configs.GetTaskByID(taskInfo.taskId);
        // For a waiting task, if the accept conditions pass, the start NPC is stored in waitRid
        // and a transfer is requested. TaskPanelTaskScreen.OnMapDrawOk later uses waitRid and
        // clears it. Otherwise the task's prompt text is shown.
        if (taskInfo.taskStatus == (int)TaskStatus.WAIT)
        {
            if (Singleton<TaskLogic>.Instance.CheckTaskAcceptCondition(taskInfo.taskId))
            {
                Singleton<Role>.Instance.waitRid = taskDefine.startNpc;
                ClientSendProtocolMsg.SendTaskTransfer(taskInfo.taskId);
                return;
            }
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(taskDefine.taskPrompt), null, true));
            return;
        }
        // For a task past waiting, each waited-for item sends a check request with quantity 1, and
        // a waited-for pet sends a flag update with value 2.
        if (taskDefine != null && taskDefine.waitItem.Count > 0)
        {
            foreach (var item in taskDefine.waitItem)
            {
                ClientSendProtocolMsg.SendTaskwaitThingCheck(item.itemId, 1L);
            }
        }
        if (taskDefine != null && taskDefine.waitPet.petId > 0)
        {
            ClientSendProtocolMsg.SendRoleModifyFlag(taskDefine.waitPet.petId, 2);
        }
        // Walks the conditions until a pet or DNA condition decides the outcome. A satisfied one
        // breaks out to navigation, skipping later conditions. An unsatisfied one shows a tip or
        // opens the pet panel and returns. Conditions without pet fields are passed over.
        if (taskDefine != null)
        {
            foreach (var item in taskDefine.condition)
            {
                if (item.petImage > 0 || item.petId > 0)
                {
                    // A zero count is treated as one and written back into the config object, so
                    // later reads of this condition see 1.
                    if (item.petNum == 0)
                    {
                        item.petNum = 1;
                    }
                    int ownedCount = Singleton<PetLogic>.Instance.GetPetCountByImageId(item.petId, item.petImage, item.petLevel, item.petTrans, item.petPoint, 0, 0L);
                    if (ownedCount >= item.petNum)
                    {
                        break;
                    }
                    // Owning the pet at any level (level 1, no transfer or point filter) means
                    // only the level falls short, so the tip with the required transfer and level
                    // is shown. Owning none opens the pet panel on that pet.
                    int anyLevelCount = Singleton<PetLogic>.Instance.GetPetCountByImageId(item.petId, item.petImage, 1, 0, 0, 0, 0L);
                    if (anyLevelCount > 0)
                    {
                        UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31955), item.petTrans, item.petLevel));
                        return;
                    }
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, item.petId));
                    return;
                }
                // HasPet returns 1 when satisfied, which breaks out to navigation. It returns 2
                // when no listed pet is owned at all, which opens the pet panel on the pet at the
                // DNA entry's priority index. It returns 0 after it has already shown the level
                // tip.
                if (item.petDna > 0)
                {
                    MonsterDNADefine monsterDNAByID = Common.m_Configs.GetMonsterDNAByID(item.petDna);
                    if (item.petNum == 0)
                    {
                        item.petNum = 1;
                    }
                    int hasPetResult = HasPet(item, monsterDNAByID);
                    if (hasPetResult == 2)
                    {
                        SingletonMono<GameUIManager>.Instance.OpenUI<UIPetPanelScreen>(new UIPetPanelScreenParam(EUIPetMode.Manual, (int)monsterDNAByID.petID[monsterDNAByID.priority]));
                        return;
                    }
                    if (hasPetResult == 1)
                    {
                        break;
                    }
                    return;
                }
            }
        }

        // Navigation tasks ask for confirmation and navigate from the dialog callback. Other tasks
        // navigate at once.
        if (taskDefine.IsNavigation)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIConfirmMsgBoxScreen>(new UIConfirmMsgBoxScreenParam(LanguageUtil.GetLanguageMsgByID(70730), delegate (EResult result)
            {
                TaskNavigate();
            }, true));
        }
        else
        {
            TaskNavigate();
        }
    }
    /// <summary>
    /// Checks each pet id of the DNA entry in order. The first id owned in enough count at the
    /// required level, transfer and points returns 1. The first id owned at any level without
    /// meeting the requirement shows the tip and returns 0. If the loop finishes, it returns 2.
    /// Example: ids [a, b] with a unowned and b owned at a low level give 0.
    /// </summary>
    private int HasPet(taskCondition taskNeed, MonsterDNADefine petData)
    {
        foreach (long item in petData.petID)
        {
            int ownedCount = Singleton<PetLogic>.Instance.GetPetCountByImageId((int)item, 0, taskNeed.petLevel, taskNeed.petTrans, taskNeed.petPoint, 0, 0L);
            if (ownedCount >= taskNeed.petNum)
            {
                return 1;
            }
            if (Singleton<PetLogic>.Instance.GetPetCountByImageId((int)item, 0, 1, 0, 0, 0, 0L) > 0)
            {
                UITool.ShowRollTipMsgBox(string.Format(LanguageUtil.GetLanguageMsgByID(31955), taskNeed.petTrans, taskNeed.petLevel));
                return 0;
            }
        }
        return 2;
    }
    /// <summary>
    /// Called by the list screen on every entry, so only one highlight is on at a time.
    /// </summary>
    public void SetSelect(bool selected)
    {
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
    /// <summary>
    /// Builds a rich-text summary of the task's requirements in the tag markup used here. The
    /// waited-for pet's image id comes back through petImage, and the image ids of image-based pet
    /// conditions through petImageList.
    /// </summary>
    private string GetTaskRequestContent(out long petImage, out List<long> petImageList, TaskInfo m_TaskInfo)
    {
        StringBuilder stringBuilder = new StringBuilder();
        TaskDefine taskByID = Common.m_Configs.GetTaskByID(m_TaskInfo.taskId);
        petImageList = new List<long>();
        // Without a config entry it returns an empty string and a zero image, with petImageList
        // already allocated and empty.
        if (taskByID == null)
        {
            petImage = 0L;
            return string.Empty;
        }
        stringBuilder.AppendFormat("<so c=black>");
        // The description is left out while the task is waiting. The waiting message is appended
        // at the end instead.
        if (m_TaskInfo.taskStatus != (int)TaskStatus.WAIT)
        {
            stringBuilder.AppendFormat("{0}#r", SingletonTemplate<DataManager>.Instance.GetTaskDes(taskByID.ID));
        }
        long result = 0L;
        foreach (Data.taskCondition item in taskByID.condition)
        {
            if (item.level > 0 || item.trans > 0)
            {
                stringBuilder.AppendFormat("#[milkwhite]{0}#r", string.Format(LanguageUtil.GetLanguageMsgByID(31954), item.trans, item.level));
            }
            // Held counts are capped at the required count, so holding 7 of 5 shows 5/5. A zero
            // requirement becomes 1 and is written back to the config.
            if (item.itemId > 0)
            {
                if (item.itemNum == 0)
                {
                    item.itemNum = 1;
                }
                int itemCount = Singleton<ItemLogic>.Instance.GetItemCount(item.itemId);
                if (itemCount > item.itemNum)
                {
                    itemCount = item.itemNum;
                }
                stringBuilder.AppendFormat("#[milkwhite]{0}#[orange]{1}/{2}#r", Singleton<ItemLogic>.Instance.GetItemName(item.itemId), itemCount, item.itemNum);
            }
            if (item.petId > 0 || item.petImage > 0)
            {
                if (item.petNum == 0)
                {
                    item.petNum = 1;
                }
                int ownedCount = Singleton<PetLogic>.Instance.GetPetCountByImageId(item.petId, item.petImage, item.petLevel, item.petTrans, item.petPoint, 0, 0L);
                if (ownedCount > item.petNum)
                {
                    ownedCount = item.petNum;
                }
                stringBuilder.AppendFormat("#[milkwhite]{0}#[orange]{1}/{2}", Singleton<PetLogic>.Instance.GetPetNameById(item.petId), ownedCount, item.petNum);
                if (item.petLevel > 0)
                {
                    stringBuilder.AppendFormat("(Lv.{0})", item.petLevel);
                }
                stringBuilder.Append("#r");
                // Only conditions keyed by image add to petImageList. Conditions keyed by pet id
                // alone do not.
                if (item.petImage > 0)
                {
                    petImageList.Add(item.petImage);
                }
            }
            // Monster targets show the task schedule as progress instead of a held count.
            if (item.monsterId > 0)
            {
                int progress = (int)m_TaskInfo.taskSchedule;
                stringBuilder.AppendFormat("#[milkwhite]{0}#[orange]{1}/{2}#r", Singleton<PetLogic>.Instance.GetPetNameById(item.monsterId), progress, item.monsterNum);
            }
            if (item.roleLevel > 0)
            {
                stringBuilder.AppendFormat(LanguageUtil.GetLanguageMsgByID(10000376), item.roleLevel);
            }
        }
        if (taskByID.waitItem != null && taskByID.waitItem.Count > 0)
        {
            foreach (waitInfo neededItem in taskByID.waitItem)
            {
                int heldCount = Singleton<ItemLogic>.Instance.GetItemCount(neededItem.itemId);
                if (heldCount > neededItem.itemNum)
                {
                    heldCount = neededItem.itemNum;
                }
                stringBuilder.AppendFormat("#[milkwhite]{0}#[orange]{1}/{2}#r", Singleton<ItemLogic>.Instance.GetItemName(neededItem.itemId), heldCount, neededItem.itemNum);
            }
        }
        // The waited-for pet's count is capped at 1 and shown against a fixed 1.
        if (taskByID.waitPet != null && taskByID.waitPet.petId > 0)
        {
            result = Singleton<PetLogic>.Instance.GetPetImageIdByPetId(taskByID.waitPet.petId);
            int petCount = Singleton<PetLogic>.Instance.GetPetCount(taskByID.waitPet.petId, taskByID.waitPet.petLevel);
            if (petCount > 1)
            {
                petCount = 1;
            }
            stringBuilder.AppendFormat("#[milkwhite]{0}#[orange]{1}/1", Singleton<PetLogic>.Instance.GetPetNameById(taskByID.waitPet.petId), petCount);
            if (taskByID.waitPet.petLevel > 0)
            {
                stringBuilder.AppendFormat("(Lv.{0})", taskByID.waitPet.petLevel);
            }
            stringBuilder.Append("#r");
            petImage = result;
        }
        if (m_TaskInfo.taskStatus == (int)TaskStatus.WAIT)
        {
            stringBuilder.Append(LanguageUtil.GetLanguageMsgByID(31670));
            stringBuilder.Append("#r");
        }
        // result stays 0 unless a waited-for pet was found, so petImage is 0 in that case.
        petImage = result;
        return stringBuilder.ToString();
    }
}
