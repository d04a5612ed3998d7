/*
 * Keeps one screen object per screen class, keyed by the class's short name, and drives each from
 * opening to closing under the root transform. Opening either reuses a registered screen, raising
 * its order and re-initialising it, or builds a new one by reflection and loads its prefab. That
 * load runs either at once or in a coroutine that keeps the screen in the loading list until it
 * finishes. After each open or close, sibling order under the root is rebuilt from the order
 * values, other screens are hidden or restored by the top screen's hide mode, and a shared
 * currency screen is opened or closed to match. A screenshot image can stand in for hidden
 * screens, and the whole root can be faded through a canvas group added on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;

/// <summary>
/// UI管理器
/// Tips
///  1 Nodes下生成的UI一定有父节点
///  2 UI层级关系：Priority Top
/// </summary>

[ExecuteInEditMode]
public class GameUIManager : SingletonMono<GameUIManager>
{
    /// <summary>
    /// Static alias for the singleton instance supplied by the base class.
    /// </summary>
    public static GameUIManager mInstance { get { return Instance; } }
    /// <summary>
    /// Parent of every instantiated screen; sibling index under it decides drawing order, and the
    /// top-screen and currency lookups walk its children.
    /// </summary>
    public Transform m_uiRoot;
    /// <summary>
    /// 界面管理容器，逻辑与模型一对一
    /// </summary>
    private Dictionary<string, ScreenBase> uiContainer = new Dictionary<string, ScreenBase>();
    /// <summary>
    /// UI加载过程容器
    /// </summary>
    private Dictionary<string, ScreenBase> loadingList = new Dictionary<string, ScreenBase>();
    /// <summary>
    /// UI层级关系
    /// </summary>
    private List<ScreenBase> uiStatus = new List<ScreenBase>();

    /// <summary>
    /// Backing field for uiCanvasGroup, created lazily.
    /// </summary>
    private CanvasGroup _uiCanvasGroup;

    #region 常用组件
    /// <summary>
    /// Found in the children on every access rather than cached; canvasScaler, screenShot and
    /// pixelsPerUnit are looked up the same way each time.
    /// </summary>
    public Canvas uiCanvas
    {
        get { return GetComponentInChildren<Canvas>(); }
    }

    public CanvasScaler canvasScaler
    {
        get { return GetComponentInChildren<CanvasScaler>(); ; }
    }

    public Transform uiRoot
    {
        get { return m_uiRoot; }
    }

    public Camera uiCamera
    {
        // Camera of the first child canvas, used by PosConvertToUiPos to map points into UI space.
        get { return uiCanvas.worldCamera; }
    }

    public RawImage screenShot
    {
        // First RawImage under the manager, used as the full-screen backdrop that holds the
        // capture for HideAllScreenAndScreenShot.
        get { return GetComponentInChildren<RawImage>(); }
    }

    public float pixelsPerUnit
    {
        get { return GetComponentInChildren<CanvasScaler>().referencePixelsPerUnit; }
    }
    #endregion

    #region Interface
    /// <summary>
    /// Hides the screenshot backdrop and sets up root sizing and canvas scaling, so it needs to run
    /// before any screen opens.
    /// </summary>
    public override void Init()
    {
        base.Init();

        //取得截图UI组件
        screenShot.enabled = false;
        ScreenMaskHandler();
        ScreenAdapterHandler();
    }

    public override void UnInit()
    {
        base.UnInit();
        // Cancels loading screens and closes loaded ones on teardown.
        CloseAllUI();
    }

    private void ScreenAdapterHandler()
    {
        canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        // With Expand mode the canvas grows along whichever axis is needed, so it is never smaller
        // than the 1366x768 reference on either axis.
        canvasScaler.referenceResolution = new Vector2(1366, 768);
        canvasScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.Expand;
    }
    #endregion

    #region 打开界面
    /// <summary>
    /// Generic entry that forwards to the Type overload.
    /// </summary>
    public void OpenUI<UI>(ScreenParameter parameter = null, bool isAsycLoad = true) where UI : ScreenBase
    {
        OpenUI(typeof(UI), parameter, isAsycLoad);
    }

    /// <summary>
    /// 通过设计器生成的UI
    /// </summary>
    public void OpenUI(string className, ScreenParameter parameter = null, bool isAsycLoad = true)
    {
        // Type.GetType returns null for a name it cannot resolve; the exception that follows in
        // the Type overload is caught there and only logged.
        OpenUI(System.Type.GetType(className), parameter, isAsycLoad);
    }

    //不通过FairyGUI制作的UI（恶搞起来的UI）
    public void OpenCSUI(string className, ScreenParameter parameter, bool isAsycLoad)
    {
        OpenUI(Type.GetType(className), parameter, isAsycLoad);
    }

    /// <summary>
    /// Central open path. A screen still loading is ignored, a registered one is moved to the top
    /// of its priority band and re-initialised with the new parameter, and otherwise a new instance
    /// is created. New async instances sit in loadingList until OnLoadSuccessed removes them. Any
    /// exception is logged with its stack trace rather than thrown to the caller.
    /// </summary>
    public void OpenUI(Type type, ScreenParameter parameter, bool isAsycLoad)
    {
        try
        {
            if (IsLoading(type)) return;

            ScreenBase uIBase;
            if (GetUI(type) != null)
            {
                uIBase = GetUI(type);
                // The count from GetPriorityMax includes this screen itself, so the reopened
                // screen ends above every other screen of the same priority.
                uIBase.order = GetPriorityMax(uIBase.ctrl.priority) + 1;
                uIBase.ReInit(parameter);
                // Order must be set before SetPriority re-sorts siblings, and before SetHideScreen
                // compares orders to decide what to hide.
                SetPriority();
                SetHideScreen(uIBase);
                SetCurrency(uIBase);
            }
            else
            {
                uIBase = AddUI(type, parameter, isAsycLoad);
                if (isAsycLoad)
                {
                    // Keyed by the short type name, the same key that OnLoadSuccessed removes and
                    // IsHasUI checks.
                    loadingList.Add(uIBase.GetType().Name, uIBase);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("open ui error : {0} \n {1}", type, e.StackTrace));
        }
    }

    public bool IsLoading(Type type)
    {
        return loadingList.ContainsKey(type.ToString());
    }

    /// <summary>
    /// 加载预设中的界面
    /// </summary>
    public void OpenUI<UI>(string prefab, ScreenParameter parameter, bool isAsycLoad = true) where UI : ScreenBase
    {
        try
        {
            if (IsLoading(typeof(UI))) return;

            UI uIBase;
            // The prefab argument plays no part in the lookup, which uses only the type's short
            // name, so one instance per class is kept whatever prefab is given.
            if (this.GetUI<UI>(prefab) != null)
            {
                uIBase = this.GetUI<UI>(prefab);
                uIBase.order = GetPriorityMax(uIBase.ctrl.priority) + 1;
                uIBase.ReInit(parameter);
                SetPriority();
                SetHideScreen(uIBase);
                SetCurrency(uIBase);
            }
            else
            {
                uIBase = this.AddUI<UI>(prefab, parameter, isAsycLoad);
                if (isAsycLoad)
                {
                    loadingList.Add(typeof(UI).Name, uIBase);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("open ui error : {0} \n {1}", typeof(UI), e.StackTrace));
        }
    } 

    public void OpenLuaUI(string name, ScreenParameter parameter = null)
    {
    }

    /// <summary>
    /// Completion callback for async loads: registers the controller's ui type with UIRegister
    /// under the class name, then drops the screen from loadingList so it can be reopened or closed
    /// directly.
    /// </summary>
    private void OnLoadSuccessed(ScreenBase screenBase)
    {
        UIRegister.Instance.Register(screenBase.ctrl.uIType, screenBase.GetType().Name);
        loadingList.Remove(screenBase.GetType().Name);

    }
    private void LoadPrefab(ScreenBase screenBase)
    {
    
        // Synchronous path: the prefab is loaded and instantiated within the same call.
        var _perfab = AssetsBundleManager.Instance.LoadUIPrefab(EAssetsType.NewUI, screenBase.prefabName);
        ScreenBaseInstantiate(screenBase, _perfab, false);
    }

    /// <summary>
    /// Shared by both load paths. It instantiates under the root, links controller and screen to
    /// each other, and registers the screen. It then reorders siblings and applies hiding and
    /// currency rules before calling the screen's own LoadSuccessed and Init. The isAsycLoad
    /// argument is not read here.
    /// </summary>
    private void ScreenBaseInstantiate(ScreenBase screenBase, GameObject _perfab, bool isAsycLoad)
    {
        var go = GameObject.Instantiate(_perfab, GameUIManager.Instance.uiRoot.transform);
        go.transform.name = screenBase.prefabName;
        go.SetLayer(EUnityLayer.UI, false);
        screenBase.ctrl = go.GetComponent<UICtrlBase>();
        screenBase.ctrl.screenBase = screenBase;

        if (screenBase.ctrl.enableMask)
        {
            screenBase.SetMask();
        }

        // Counted before this screen is added: if the priority's integer value were 200 and two
        // registered screens shared it, GetPriorityMax returns 202 and this screen gets order 203.
        screenBase.order = GetPriorityMax(screenBase.ctrl.priority) + 1;
        // Dictionary.Add throws if a screen of the same class name is already registered.
        uiContainer.Add(screenBase.GetType().Name, screenBase);
        uiStatus.Add(screenBase);

        SetPriority();
        SetHideScreen(screenBase);
        SetCurrency(screenBase);
        screenBase.LoadSuccessed();
        screenBase.Init();
    }

    private IEnumerator LoadPrefabAsyc(ScreenBase screenBase, System.Action<ScreenBase> onLoadSuccessed)
    {
        GameObject _perfab = null;
        // The callback stores the loaded prefab; the loop below polls each frame until it is set,
        // and keeps waiting for as long as it stays null.
        yield return AssetsBundleManager.Instance.LoadUIPrefabAsyc(EAssetsType.NewUI, screenBase.prefabName, (go => {
            _perfab = go;
        }));

        while (_perfab == null) {
            yield return null;
        }

        ScreenBaseInstantiate(screenBase, _perfab, true);

        // Screens listing protocol names from IsWaitNetData are built but parked at z -10000 until
        // NetHepler reports all of them handled, then moved back to the origin; the callback runs
        // only after that, so the screen stays in loadingList throughout the wait.
        List<string> sprotoList = screenBase.IsWaitNetData();
        if (sprotoList != null && sprotoList.Count > 0)
        {
            screenBase.ctrl.transform.localPosition = new Vector3(0, 0, -10000f);
            while (!NetHepler.Instance.IsThroughedSproto(sprotoList))
                yield return null;
        }

        screenBase.ctrl.transform.localPosition = Vector3.zero;

        if (onLoadSuccessed != null)
        {
            onLoadSuccessed(screenBase);
        }
    }

    /// <summary>
    /// Builds the screen by reflection. Async starts the load coroutine and returns an instance
    /// whose prefab is not loaded yet. Sync loads at once and registers with UIRegister here,
    /// because OnLoadSuccessed is not called on that path.
    /// </summary>
    private ScreenBase AddUI(Type type, ScreenParameter parameter = null, bool isAsyc = true)
    {
        // The parameter is passed as a single constructor argument even when null; a type without
        // a matching constructor makes CreateInstance throw, which OpenUI logs.
        var obj = Activator.CreateInstance(type, parameter);
        var ui = obj as ScreenBase;
        if (obj != null)
        {
            if (isAsyc)
            {
                CoroutineMgr.Instance.StartCoroutine(EWorkType.UI,LoadPrefabAsyc(ui, OnLoadSuccessed));
            }
            else
            {
                LoadPrefab(ui);
                //滑稽操作
                UIRegister.Instance.Register(ui.ctrl.uIType, ui.GetType().Name);
            }
            return ui;
        }

        return null;
    }

    /// <summary>
    /// Generic twin of AddUI(Type...), returning the instance typed as UI.
    /// </summary>
    private UI AddUI<UI>(ScreenParameter parameter = null, bool isAsyc = true) where UI : ScreenBase
    {
        var obj = Activator.CreateInstance(typeof(UI), parameter);
        var ui = obj as ScreenBase;
        if (obj != null)
        {
            if (isAsyc)
            {
                CoroutineMgr.Instance.StartCoroutine(EWorkType.UI,LoadPrefabAsyc(ui, OnLoadSuccessed));
            }
            else
            {
                LoadPrefab(ui);
                //滑稽操作
                UIRegister.Instance.Register(ui.ctrl.uIType, ui.GetType().Name);
            }
            return obj as UI;
        }

        return default(UI);
    }

    private UI AddUI<UI>(string prefab, ScreenParameter parameter = null, bool isAsyc = true) where UI : ScreenBase
    {
        // The prefab name goes first in the constructor arguments, so screen types opened this way
        // need a constructor taking a string and then the parameter.
        var obj = Activator.CreateInstance(typeof(UI), prefab, parameter);
        var ui = obj as ScreenBase;
        if (obj != null)
        {
            if (isAsyc)
            {
                CoroutineMgr.Instance.StartCoroutine(EWorkType.UI,LoadPrefabAsyc(ui, OnLoadSuccessed));
            }
            else
            {
                LoadPrefab(ui);
                //滑稽操作
                UIRegister.Instance.Register(ui.ctrl.uIType, ui.GetType().Name);
            }
            return obj as UI;
        }

        return default(UI);
    }
    #endregion

    /// <summary>
    /// 通过优先级获取优先级的ui界面的数量
    /// </summary>
    /// <param name="priority"></param>
    /// <returns></returns>
    private int GetPriorityCount(UIPriority priority)
    {
        int count = 0;

        foreach (ScreenBase screenBase in uiContainer.Values)
        {
            if (screenBase.ctrl.priority == priority)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// 通过优先级获取基准值并且根据当前显示界面进行获取
    /// </summary>
    /// <param name="priority"></param>
    /// <returns>优先级大小</returns>
    private int GetPriorityMax(UIPriority priority)
    {
        // The base value is the priority's integer value, plus one for each registered screen
        // whose controller has the same priority; entries without a controller are skipped.
        int max = (int)priority;
        int i = 0;
        foreach (ScreenBase item in uiContainer.Values)
        {
            if (item.ctrl != null)
            {
                if (item.ctrl.priority == priority)
                {
                    i = i + 1;
                }
            }
        }

        return max + i;
    }

    /// <summary>
    /// 设置UI层级关系
    /// </summary>
    private void SetPriority()
    {
        // Sorted ascending by order, so the highest order becomes the last sibling, drawn on top
        // and returned by GetTopUI.
        List<ScreenBase> lst = new List<ScreenBase>();
        foreach (var item in uiContainer.Values)
        {
            lst.Add(item);
        }

        lst.Sort((a, b) => { return a.order.CompareTo(b.order); });
        for (var i = 0; i < lst.Count; i++)
        {
            if (lst[i].ctrl != null)
            {
                lst[i].ctrl.transform.SetSiblingIndex(i);
                // Each screen is refreshed after its sibling index is set.
                lst[i].Refresh();
            }
        }

    }

    /// <summary>
    /// Opens the shared currency screen when a screen joins currency with a show mode, and closes
    /// it when the mode is None. Screens that do not join are ignored, and the currency screen
    /// never drives itself. An already open currency screen is not reopened, so its show mode is
    /// not updated here.
    /// </summary>
    private void SetCurrency(ScreenBase curUI)
    {
        if (curUI.GetType() == typeof(UICurrencyScreen)) return;
        if (curUI.ctrl.isJoinCurrecy)
        {
            if (curUI.ctrl.currecyShowMode != ECurrecyShowMode.None)
            {
                if (GameUIManager.Instance.GetUI<UICurrencyScreen>() == null)
                {
                    // The bool second argument selects the parameter-and-async overload, so the
                    // currency screen loads through a coroutine.
                    this.OpenUI<UICurrencyScreen>(new UICurrencyScreenParam(curUI.ctrl.currecyShowMode), true);
                }
            }
            else
            {
                this.CloseUI<UICurrencyScreen>();
            }
        }

    }

    /// <summary>
    /// On close, finds the nearest non-closing screen below the closing one that joins currency and
    /// reapplies its setting.
    /// </summary>
    private void SetCurrencyByCloseUI(ScreenBase closeUI)
    {
        if (closeUI.GetType() == typeof(UICurrencyScreen)) return;
        ScreenBase refreshUI = GetJoinCurrency(closeUI.ctrl.transform);
        if (refreshUI == null) return;
        SetCurrency(refreshUI);
    }

    private void SetHideScreen(ScreenBase screenBase)
    {
        // The HideAll modes hide every other active, non-closing, non-alwaysShow screen; the other
        // modes filter by order instead. Each hidden screen is deactivated and told Hide.
        if (screenBase.ctrl.hideScreen == HideScreenMode.HideAllScreen || screenBase.ctrl.hideScreen == HideScreenMode.HideAllScreenAndScreenShot)
            //隐藏
        {
            foreach (ScreenBase ui in uiContainer.Values)
            {
                if (ui.isClosing) continue;
                if (ui.ctrl == null) continue;
                if (ui.ctrl.GetActiveEx() == false || ui.ctrl.alwaysShow) continue;
                if (ui == screenBase) continue;
                ui.ctrl.SetActiveEx(false);
                ui.Hide();
            }

        }
        else if (screenBase.ctrl.hideScreen == HideScreenMode.HideScreen)
            //隐藏优先级比较小的界面
        {
            foreach (ScreenBase ui in uiContainer.Values)
            {
                if (ui.isClosing) continue;
                if (ui.ctrl == null) continue;
                if (ui.ctrl.GetActiveEx() == false || ui.ctrl.alwaysShow) continue;
                // Only screens ordered strictly below this one are hidden, so the screen itself
                // stays visible.
                if (ui.order < screenBase.order)
                {
                    ui.ctrl.SetActiveEx(false);
                    ui.Hide();
                }
            }
        }
        else if (screenBase.ctrl.hideScreen == HideScreenMode.HideResident)
            //隐藏常驻界面
        {
            foreach (ScreenBase ui in uiContainer.Values)
            {
                if (ui.isClosing) continue;
                if (ui.ctrl == null) continue;
                if (ui.ctrl.GetActiveEx() == false || ui.ctrl.alwaysShow) continue;
                // This mode treats orders in [200, 500) as resident: an order of 203 is hidden,
                // while 500 is kept.
                if (ui.order >= 200 && ui.order < 500)
                {
                    ui.ctrl.SetActiveEx(false);
                    ui.Hide();
                }
            }
        }
        else if (screenBase.ctrl.hideScreen == HideScreenMode.HideUnResident)
            //隐藏非常驻界面
        {
            foreach (ScreenBase ui in uiContainer.Values)
            {
                if (ui.isClosing) continue;
                if (ui.ctrl == null) continue;
                if (ui.ctrl.GetActiveEx() == false || ui.ctrl.alwaysShow) continue;
                // The complement of the resident range, skipping the opening screen itself.
                if (ui.order < 200 || ui.order >= 500)
                {
                    if (ui == screenBase) continue;
                    ui.ctrl.SetActiveEx(false);
                    ui.Hide();
                }
            }
        }

        // Captured only when the backdrop is not already showing. The opening screen is
        // deactivated first so it is left out of the capture. The callback puts the texture on the
        // backdrop, reactivates the screen and broadcasts true.
        if (screenBase.ctrl.hideScreen == HideScreenMode.HideAllScreenAndScreenShot && !screenShot.enabled)
        {
            screenBase.ctrl.SetActiveEx(false);
            CoroutineMgr.Instance.StartCoroutine(EWorkType.Normal,UITool.ScreenShotTex((t =>
            {
                this.screenShot.texture = t;
                this.screenShot.enabled = true;
                screenBase.ctrl.SetActiveEx(true);
                EventManager.OnUIScreenShot.BroadcastMessage(true);
               
            })));
        }
    }

    /// <summary>
    /// Reactivates every other non-closing screen in uiStatus and reapplies its hide mode, so a
    /// screen still covered by a higher one can hide the lower ones again.
    /// </summary>
    private void ResumeScreenHandler(ScreenBase screenBase)
    {
        ///恢复所有界面
        foreach (ScreenBase item in uiStatus)
        {
            if (item != screenBase && !item.isClosing)
            {
                item.ctrl.SetActiveEx(true);
                SetHideScreen(item);
            }
        }
    }

    /// <summary>
    /// Close-time counterpart of SetHideScreen: removes the backdrop and broadcasts false if this
    /// screen's mode put it up, then restores the others.
    /// </summary>
    private void ResumeHideScreen(ScreenBase screenBase)
    {
        if (screenBase.ctrl.hideScreen == HideScreenMode.HideAllScreenAndScreenShot)
        {
            this.screenShot.enabled = false;
            EventManager.OnUIScreenShot.BroadcastMessage(false);
        }
        ResumeScreenHandler(screenBase);
    }

    public UI GetUI<UI>() where UI : ScreenBase
    {
        return GetUI(typeof(UI)) as UI;
    }

    public UI GetUI<UI>(string prefab) where UI : ScreenBase
    {
        ScreenBase screenBase = null;
        if (uiContainer.TryGetValue(typeof(UI).Name, out screenBase))
        {
            return screenBase as UI;
        }
        return default(UI);
    }

    public ScreenBase GetUI(Type type)
    {
        ScreenBase screenBase = null;
        if (uiContainer.TryGetValue(type.Name, out screenBase))
        {
            return screenBase;
        }
        return null;
    }

    /// <summary>
    /// True while a screen is loading as well as once it is registered.
    /// </summary>
    public bool IsHasUI(Type type)
    {
        if (type == null)
        {
            return false;
        }

        return loadingList.ContainsKey(type.Name) || uiContainer.ContainsKey(type.Name);
    }

    public bool IsHasUI(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        return loadingList.ContainsKey(name) || uiContainer.ContainsKey(name);
    }

    public bool IsHasUI<UI>()
    {
        return IsHasUI(typeof(UI));
    }

    /// <summary>
    /// Relies on SetPriority having placed the highest order as the last child of the root.
    /// </summary>
    public ScreenBase GetTopUI()
    {
        if (uiRoot.childCount > 0)
        {
            return uiRoot.GetChild(uiRoot.childCount - 1).GetComponent<UICtrlBase>().screenBase;
        }
        return null;
    }

    private ScreenBase GetSecondTopUI()
    {
        if (uiRoot.childCount > 1)
        {
            return uiRoot.GetChild(uiRoot.childCount - 2).GetComponent<UICtrlBase>().screenBase;
        }
        return null;
    }

    /// <summary>
    /// Walks down the siblings from the given transform, passing over closing screens, and returns
    /// the first screen whose controller joins currency, or null at the bottom.
    /// </summary>
    private ScreenBase GetJoinCurrency(Transform transform)
    {
        if (transform != null && transform.GetSiblingIndex() - 1 >= 0)
        {
            Transform t = uiRoot.GetChild(transform.GetSiblingIndex() - 1);
            if (t.GetComponent<UICtrlBase>().screenBase.isClosing)
            {
                return GetJoinCurrency(t);
            }
            else if (t.GetComponent<UICtrlBase>().isJoinCurrecy)
            {
                return t.GetComponent<UICtrlBase>().screenBase;
            }
            return GetJoinCurrency(t);
        }

        return null;
    }

    /// <summary>
    /// Screen directly below the given transform in sibling order, or null if it is the first
    /// child.
    /// </summary>
    private ScreenBase GetSecondTopUI(Transform transform)
    {
        if (transform.GetSiblingIndex() - 1 >= 0)
        {
            return uiRoot.GetChild(transform.GetSiblingIndex() - 1).GetComponent<UICtrlBase>().screenBase;
        }
        return null;
    }

    private bool IsTopUI(ScreenBase screenBase)
    {
        return (uiRoot.childCount > 0 && uiRoot.GetChild(uiRoot.childCount - 1).GetComponent<UICtrlBase>().screenBase == screenBase);
    }

    #region 关闭界面
    public void CloseUI<UI>() where UI : ScreenBase
    {
        CloseUI(typeof(UI).Name);
    }

    /// <summary>
    /// UIScreen超类，有后续逻辑
    /// </summary>
    public void CloseUI(ScreenBase screenBase)
    {
        CloseUI(screenBase.GetType().Name);
    }

    public void LuaCloseUI(string name)
    {
    }

    /// <summary>
    /// Loading screens are closed by coroutines that wait for their load, over a copy of the values
    /// since CloseLoadingUI removes entries from loadingList.
    /// </summary>
    public void CloseAllUI()
    {
        if (loadingList != null)
        {
            //加载过程释放
            foreach (ScreenBase screenBase in new List<ScreenBase>(loadingList.Values))
            {
                var coroutine = CoroutineMgr.Instance.StartCoroutine(EWorkType.UI,CloseLoadingUI(screenBase.GetType().Name));
            }

            loadingList.Clear();
        }

        if (uiContainer != null && uiContainer.Values != null)
        {
            //常规释放
            foreach (ScreenBase screenBase in uiContainer.Values)
            {
                if (screenBase != null)
                {
                    // Closed directly, without the hide restoration and currency handling that
                    // CloseUI applies.
                    screenBase.Close();
                }
            }

            uiContainer.Clear();
        }
    }

    /// <summary>
    /// Takes the screen off loadingList at once, waits until it reports loaded, then restores
    /// hidden screens and removes and closes it as a normal close does.
    /// </summary>
    public IEnumerator CloseLoadingUI(string name)
    {
        ScreenBase uIBase;
        if (loadingList.TryGetValue(name, out uIBase))
        {
            loadingList.Remove(name);
            while (!uIBase.isLoadSuccessed) yield return null;
            ResumeHideScreen(uIBase);
            uiStatus.Remove(uiContainer[name]);
            uiContainer.Remove(name);
            uIBase.Close();
        }
    }

    /// <summary>
    /// Currency and hidden screens are restored while the closing screen is still registered and in
    /// the hierarchy, since GetJoinCurrency starts from its transform. Only then is it removed and
    /// closed and the remaining screens refreshed.
    /// </summary>
    private void CloseUIImp(string name)
    {
        ScreenBase screenBase;
        if (uiContainer.TryGetValue(name, out screenBase))
        {
            SetCurrencyByCloseUI(screenBase);
            ResumeHideScreen(screenBase);
            uiStatus.Remove(uiContainer[name]);
            uiContainer.Remove(name);
            screenBase.Close();
            RefreshAllScreen();
            screenBase = null;

        }
    }

    /// <summary>
    /// UIScreen的名字
    /// </summary>
    public void CloseUI(string name)
    {


        // A screen still loading cannot be closed yet, so a coroutine closes it once its load
        // completes.
        if (loadingList.ContainsKey(name))
        {
            CoroutineMgr.Instance.StartCoroutine(EWorkType.UI,CloseLoadingUI(name));
            return;
        }

        CloseUIImp(name);
    }

    public void HideUI(string name)
    {

    }

    private void RefreshAllScreen()
    {
        foreach (var item in uiContainer.Values)
        {
            item.Refresh();
        }
    }
    #endregion

    /// <summary>
    /// Sets the root's size delta to zero, so its rect matches the area spanned by its anchors.
    /// </summary>
    private void ScreenMaskHandler()
    {
        float ratio = (float)Screen.width / (float)Screen.height;
        if (ratio > 1.7786459f)
        {
            uiRoot.rectTransform().sizeDelta = Vector2.zero;
        }
        else
        {
            uiRoot.rectTransform().sizeDelta = Vector2.zero;
        }
    }

    /// <summary>
    /// Converts through shared viewport coordinates; the z from the first step is a distance from
    /// the other camera, which ViewportToWorldPoint then applies as a distance from the UI camera.
    /// </summary>
    public Vector3 PosConvertToUiPos(Vector3 wPos, Camera other)
    {
        var otherCameraPos = other.WorldToViewportPoint(wPos);
        return uiCamera.ViewportToWorldPoint(otherCameraPos);
    }

    /// <summary>
    /// Added to the root the first time it is needed; stays null while no root is set.
    /// </summary>
    public CanvasGroup uiCanvasGroup
    {
        get
        {
            if (_uiCanvasGroup == null && uiRoot)
            {
                _uiCanvasGroup = uiRoot.gameObject.AddComponent<CanvasGroup>();
            }
            return _uiCanvasGroup;
        }
    }

    //是否立刻实现两个控件的渐显渐隐效果
    public void ExcessiveGradualUI(bool isEnter, bool isExcessive = true)
    {
        // With isExcessive, alpha snaps to a start value and UpdateGradualUI fades it. Entering
        // starts at 1 and fades to 0, leaving starts at 0 and fades to 1. Without it, the end
        // value is set at once.
        if (uiCanvasGroup)
        {
            if (isExcessive)
            {
                if (isEnter)
                {
                    uiCanvasGroup.alpha = 1;
                }
                else
                {
                    uiCanvasGroup.alpha = 0;
                }
                this.StartCoroutine(UpdateGradualUI(isEnter));
            }
            else
            {
                if (isEnter)
                {
                    uiCanvasGroup.alpha = 0;
                }
                else
                {
                    uiCanvasGroup.alpha = 1;
                }
            }
        }
        
    }

    private IEnumerator UpdateGradualUI(bool isEnter)
    {
        bool isUpdate = true;
        while (isUpdate)
        {
            yield return null;

            if (isEnter)
            {
                // Rate of 2 per second: a full fade takes about half a second, for example about
                // 0.033 per frame at 60 frames per second, with the final value clamped.
                uiCanvasGroup.alpha -= Time.deltaTime * 2;
                if (uiCanvasGroup.alpha <= 0)
                {
                    uiCanvasGroup.alpha = 0;
                    isUpdate = false;
                }
            }
            else
            {
                uiCanvasGroup.alpha += Time.deltaTime * 2;
                if (uiCanvasGroup.alpha >= 1)
                {
                    uiCanvasGroup.alpha = 1;
                    isUpdate = false;
                }
            }

        }
    }


    /// <summary>
    /// Escape closes the highest-order registered screen that has enableMask, skipping screens
    /// without it, and closes at most one per press.
    /// </summary>
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("按下ESC");
            List<ScreenBase> lst = new List<ScreenBase>();
            if (uiContainer != null && uiContainer.Values != null)
            {
                foreach (var item in uiContainer.Values)
                {
                    lst.Add(item);
                }

                lst.Sort((a, b) => { return b.order.CompareTo(a.order); });
                for (int i = 0; i < lst.Count; i++)
                {
                    if (lst[i].ctrl == null) continue;
                    if (lst[i].ctrl.enableMask)
                    {
                        CloseUI(lst[i]);
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reparents the object under the fight background held by CameraMgr and resets its local
    /// position and scale; does nothing if either is missing.
    /// </summary>
    public void ShowMapTx(GameObject game)
    {
        if (game != null && CameraMgr.Instance.m_fightBg != null)
        {
            game.transform.SetParent(CameraMgr.Instance.m_fightBg.transform);
            game.transform.localPosition = Vector3.zero;
            game.transform.localScale = Vector3.one;
        }
    }
}
