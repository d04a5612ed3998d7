/*
 * Inspector settings for a UI screen, such as priority, hide mode, mask and UI type, plus the
 * ScreenBase it shows on Start.
 */
using UnityEngine;

public class UICtrlBase : MonoBehaviour
{
    [Header("优先级")]
    public UIPriority priority;
    [Header("隐藏模式")]
    public HideScreenMode hideScreen;
    [Header("是否开启遮罩")]
    public bool enableMask;
    [Header("遮罩颜色")]
    public Color maskCol;
    [Header("一直显示")]
    public bool alwaysShow;
    [Header("是否参与显示资源")]
    public bool isJoinCurrecy;
    [Header("资源显示模式")]
    public ECurrecyShowMode currecyShowMode;
    [Header("UI类型")]
    public EUIType uIType;
    [Header("是否显示动画")]
    public bool isShowAnimation;
    [HideInInspector]
    public ScreenBase screenBase;

    /// <summary>
    /// Showing starts when Unity calls Start, if a ScreenBase was set from code; without one
    /// nothing happens.
    /// </summary>
    public virtual void Start()
    {
        if (screenBase != null)
        {
            screenBase.Show();
        }
    }
}
