/*
 * MonoBehaviour for a child UI element. It finds its parent UICtrlBase by searching upward,
 * exposes that controller's screen, and forwards Unity's enable and disable events to an attached
 * SubScreenBase when one is set.
 */
using UnityEngine;

/// <summary>
/// 子UI控制器脚本(继承自MonoBehavior)
/// </summary>
public class UISubCtrlBase : MonoBehaviour
{
    private int _index;

    public int index
    {
        get
        {
            return _index;
        }
        set
        {
            _index = value;
        }
    }
    //父节点UI控制器
    private UICtrlBase _parentCtrl;
    public UICtrlBase parentCtrl
    {
        get 
        {
            // The search runs on every read and looks at this object and its parents. The last
            // non-null result is cached, so after the controller is lost the old one is still
            // returned.
            var ctrl = GetComponentInParent<UICtrlBase>();
            if (ctrl != null)
                _parentCtrl = ctrl;
            return _parentCtrl;
        }
    }
    //父节点UI
    public ScreenBase parentScreen
    {
        get 
        {
            // Logs a warning and returns null when no parent controller is found.
            if (parentCtrl == null)
            {
                Debug.LogWarning(this + "   GetComponentInParent<UICtrlBase> = null");
                return null;
            }
            return parentCtrl.screenBase;
        }
    }

    /// <summary>
    /// 管理器界面
    /// </summary>
    [HideInInspector]
    public SubScreenBase screenBase;
    [HideInInspector]
    public bool isJoinReuse = false; //是否加入DataGrid复用机制。
    /// <summary>
    /// 当该UI对象被激活时调用
    /// </summary>
    private void OnEnable()
    {
        // Nothing is forwarded until screenBase has been assigned.
        if (screenBase != null)
        {
            screenBase.OnEnable();
        }
    }
    /// <summary>
    /// 当此UI对象不激活时调用
    /// </summary>
    private void OnDisable()
    {
        if (screenBase != null)
        {
            screenBase.OnDisable();
        }
    }
}
