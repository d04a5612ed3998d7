/*
 * Runs a collapsible side panel with a task tab and a team tab, each a ReuseLayout filled from
 * Role.Instance data. Awake loads the sprites and arrows through huanPi_Melnorio, attaches the
 * handlers, and builds the lists. Only after that does it turn the task toggle on. The lists are
 * held in taskInfos and teamInfos, which are copies refilled in place by the role-filtered message
 * and event handlers, or rebuilt by InitScreen when a map finishes drawing. The panel collapses
 * toward negative X, and OnDestroy removes every route and EventManager registration that OnEvent
 * added.
 */
using System.Collections.Generic;
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class TaskTeamMELNORIOCtrl : MonoBehaviour
{
    /// <summary>
    /// 组件
    /// </summary>
    public Transform trans;

    /// <summary>
    /// Activated before the expand slide and deactivated only once the collapse slide completes.
    /// </summary>
    public Transform trans1;
    public Button    btnShouChu;
    public Button    btnInfo;
    
    public ToggleBase togTask;
    public ToggleBase togTeam;
    
    public ReuseLayout reuseTask;
    
    public Button    btnCreate;
    public Button    btnJoin;
    public ReuseLayout reuseTeam;

    public GameObject TaskObj;
    public GameObject TeamObj;

    /// <summary>
    /// Parents for the arrow instances from OnHuanPi; the one under up has its Y scale inverted.
    /// </summary>
    public Transform up;
    public Transform down;
    /// <summary>
    /// Written at indices 0 through 13 in OnHuanPi, so at least 14 entries are required.
    /// </summary>
    public UIImgHuanPi_melnorio huanPi_Melnorio;
    
    /// <summary>
    /// 数据
    /// </summary>
    private List<TaskInfo> taskInfos;
    
    /// <summary>
    /// Created once and reused through Clear/AddRange; taskInfos, unlike this list, is null until
    /// InitScreen assigns it.
    /// </summary>
    private List<TeamInfo> teamInfos = new List<TeamInfo>();
    
    
    /// <summary>
    /// 是否展开
    /// </summary>
    private bool showHide = false;

    /// <summary>
    /// Holds the current slide so a new click can kill it before the next tween starts on the same
    /// X.
    /// </summary>
    private Sequence sequence;

    /// <summary>
    /// 0 until a toggle handler calls SetMode; afterwards 1 for tasks and 2 for team.
    /// </summary>
    private int mode;

    void Awake()
    {
        OnHuanPi();
        
        // The panel is treated as expanded at start, so the first btnShouChu click runs the
        // collapse branch.
        showHide = true;
        OnEvent();
        
        // Creates taskInfos, which TaskInfoResponse later clears, so it must run before any such
        // response.
        InitScreen();

        // Set only after handlers and lists are ready; before any toggle handler runs, mode is 0
        // and neither object is switched.
        togTask.NewIsOn = true;
    }

    /// <summary>
    /// 换皮处理
    /// </summary>
    private void OnHuanPi()
    {
        // Index order must match the slots in huanPi_Melnorio.images; slots 4 and 5 share a sprite, as
        // do 6 and 7.
        huanPi_Melnorio.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"btn_30");
        huanPi_Melnorio.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"btn_27");
        huanPi_Melnorio.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_btn_both2");
        huanPi_Melnorio.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_bg_black1");
        huanPi_Melnorio.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_btn_task");
        huanPi_Melnorio.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_btn_task");
        huanPi_Melnorio.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_bg_black2");
        huanPi_Melnorio.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"home_bg_black2");
        huanPi_Melnorio.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_6_big");
        huanPi_Melnorio.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"btn_6_big1");
        huanPi_Melnorio.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"img_taskblack");
        huanPi_Melnorio.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"),"img_touxiang");
        huanPi_Melnorio.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"img_caidai-zhili");
        huanPi_Melnorio.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uihome"),"img_red-1");
        
        
        
        // One prefab serves both arrows; the up instance is mirrored vertically by scale (1, -1,
        // 1).
        GameObject upObj = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"),"uispr_jiantou1"),up);
        // Unity's object truth check keeps the position and scale reset off a missing instance.
        if (upObj)
        {
            upObj.transform.localPosition = Vector3.zero;
            upObj.transform.localScale = new Vector3(1, -1, 1);
        }
        
        GameObject dowmObj = GameObject.Instantiate<GameObject>(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"),"uispr_jiantou1"),down);
        if (dowmObj)
        {
            dowmObj.transform.localPosition = Vector3.zero;
            dowmObj.transform.localScale = Vector3.one;
        }
    }
    
    private void OnEvent()
    {
        MessageRoute.Reg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        
        // 收到地图信息后初始化
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
        
        //选择成员
        EventManager.OnSelectTeamItem.AddEventListener(OnSelectMember);
        
        //刷新队伍列表
        EventManager.OnUpdateTeamInfo.AddEventListener(OnUpdateTeamInfo);
        // UnReg before Reg keeps a repeated OnEvent call from adding TeamInfoResponse twice,
        // assuming UnReg removes a matching entry.
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), TeamInfoResponse);
        MessageRoute.Reg(typeof(Role_RoleInfo.request), TeamInfoResponse);
        // Clearing runtime listeners before adding keeps each click bound to a single OnShouChu
        // call.
        btnShouChu.onClick.RemoveAllListeners();
        btnShouChu.onClick.AddListener(OnShouChu);
        
        btnInfo.onClick.RemoveAllListeners();
        btnInfo.onClick.AddListener(OnInfoShow);
        
        togTask.onValueChanged.RemoveAllListeners();
        // Reacts only when the toggle turns on, so the toggle turning off never resets the mode.
        togTask.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(1);
            }
        });
        
        togTeam.onValueChanged.RemoveAllListeners();
        togTeam.onValueChanged.AddListener(v =>
        {
            if (v)
            {
                SetMode(2);
            }
        });
        
        // Both buttons are visible only while teamInfos is empty, as set by InitScreen and the
        // team refresh handlers.
        btnCreate.onClick.RemoveAllListeners();
        btnCreate.onClick.AddListener(OnClickCreate);
        btnJoin.onClick.RemoveAllListeners();
        btnJoin.onClick.AddListener(OnClickFind);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {
        // A fresh copy of Role.Instance.taskInfos on every call; later task responses refill this
        // instance in place.
        taskInfos = new List<TaskInfo>();
        taskInfos.AddRange(Role.Instance.taskInfos.Values);
        reuseTask.cellScreenBase = typeof(TaskItemScreen);
        // onUpdate reads taskInfos by cell index, so cellCount is set from that same list.
        reuseTask.onUpdateCell = onUpdate;
        reuseTask.cellCount = taskInfos.Count;
        teamInfos.Clear();
        // A teamIndex of 0 or below leaves the list empty and shows Create and Join. The two team
        // refresh handlers do not apply this check.
        if (Role.Instance.roleAttr.teamIndex > 0)
        {
            teamInfos.AddRange(Role.Instance.teamInfos.Values);
        }

        reuseTeam.cellScreenBase = typeof(TeamItemScreen);
        reuseTeam.onUpdateCell = OnUpdateItem;
        reuseTeam.cellCount = teamInfos.Count;
        btnCreate.SetActiveEx(teamInfos.Count == 0);
        btnJoin.SetActiveEx(teamInfos.Count == 0);
    }
    
    /// <summary>
    /// 收起
    /// </summary>
    private void OnShouChu()
    {
        // Toggled before branching: true slides back to 0, false slides out to -240.
        showHide = !showHide;
        // Kill discards a pending OnComplete too, so re-expanding during a collapse leaves trans1
        // active.
        sequence?.Kill();
        sequence = DOTween.Sequence();
        if (showHide)
        {
            trans1.SetActiveEx(true);
            // Overshoots to +10 over 0.5 s, then eases back to 0 over 0.2 s.
            sequence.Append(trans.DOLocalMoveX(10, 0.5f));
            sequence.Append(trans.DOLocalMoveX(0, 0.2f));
        }
        else
        {
            // Collapses toward negative X: past the rest point to -254, then back to -240, and
            // only then hides trans1.
            sequence.Append(trans.DOLocalMoveX(-254, 0.5f));
            sequence.Append(trans.DOLocalMoveX(-240, 0.2f));
            sequence.OnComplete(() =>
            {
                trans1.SetActiveEx(false);
            });
        }
    }

    private void OnInfoShow()
    {
        // Anything but mode 1, including the initial 0, opens the team screen in ETeamMode.Team.
        if (mode == 1)
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UITaskInfoScreen>(null, true);
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UINewTeamScreen>(new UINewTeamParam(ETeamMode.Team), true);
        }
    }
    
    /// <summary>
    /// Values other than 1 or 2 leave both TaskObj and TeamObj hidden.
    /// </summary>
    private void SetMode(int newMode)
    {
        mode = newMode;
        TaskObj.SetActive(newMode == 1);
        TeamObj.SetActive(newMode == 2);
    }
    
    private void OnClickCreate()
    {
        // Sends the request only; nothing local changes until one of the team refresh handlers
        // runs.
        ClientSendProtocolMsg.SendTeamCreate();
    }
    
    private void OnClickFind()
    {
        // Opens the team screen in Find mode without touching teamInfos.
        SingletonMono<GameUIManager>.Instance.OpenUI<UITeamScreen>(new UITeamScreenParam(ETeamMode.Find), true);
    }
    
    /// <summary>
    /// 更新子的信息
    /// </summary>
    /// <param name="subScreen">子界面（任务）</param>
    /// <param name="index">当前下标</param>
    private void onUpdate(SubScreenBase subScreen, int index)
    {
        (subScreen as TaskItemScreen).Updata(taskInfos[index]);
    }
    
    /// <summary>
    /// The first list entry goes to every cell as the second argument, so the list must not be
    /// empty when cells update.
    /// </summary>
    void OnUpdateItem(SubScreenBase subScreen, int index)
    {
        (subScreen as TeamItemScreen).UpdateItem(teamInfos[index], teamInfos[0]);
    }
    
    //地图绘制完成
    private void OnMapDrawOk(long mapId)
    {
        // Map draws rebuild both lists from current Role.Instance data.
        InitScreen();
        //创建另外自己
        if (Singleton<Role>.Instance.waitRid <= 0)
        {
            return;
        }

        // Only a found, non-null script clears waitRid to -1; otherwise the id is kept for the
        // next map draw.
        if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.TryGetValue(Singleton<Role>.Instance.waitRid,
            out RoleNormalEvent baseEvent) && baseEvent != null)
        {
            EventManager.OtherRoleCreateByAOI.BroadcastMessage(baseEvent);
            Singleton<Role>.Instance.waitRid = -1;
        }
    }
    
   //刷新队伍信息
    private void OnUpdateTeamInfo(long rid)
    {
        // Ignores team updates for role ids other than the logged-in one.
        if(rid!=Role.curLoginRid)
            return;
        teamInfos.Clear();
        teamInfos.AddRange(Role.Instance.teamInfos.Values);
        btnCreate.SetActiveEx(teamInfos.Count==0);
        btnJoin.SetActiveEx(teamInfos.Count==0);
        reuseTeam.cellCount = teamInfos.Count;
        // The new cellCount is set first so Rebuild(true) works with the refilled list's size.
        reuseTeam.Rebuild(true);
    }

    //请求任务信息返回
    void TaskInfoResponse(MessageRouteArg arg)
    {
        // Refills taskInfos in place, which requires that InitScreen already created it.
        if(arg.rid != Role.curLoginRid)
            return;
        taskInfos.Clear();
        taskInfos.AddRange(Role.Instance.taskInfos.Values);
        reuseTask.cellCount = taskInfos.Count;
        reuseTask.Rebuild(true);
    }

    private void OnSelectMember(TeamItemScreen teamPanelItem)
    {
        // Clears selection on all cells but the given one, so no more than one stays selected.
        foreach (var subScreen in reuseTeam.subScreenList)
        {
            if (subScreen != teamPanelItem)
            {
                (subScreen as TeamItemScreen).SetSelect(false);
            }
        }
    }
    
    //请求队伍信息返回
    void TeamInfoResponse(MessageRouteArg arg)
    {
        // Same refresh as OnUpdateTeamInfo, driven by a Role_RoleInfo message and likewise without
        // the teamIndex check.
        if(arg.rid != Role.curLoginRid)
            return;
        teamInfos.Clear();
        teamInfos.AddRange(Role.Instance.teamInfos.Values);
        btnCreate.SetActiveEx(teamInfos.Count==0);
        btnJoin.SetActiveEx(teamInfos.Count==0);
        reuseTeam.cellCount = teamInfos.Count;
        reuseTeam.Rebuild(true);
    }
    
    private void OnDestroy()
    {
        // Removes each of the five route and EventManager registrations made in OnEvent.
        MessageRoute.UnReg(typeof(Task_TaskInfo.request), TaskInfoResponse);
        EventManager.OnSelectTeamItem.RemoveListener(OnSelectMember);
        EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), TeamInfoResponse);
        EventManager.OnUpdateTeamInfo.RemoveListener(OnUpdateTeamInfo);
    }
}
