/*
 * Runs the task details window: a tabbed list of task groups on the left and a details panel on
 * the right. Switching tabs rebuilds the id list, either from finished groups or from configured
 * groups not yet finished. The reuse layout then fills each cell through OnUpdateTaskItem and
 * selects the first one. Selecting a cell broadcasts its task id through
 * EventManager.OnSelectTaskDetails; OnSelectTaskDetails clears the other highlights and hands the
 * id to the details sub screen. Skin sprites are loaded when the prefab arrives, and the task
 * details bundle is released on close.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

public class UITaskDetailsScreen : ScreenBase
{
    private UITaskDetailsCtrl m_Ctrl;
    private UITaskDetailsShowScreen taskDetailsShowScreen;
    /// <summary>
    /// Mode whose list is currently shown; SetTaskList compares against it to skip rebuilding the
    /// same tab.
    /// </summary>
    private ETaskDetatilsMode curMode;
    /// <summary>
    /// Group ids backing the cells, read by cell index in OnUpdateTaskItem.
    /// </summary>
    private List<long> taskIds = new List<long>();
    public UITaskDetailsScreen(ScreenParameter parameter) : base(UIConst.UITaskDetails, parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UITaskDetailsCtrl;
        OnHuanPi();
        RegisterScreenClose(m_Ctrl.btnClose);
        // Only a toggle switching on builds a list; the tab being switched off is ignored.
        m_Ctrl.tabDoing.onValueChanged.AddListener((v) => { if (v) { SetTaskList(ETaskDetatilsMode.Doing); } });
        m_Ctrl.tabComplate.onValueChanged.AddListener((v) => { if (v) { SetTaskList(ETaskDetatilsMode.Complate); } });
        // The broadcast handled here comes from UITaskDetailsItemScreen.OnClick.
        RegisterFEvent(EventManager.OnSelectTaskDetails.Register(OnSelectTaskDetails));

    }
    /// <summary>
    /// 换皮
    /// </summary>
    private void OnHuanPi()
    {
        //背景框
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_bg7");
        //弹窗左上角末端
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_3");
        //信息Tab选中
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "btn_63");
        //信息Tab未选中
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "btn_62");
        //任务记录Tab选中
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "btn_63");
        //任务记录Tab未选中
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "btn_62");
        //信息目的源
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        //信息结束源
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        //任务信息传送
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_ditu_chuansong");
        //任务信息顶条
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_renwuxianshi2");
        //提醒红点
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_hongsetishi");
        //主线图标
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_renwu-zhu");
        //任务item 信息目的源灰色
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        //任务item 信息目的源白色
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        //任务item 信息目的源转向
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public_big), "img_lineshitou20");
        //任务item 信息选中
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "btn_6_big");
        //任务可交付 头像框
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_touxiang_dikuang2");
        //任务可交付 物品
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_beibao-wuping");






        // Slots 20 to 23 carry no labels. Slots 17 and 18 are not assigned here and keep whatever
        // sprite the prefab gives them. Every index must match the order of images in huanPi.
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_lock");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_public), "img_touxiang");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName(UIAtlasName.uispr_uitaskdetails), "img_touxiang_dikuang2");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // Cells are created as UITaskDetailsItemScreen, the type that OnSelectTaskDetails and the
        // two callbacks below cast back to.
        m_Ctrl.taskReuseLayout.cellScreenBase = typeof(UITaskDetailsItemScreen);
        m_Ctrl.taskReuseLayout.onUpdateCell += OnUpdateTaskItem;
        m_Ctrl.taskReuseLayout.onSelectCell += OnSelectTaskItem;
        // Starts empty; SetTaskList sets the real count.
        m_Ctrl.taskReuseLayout.cellCount = 0;
        taskDetailsShowScreen = CreateSubScreen<UITaskDetailsShowScreen>(m_Ctrl.taskDetailsShowCtrl);
        // Switches the Doing tab on; its listener from OnLoadSuccessed builds the Doing list when
        // the toggle reports true. m_Ctrl, used throughout this method, is assigned in
        // OnLoadSuccessed.
        m_Ctrl.tabDoing.isOn = true;
    }

    private void OnSelectTaskDetails(long taskId)
    {
        var arr = m_Ctrl.taskReuseLayout.subScreenList;
        foreach (var item in arr)
        {
            UITaskDetailsItemScreen _UITaskDetailsItemScreen = item as UITaskDetailsItemScreen;
            // Cells holding the selected id are left as they are; the clicked cell highlights
            // itself after its broadcast.
            if (_UITaskDetailsItemScreen.taskId != taskId)
            {
                _UITaskDetailsItemScreen.SetSeleted(false);
            }
        }
        // The details panel receives the task id, not the group id.
        taskDetailsShowScreen.UpdateSubScreen(taskId);
    }

    private void SetTaskList(ETaskDetatilsMode taskMode)
    {
        // Re-selecting the current mode returns at once, leaving the list and the selection
        // untouched.
        if (curMode == taskMode)
        {
            return;
        }
        curMode = taskMode;
        taskIds.Clear();
        if (taskMode == ETaskDetatilsMode.Complate)
        {                
            // Finished groups are listed in the order the role data holds them.
            taskIds.AddRange(Singleton<Role>.Instance.roleAttr.finishTasks);
        }
        else
        {
            taskIds.AddRange(GetUnComplateTaskIds());
        }
        m_Ctrl.taskReuseLayout.cellCount = taskIds.Count;
        m_Ctrl.taskReuseLayout.Rebuild(true, false, false, false);
        // Selecting cell 0 runs as a coroutine on the control. Through onSelectCell it calls that
        // cell's OnClick, so the first task's details are shown after each tab switch.
        m_Ctrl.StartCoroutine(m_Ctrl.taskReuseLayout.SelectCell(0,true));
    }

    private List<long> GetUnComplateTaskIds()
    {
        List<long> ids = new List<long>();
        // Two passes put in-progress groups first and all other unfinished groups after them, each
        // in config order, skipping finished and repeated ids. Example: explan ids 3, 5, 7 with 5
        // finished and 7 doing give 7, then 3.
        foreach (var explan in Common.m_Configs.TaskExplan)
        {
            long _taskId = explan.ID;
            if (!Singleton<Role>.Instance.roleAttr.finishTasks.Contains(_taskId)&&!ids.Contains(_taskId) && Singleton<TaskLogic>.Instance.CheckTaskDoing(_taskId))
            {
                ids.Add(_taskId);
            }
        }
        foreach (var explan in Common.m_Configs.TaskExplan)
        {
            long _taskId = explan.ID;
            if (!Singleton<Role>.Instance.roleAttr.finishTasks.Contains(_taskId) && !ids.Contains(_taskId) && !Singleton<TaskLogic>.Instance.CheckTaskDoing(_taskId))
            {
                ids.Add(_taskId);
            }
        }
        return ids;
    }

    /// <summary>
    /// Called when the layout selects a cell; it reuses the cell's click path, so a layout
    /// selection and a tap both broadcast and highlight the same way.
    /// </summary>
    private void OnSelectTaskItem(SubScreenBase subScreenBase)
    {
        (subScreenBase as UITaskDetailsItemScreen).OnClick();
    }

    private void OnUpdateTaskItem(SubScreenBase subScreenBase, int index)
    {
        long taskGroupId = taskIds[index];
        // The cell's task id is derived from its group: group 12 gives 12 * 100000 + 1 = 1200001.
        long taskId = taskGroupId * 100000 + 1;
        (subScreenBase as UITaskDetailsItemScreen).UpdateItem(taskId, taskGroupId);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the task details sprite bundle once the window is closed.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName(UIAtlasName.uispr_uitaskdetails));
    }
}
