/*
 * Builds a draggable, collapsible battle team panel with one item sub-screen for each ROLE entry
 * in the battle whose rid is in Role.hadLoginRid. OnInit subscribes to events, restores the saved
 * panel position, rebuilds the list with NewInit, wires the EventTrigger callbacks, and starts a
 * scheduler that polls OnCheckRole. OnClose stops that scheduler and removes the listeners.
 * Dragging moves the panel by the mouse delta, moves the list to the other side when the panel
 * crosses x = 0, and clamps the panel to the area given by the marker transforms. EndDrag saves
 * the position to LocalStore, and InitPostion reads it back. OnClickHead checks the role's
 * auto-battle and command-sent state before it broadcasts a control switch and marks the clicked
 * item as selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 战斗队伍控制器
/// </summary>
public class UIBattleTeamScreen : ScreenBase
{
    /// <summary>
    /// Assigned in OnLoadSuccessed. OnInit reads it without assigning it, so it must already be set
    /// when OnInit runs.
    /// </summary>
    private UIBattleTeamCtrl m_Ctrl;//控制器
    /// <summary>
    /// Cleared and refilled by NewInit. SetTeamSelect and SetStage reach the items only through
    /// this list.
    /// </summary>
    private List<UIBattleTeamItemScreen> uIBattles = new List<UIBattleTeamItemScreen>();//所有子界面
    /// <summary>
    /// Actually holds whether the list is expanded: true shows trans and the close icon.
    /// PointerClick and BeginDrag both flip it.
    /// </summary>
    private bool onClick; //是否改变了位置
    private Vector3 mousePosition;//鼠标位置
    private Vector3 drag;//鼠标拖动物体的坐标
    /// <summary>
    /// True while the list sits at its default offset. Adaptive shifts the list by its width plus
    /// 42 when the flag changes, and NewInit undoes that shift.
    /// </summary>
    private bool leftRight = true;//位置关系标记
    /// <summary>
    /// Set by InitPostion. InitPos needs vector, width and height to clamp the panel, so
    /// InitPostion must run before any drag.
    /// </summary>
    private Vector2 vector;//物体的宽高
    private float width;//屏幕的宽
    private float height;//屏幕的高
    /// <summary>
    /// Kept so OnClose can stop the polling started in OnInit.
    /// </summary>
    private Scheduler checkScheduler;


    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="parameter"></param>
    public UIBattleTeamScreen(ScreenParameter parameter = null) : base(UIConst.UIBattleTeam, parameter)
    {

    }

    /// <summary>
    /// 加载成功
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIBattleTeamCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// 换色
    /// </summary>
    private void OnHuanPi()
    {
        // huanPi.images must hold at least seven entries. Each index gets a fixed sprite name from
        // a named atlas bundle.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_16");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "img_wukai_gougou");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "img_wukai_siwang");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "img_wukai_kuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "btn_wukai");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_battlehome"), "btn_wukai_2");
    }

    /// <summary>
    /// The panel's layout position, captured in OnInit before any saved position replaces it.
    /// InitPostion falls back to it.
    /// </summary>
    private Vector2 m_rePos;//默认位置
    private void HideSelf()
    {
        // Moves the panel far off-screen instead of deactivating it, so the screen and its
        // listeners stay active.
        m_Ctrl.pram.transform.localPosition = new Vector2(99999, 99999);
    }
    private void UIBattleTeamHideOrOpen(bool open)
    {
        Debug.Log("UIBattleTeamHideOrOpen:" + open);
        if (open)
        {
            // Reopening reloads the saved position and rebuilds the items. Because NewInit leaves
            // onClick false, the PointerClick(null) call flips it to true and shows the list
            // expanded.
            InitPostion();
            NewInit();
            PointerClick(null);
        }
        else
        {
            HideSelf();
        }
    }
    /// <summary>
    /// 界面初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        EventManager.BattleReadyStatusChange.AddEventListener(BattleReadyStatusChange);
        EventManager.UIBattleTeamHideOrOpen.AddEventListener(UIBattleTeamHideOrOpen);
        // Must be read before InitPostion, which overwrites localPosition with the stored value.
        m_rePos = m_Ctrl.pram.transform.localPosition;
        InitPostion();
        NewInit();
        InitEvent();
        // Same open sequence as reopening: onClick goes from false to true, so the panel starts
        // with its list shown.
        PointerClick(null);
        checkScheduler = Scheduler.Get(CoroutineMgr.Instance, -1, 0, OnCheckRole).StartScheduler();
    }

    protected override void OnClose()
    {
        // Skipped when OnInit never created the scheduler.
        if (checkScheduler != null)
        {
            checkScheduler.StopScheduler();
        }
        EventManager.BattleReadyStatusChange.RemoveListener(BattleReadyStatusChange);
        EventManager.UIBattleTeamHideOrOpen.RemoveListener(UIBattleTeamHideOrOpen);
    }



    /// <summary>
    /// 设置位置
    /// </summary>
    private void InitPostion()
    {
        vector = m_Ctrl.pram.GetComponent<RectTransform>().sizeDelta;
        // Width is marker 1's x minus marker 0's x, and height is marker 0's y minus marker 3's y.
        // For example, markers at (-960, 540), (960, 540) and (-960, -540) give 1920 by 1080.
        width = m_Ctrl.transforms[1].localPosition.x - m_Ctrl.transforms[0].localPosition.x;
        height = m_Ctrl.transforms[0].localPosition.y - m_Ctrl.transforms[3].localPosition.y;

        //根据本地储存数据设置UI的位置
        float x = LocalStore.GetFloatValue(LocalName.BattleTeamControlWinX);
        float y = LocalStore.GetFloatValue(LocalName.BattleTeamControlWinY);
        // A stored coordinate of 9998 or more on either axis rejects both values, and the layout
        // default is used instead. The restored position is not clamped here; only dragging calls
        // InitPos.
        if (x >= 9998 || y >= 9998)
        {
            x = m_rePos.x;
            y = m_rePos.y;
        }
        m_Ctrl.pram.transform.localPosition = new Vector2(x, y);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitScreen()
    {
        long rid;
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            rid = item.Value.roleAttr.rid;
            // Only ROLE entries for logged-in rids get an item. The dictionary key is passed to
            // Updata as the item's battle number.
            if (item.Value.roleAttr.roleType == (int)RoleType.ROLE && Role.hadLoginRid.ContainsKey(rid))
            {
                // Each item is cloned from the template under trans and then activated, because
                // NewInit keeps the template itself inactive.
                UIBattleTeamItemCtrl ctrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.trans);
                UIBattleTeamItemScreen itemScreen = CreateSubScreen<UIBattleTeamItemScreen>(ctrl);
                itemScreen.Updata(rid, (int)item.Key);
                GameObjectEx.SetActiveEx(ctrl, true);

                uIBattles.Add(itemScreen);
            }
        }
    }

    /// <summary>
    /// 初始化事件回调
    /// </summary>
    private void InitEvent()
    {
        // Reuses the trigger's existing PointerClick entry, or the last one if there are several,
        // and adds an entry only when none exists. Each call adds another listener, so this runs
        // once, from OnInit. The three blocks below follow the same pattern.
        EventTrigger.Entry _clicEntry = null;
        foreach (var item in m_Ctrl.trigger.triggers)
        {
            if (item.eventID == EventTriggerType.PointerClick)
            {
                _clicEntry = item;
            }
        }
        if (_clicEntry == null)
        {
            _clicEntry = new EventTrigger.Entry();
            _clicEntry.eventID = EventTriggerType.PointerClick;
            m_Ctrl.trigger.triggers.Add(_clicEntry);
        }
        _clicEntry.callback.AddListener(PointerClick);

        EventTrigger.Entry _beginEntry = null;
        foreach (var item in m_Ctrl.trigger.triggers)
        {
            if (item.eventID == EventTriggerType.BeginDrag)
            {
                _beginEntry = item;
            }
        }
        if (_beginEntry == null)
        {
            _beginEntry = new EventTrigger.Entry();
            _beginEntry.eventID = EventTriggerType.BeginDrag;
            m_Ctrl.trigger.triggers.Add(_beginEntry);
        }
        _beginEntry.callback.AddListener(BeginDrag);

        EventTrigger.Entry _dragEntry = null;
        foreach (var item in m_Ctrl.trigger.triggers)
        {
            if (item.eventID == EventTriggerType.Drag)
            {
                _dragEntry = item;
            }
        }
        if (_dragEntry == null)
        {
            _dragEntry = new EventTrigger.Entry();
            _dragEntry.eventID = EventTriggerType.Drag;
            m_Ctrl.trigger.triggers.Add(_dragEntry);
        }
        _dragEntry.callback.AddListener(Drag);

        EventTrigger.Entry _endEntry = null;
        foreach (var item in m_Ctrl.trigger.triggers)
        {
            if (item.eventID == EventTriggerType.EndDrag)
            {
                _endEntry = item;
            }
        }
        if (_endEntry == null)
        {
            _endEntry = new EventTrigger.Entry();
            _endEntry.eventID = EventTriggerType.EndDrag;
            m_Ctrl.trigger.triggers.Add(_endEntry);
        }
        _endEntry.callback.AddListener(EndDrag);
    }

    /// <summary>
    /// 按钮回调
    /// </summary>
    /// <param name="ArgentsData"></param>
    private void PointerClick(BaseEventData ArgentsData)
    {
        // The argument is unused, which is why OnInit and the reopen path can pass null. Collapsed
        // shows the open icon; expanded shows the list and the close icon.
        onClick = !onClick;
        GameObjectEx.SetActiveEx(m_Ctrl.trans, onClick);
        m_Ctrl.open.SetActive(!onClick);
        m_Ctrl.close.SetActive(onClick);
    }

    /// <summary>
    /// 开始拖动
    /// </summary>
    /// <param name="arg0"></param>
    private void BeginDrag(BaseEventData arg0)
    {
        // Flips onClick without changing what is shown. It also records the mouse and panel start
        // positions that Drag offsets from.
        onClick = !onClick;
        mousePosition = Input.mousePosition;
        drag = m_Ctrl.pram.transform.localPosition;
        GameObjectEx.SetActiveEx(m_Ctrl.hight, true);
    }
    /// <summary>
    /// 拖动中
    /// </summary>
    /// <param name="arg0"></param>
    private void Drag(BaseEventData arg0)
    {
        // New position is the start position plus the mouse delta. For example, a start of (100,
        // 50) with the mouse moving from (400, 300) to (450, 280) gives (150, 30).
        m_Ctrl.pram.transform.localPosition = new Vector3(drag.x + Input.mousePosition.x - mousePosition.x, drag.y + Input.mousePosition.y - mousePosition.y, drag.z);
        Adaptive();
    }

    /// <summary>
    /// 结束拖动，保存位置
    /// </summary>
    /// <param name="arg0"></param>
    private void EndDrag(BaseEventData arg0)
    {
        GameObjectEx.SetActiveEx(m_Ctrl.hight, false);
        // Saves the clamped final position, which InitPostion restores the next time the panel
        // opens.
        LocalStore.SetFloatValue(LocalName.BattleTeamControlWinX, m_Ctrl.pram.transform.localPosition.x, 0);
        LocalStore.SetFloatValue(LocalName.BattleTeamControlWinY, m_Ctrl.pram.transform.localPosition.y, 0);
    }

    /// <summary>
    /// 物体自适应层级关系
    /// </summary>
    private void Adaptive()
    {
        // When the panel crosses to x > 0, the list moves left by its width plus 42, and when the
        // panel crosses back below 0 the list moves right by the same amount. For example, a list
        // 300 wide moves 342. The leftRight flag stops a repeated shift, and x exactly 0 changes
        // nothing.
        if (m_Ctrl.pram.transform.localPosition.x > 0 && leftRight)
        {
            m_Ctrl.trans.localPosition = new Vector3(m_Ctrl.trans.localPosition.x - GameObjectEx.rectTransform(m_Ctrl.trans).rect.width - 42, m_Ctrl.trans.localPosition.y, m_Ctrl.trans.localPosition.z);
            leftRight = false;
        }
        else if (m_Ctrl.pram.transform.localPosition.x < 0 && !leftRight)
        {
            m_Ctrl.trans.localPosition = new Vector3(m_Ctrl.trans.localPosition.x + GameObjectEx.rectTransform(m_Ctrl.trans).rect.width + 42, m_Ctrl.trans.localPosition.y, m_Ctrl.trans.localPosition.z);
            leftRight = true;
        }
        InitPos();
    }

    /// <summary>
    /// 限制移动范围
    /// </summary>
    private void InitPos()
    {
        // Keeps the whole panel inside a width-by-height box centred on the origin. For example,
        // with width 1920 and a panel 200 wide, x stays within -860 to 860. The y axis is handled
        // the same way.
        if (m_Ctrl.pram.transform.localPosition.x > width / 2f - vector.x / 2f)
        {
            m_Ctrl.pram.transform.localPosition = new Vector3(width / 2f - vector.x / 2f, m_Ctrl.pram.transform.localPosition.y, m_Ctrl.pram.transform.localPosition.z);
        }
        if (m_Ctrl.pram.transform.localPosition.x < -width / 2f + vector.x / 2f)
        {
            m_Ctrl.pram.transform.localPosition = new Vector3(-width / 2f + vector.x / 2f, m_Ctrl.pram.transform.localPosition.y, m_Ctrl.pram.transform.localPosition.z);
        }
        if (m_Ctrl.pram.transform.localPosition.y > height / 2f - vector.y / 2f)
        {
            m_Ctrl.pram.transform.localPosition = new Vector3(m_Ctrl.pram.transform.localPosition.x, height / 2f - vector.y / 2f, m_Ctrl.pram.transform.localPosition.z);
        }
        if (m_Ctrl.pram.transform.localPosition.y < -height / 2f + vector.y / 2f)
        {
            m_Ctrl.pram.transform.localPosition = new Vector3(m_Ctrl.pram.transform.localPosition.x, -height / 2f + vector.y / 2f, m_Ctrl.pram.transform.localPosition.z);
        }
    }

    /// <summary>
    /// 角色可以发送指令事件
    /// </summary>
    /// <param name="_battleNo"></param>
    public void BattleReadyStatusChange(int _battleNo)
    {
        // Marks the role as having attacked only when both role and pet commands have been sent
        // for that battle number.
        if (Singleton<BattleLogic>.Instance.checkRolePetHasSendCmd(_battleNo))
        {
            SetStage(BattleScene.Instance.m_roleInfos[_battleNo].roleAttr.rid, BattleTeamType.Atc);
        }
    }

    /// <summary>
    /// 检查角色是否可以发送出战指令
    /// </summary>
    private void OnCheckRole()
    {
        int _battleNo;
        // Repeats the check for every entry whose rid is logged in. Rids that have no item are
        // ignored by SetStage.
        foreach (var item in BattleScene.Instance.m_roleInfos)
        {
            _battleNo = (int)item.Key;
            if (Role.hadLoginRid.ContainsKey(item.Value.roleAttr.rid) && Singleton<BattleLogic>.Instance.checkRolePetHasSendCmd(_battleNo))
            {
                SetStage(BattleScene.Instance.m_roleInfos[_battleNo].roleAttr.rid, BattleTeamType.Atc);
            }
        }
    }

    /// <summary>
    /// 选择角色
    /// </summary>
    /// <param name="teamItemScreen"></param>
    public void SetTeamSelect(UIBattleTeamItemScreen teamItemScreen)
    {
        // Selects the given item and deselects the rest. If the item is not in the list, every
        // item ends up deselected.
        foreach (var item in uIBattles)
        {
            if (item == teamItemScreen)
            {
                item.OnSelect(true);
            }
            else
            {
                item.OnSelect(false);
            }
        }
    }

    /// <summary>
    /// 点击切换角色
    /// </summary>
    /// <param name="_rid"></param>
    /// <param name="TeamScreen"></param>
    /// <param name="_UIBattleTeamItemScreen"></param>
    public void OnClickHead(long _rid, UIBattleTeamScreen TeamScreen, UIBattleTeamItemScreen _UIBattleTeamItemScreen)
    {
        int _battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.ROLE);
        bool canSendRole = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(_battleNo);
        // The pet's command state is read at the role's battle number plus 5.
        bool canSendPet = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(_battleNo + 5);
        Role role = MultiDataMgr<Role>.GetEx(_rid);
        // A role under auto-battle cannot be taken over, and a role that has already sent both
        // commands cannot either. Only the remaining case switches control.
        if (role.roleAttr.isAuto > 0)
        {
            //战斗中无法切换托管的角色控制
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71251), true);
        }
        else
        {
            if (!Singleton<BattleLogic>.Instance.checkRolePetHasSendCmd(_battleNo))
            {
                MessageRouteArg arg = new MessageRouteArg();
                arg.rid = _rid;
                arg.canSendRole = canSendRole;
                arg.canSendPet = canSendPet;
                // The control window gets the rid and both can-send flags. Selection is applied on
                // the TeamScreen argument, not necessarily on this instance.
                EventManager.showControlWin.BroadcastMessage(arg);
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71253, role.roleAttr.name), true);
                TeamScreen.SetTeamSelect(_UIBattleTeamItemScreen);
                EventManager.RefreshAutoBattleBtn.BroadcastMessage(_rid);
            }
            else
            {
                //出完战斗指令后无法切换角色控制
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71252), true);
            }
        }
    }


    /// <summary>
    /// 设置状态
    /// </summary>
    /// <param name="rid"></param>
    /// <param name="type"></param>
    public void SetStage(long rid, BattleTeamType type)
    {
        // Updates every item whose rid matches. Each rid normally has only one item, because
        // InitScreen creates at most one per entry.
        foreach (var item in uIBattles)
        {
            if (item.m_rid == rid)
            {
                item.SetStage(type);
            }
        }
    }

    /// <summary>
    /// 复位初始界面
    /// </summary>
    public void NewInit()
    {
        onClick = false;
        if (!leftRight)
        {
            // Undoes any shift Adaptive made, so the list returns to its default offset before
            // leftRight is reset.
            m_Ctrl.trans.localPosition = new Vector3(m_Ctrl.trans.localPosition.x + GameObjectEx.rectTransform(m_Ctrl.trans).rect.width + 42, m_Ctrl.trans.localPosition.y, m_Ctrl.trans.localPosition.z);
        }
        leftRight = true;
        GameObjectEx.SetActiveEx(m_Ctrl.trans, false);
        GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, false);
        GameObjectEx.SetActiveEx(m_Ctrl.hight, false);
        m_Ctrl.open.SetActive(true);
        m_Ctrl.close.SetActive(false);
        // Old children, list entries and sub-screens are all discarded before InitScreen, so
        // repeated rebuilds do not duplicate items.
        GameObjectEx.DelChildren(m_Ctrl.trans);
        uIBattles.Clear();
        ClearSubScreens<UIBattleTeamItemScreen>();
        InitScreen();
    }
}
