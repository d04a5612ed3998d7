/*
 * Prepares the list on the UIBillboardLuckyDownCtrl view: OnInit casts the controller, then
 * InitScreen makes its reuse layout build CreateFamilyItemScreen cells, sends each cell refresh to
 * OnUpdate, which changes nothing, and sets the count to zero so the list opens empty.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// 宝图排行长老点击后显示的布告栏逻辑
/// </summary>
public class UIBillboardLuckyDownScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardLuckyDownCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardLuckyDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardLuckyDownCtrl;

        InitScreen();
    }

    private void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(CreateFamilyItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell = OnUpdate;
        m_Ctrl.reuseLayout.cellCount = 0;
    }

    private void OnUpdate(SubScreenBase subScreen, int index)
    {
    }
}
