using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds the home screen's sub-panel controllers and button references set in the scene. This class
/// has no logic of its own.
/// </summary>
public class UIHomeCtrl : UICtrlBase
{
    /// <summary>
    /// 基本信息面板
    /// </summary>
    public UserBaseInfoCtrl userBaseInfoCtrl;

    /// <summary>
    /// 任务面板
    /// </summary>
    public TaskPanelCtrl taskPanelCtrl;

    /// <summary>
    /// 地图面板（小地图）
    /// </summary>
    public MapPanelCtrl mapPanelCtrl;

    /// <summary>
    /// 底部面板
    /// </summary>
    public BottomModulePanelCtrl bottomModulePanelCtrl;

    /// <summary>
    /// 手机功能面板
    /// </summary>
    public PhoneInfoPanelCtrl phoneInfoPanelCtrl;

    public Button btnSwitchRole;     //切换至地图boss

    public Button btnBumpEnemy;

    public Button btnHead;   //左上角角色头像

    public Button btnBumpEnemy2;

    public Button btnAssA;//目标选择

    public Button geRenChangKu;//个人禅库

    public UIImgHuanPi huanPi;//更换图片，去掉ab报

}
