/*
 * Provides the base classes for UI screens and their sub-screens. A ScreenBase owns a UICtrlBase
 * instance, a list of SubScreenBase children and a list of EventHelper registrations. Its
 * lifecycle runs Init, then LoadSuccessed, then Show or Hide, then Close. Close tears down the
 * children and events, broadcasts OnCloseUI, calls OnClose and destroys the ctrl's GameObject. A
 * SubScreenBase binds to a UISubCtrlBase and writes itself back into ctrl.screenBase.
 * ScreenParameter carries the arguments a screen is opened with.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using System.Linq;

#region 参数
/// <summary>
/// Parameter for scroll-list cells, giving the cell's index and the ReuseLayout it belongs to.
/// </summary>
public class ScrollCellParameter : ScreenParameter
{
    public int index;
    public ReuseLayout reuseLayout;
    public ScrollCellParameter(int _index, ReuseLayout _reuseLayout)
    {
        index = _index;
        reuseLayout = _reuseLayout;
    }
}
/// <summary>
/// Empty base; screens cast param back to the subclass they expect.
/// </summary>
public class ScreenParameter
{

}
#endregion

#region 子界面

public abstract class SubScreenBase
{
    protected ScreenParameter param;
    public UISubCtrlBase ctrl { get; protected set; }

    /// <summary>
    /// Parent screen, copied from ctrl.parentScreen in Init; ReBind does not update it.
    /// </summary>
    protected ScreenBase agy;
    /// <summary>
    /// Only binds the ctrl; OnInit waits for Init. CreateSubScreen builds subclasses through
    /// Activator with (ctrl, param), so subclasses need a constructor with that shape.
    /// </summary>
    public SubScreenBase(UISubCtrlBase _ctrl, ScreenParameter parameter = null)
    {
        param = parameter;
        ctrl = _ctrl;
        ctrl.screenBase = this;
    }
    /// <summary>
    /// Moves this sub-screen onto another ctrl and runs OnInit again, without calling Init.
    /// </summary>
    public virtual void ReBind(UISubCtrlBase _ctrl)
    {
        ctrl = _ctrl;
        ctrl.screenBase = this;
        OnInit();
    }
    /// <summary>
    /// Breaks the link in both directions; Show, Hide and IsShow need a ctrl, so call ReBind before
    /// using them again.
    /// </summary>
    public virtual void UnBind()
    {
        ctrl.screenBase = null;
        ctrl = null;
    }
    public void Init()
    {
        agy = ctrl.parentScreen;
        OnInit();
    }
    public void Destroy()
    {
        OnDestroy();
    }
    protected virtual void OnInit() { }
    protected virtual void OnDestroy() { }

    public virtual void OnEnable() { }
    public virtual void OnDisable() { }
    public virtual void Show() { ctrl.SetActiveEx(true); }
    public virtual void Hide() { ctrl.SetActiveEx(false); }
    /// <summary>
    /// activeSelf reads only this object's own flag, not whether its parents are active.
    /// </summary>
    public bool IsShow() { return ctrl.gameObject.activeSelf; }
}
#endregion

#region ===界面基类定义===
public abstract class ScreenBase
{
    protected ScreenParameter param;
    private GameObject _perfab;
    private GameObject maskObj;
    /// <summary>
    /// 对应Perfab名称
    /// </summary>
    public string prefabName { get; private set; }
    /// <summary>
    /// 资源是否加载成功
    /// </summary>
    public bool isLoadSuccessed { get; private set; }
    /// <summary>
    /// 界面是否正在关闭
    /// </summary>
    public bool isClosing { get; private set; }
    /// <summary>
    /// 本地Perfab实例
    /// </summary>
    public UICtrlBase ctrl;
    /// <summary>
    /// 预制子节点列表
    /// </summary>
    protected List<SubScreenBase> subScreenList = new List<SubScreenBase>();

    public int order;
    /// <summary>
    /// Registered EventHelpers, released by ClearFEvents when the screen closes.
    /// </summary>
    private List<EventHelper> ReseaseList = new List<EventHelper>();

    /// <summary>
    /// Decides in CloseSelf whether the screen closes itself or through GameUIManager.
    /// </summary>
    private bool isClone;
    public ScreenBase(string name, ScreenParameter parameter)
    {
        // prefabName stores the asset bundle name that UIAtlasManager maps the given name to.
        prefabName = SingletonTemplate<UIAtlasManager>.Instance.GetABName(name);
        param = parameter;
    }
    public void Init()
    {
        isClosing = false;
        OnInit();
    }

    public void SetIsClone(bool _isClone)
    {
        isClone = _isClone;
    }

    /// <summary>
    /// Replaces the parameter, destroys all sub-screens and runs OnInit again; isClosing is left
    /// unchanged.
    /// </summary>
    public void ReInit(ScreenParameter _param)
    {
        param = _param;
        ClearSubScreens();
        OnInit();
    }
    /// <summary>
    /// Returns the first match in creation order, or null if none matches.
    /// </summary>
    public SUB GetSubScreen<SUB>() where SUB : SubScreenBase
    {
        foreach (var subscreen in subScreenList)
        {
            if (subscreen is SUB)
            {
                return (subscreen as SUB);
            }
        }
        return default(SUB);
    }
    public List<SUB> GetSubScreens<SUB>() where SUB : SubScreenBase
    {
        List<SUB> screens = new List<SUB>();
        foreach (var subscreen in subScreenList)
        {
            if (subscreen is SUB)
            {
                screens.Add(subscreen as SUB);
            }
        }
        return screens;
    }

    public SUB CreateSubScreen<SUB>(UISubCtrlBase ctrl, ScreenParameter param = null) where SUB : SubScreenBase
    {
        try
        {
            // If the constructor or Init throws, null is returned and the sub-screen is not added
            // to the list.
            SUB subScreenBase = System.Activator.CreateInstance(typeof(SUB), ctrl, param) as SUB;
            subScreenBase.Init();
            subScreenList.Add(subScreenBase);
            return subScreenBase;
        }
        catch (Exception)
        {
            return default(SUB);
        }
    }

    public void SetMask()
    {
        // Full-screen Image plus Button, so clicks behind the screen land on the mask.
        maskObj = new GameObject("Mask", typeof(RectTransform), typeof(Image), typeof(Button));
        maskObj.transform.parent = ctrl.transform;
        maskObj.transform.localPosition = Vector3.zero;
        maskObj.transform.localScale = Vector3.one;
        // Sibling index 0 draws the mask behind the screen's other children.
        maskObj.transform.SetSiblingIndex(0);
        maskObj.GetComponent<RectTransform>().sizeDelta = new Vector2(SingletonMono<GameUIManager>.Instance.uiCanvas.rectTransform().rect.width, SingletonMono<GameUIManager>.Instance.uiCanvas.rectTransform().rect.height);
        maskObj.GetComponent<Image>().color = ctrl.maskCol;
        // By default a click on the mask closes the screen; subclasses can override OnClickMask.
        maskObj.GetComponent<Button>().onClick.AddListener(OnClickMask);
    }

    protected virtual void OnClickMask()
    {
        CloseSelf();
    }

    public void OpenAnimation()
    {
        Sequence seq = DOTween.Sequence();
        ctrl.transform.localScale = Vector3.zero;
        // SetUpdate(true) ignores timeScale. Scale goes from 0 to 1.1 in 0.15s, then to 1 in 0.1s,
        // about 0.25s in total.
        Tweener ts = ctrl.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.15f).SetUpdate(true);
        Tweener ts_2 = ctrl.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f).SetUpdate(true);
        seq.Append(ts).Append(ts_2);
    }

    public void CloseAnimation(TweenCallback onComplete)
    {
        Sequence seq = DOTween.Sequence();
        Tweener ts = ctrl.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.15f).SetUpdate(true);
        Tweener ts_2 = ctrl.transform.DOScale(new Vector3(0f, 0f, 0f), 0.1f).SetUpdate(true);
        // onComplete runs only after the scale has shrunk to 0.
        seq.Append(ts).Append(ts_2).OnComplete(onComplete);
    }

    public virtual void Refresh()
    {
    }
    /// <summary>
    /// 当本地perfab实例初始化的时候
    /// </summary>
    protected virtual void OnInit()
    {

    }
    /// <summary>
    /// 界面需要等待网络数据
    /// </summary>
    /// <returns></returns>
    public virtual List<string> IsWaitNetData()
    {
        // Null means the screen waits for no network data.
        return null ;
    }
    /// <summary>
    /// 资源加载成功
    /// </summary>
    public void LoadSuccessed()
    {
        isLoadSuccessed = true;
        OnLoadSuccessed();
    }
    /// <summary>
    /// 当加载成功的时候
    /// </summary>
    protected virtual void OnLoadSuccessed()
    {

    }
    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        // Listeners hear about the screen before its OnShow runs.
        EventManager.OnOpenUI.BroadcastMessage(this);
        OnShow();
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        OnHide();
    }
    protected virtual void OnShow()
    {

    }
    protected virtual void OnHide()
    {

    }
    /// <summary>
    /// 当关闭资源的时候
    /// </summary>
    protected virtual void OnClose()
    {

    }
    protected void CloseSelf()
    {
        if(isClone)
        {
            Close();
        }
        else
        {
            SingletonMono<GameUIManager>.Instance.CloseUI(this);
        }
       
    }

    public void RegisterFEvent(EventHelper resease)
    {
        ReseaseList.Add(resease);
    }

    public void RegisterScreenClose(Button btn)
    {
        // A null button is skipped.
        btn?.onClick.AddListener(CloseSelf);
    }

    public void DelSubScren(SubScreenBase subScreenBase)
    {
        if (null != subScreenBase)
        {
            subScreenBase.Destroy();
            subScreenList.Remove(subScreenBase);
        }
    }
    public void ClearSubScreens<T>() where T:SubScreenBase
    {
       for(int i = 0; i < subScreenList.Count; i++)
        {
            // After RemoveAt, i-- keeps the loop on the element that shifted down. For example,
            // with [A, B] both of type T, removing index 0 moves B to 0 and i comes back to 0.
            if(subScreenList[i] is T)
            {
                subScreenList[i].Destroy();
                subScreenList.RemoveAt(i);
                i--;
            }
        }
    }
    public void ClearSubScreens()
    {
        // All are destroyed first and the list is cleared afterwards, because removing inside a
        // foreach would throw.
        foreach (var subScreenBase in subScreenList)
        {
            subScreenBase.Destroy();
        }
        subScreenList.Clear();
    }

    public void ClearFEvents()
    {
        foreach(var item  in ReseaseList)
        {
            item.Resease();
        }
        ReseaseList.Clear();
    }

    public void Close()
    {
        // Children and events are released before OnClose, and ctrl is destroyed last, so OnClose
        // can still use ctrl.
        ClearSubScreens();
        ClearFEvents();
        isClosing = true;
        EventManager.OnCloseUI.BroadcastMessage(this);
        OnClose();
        ctrl.SetActiveEx(false);
        GameObject.Destroy(ctrl.gameObject);
    }
}
#endregion ===界面基类定义===
