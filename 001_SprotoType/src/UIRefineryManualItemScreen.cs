using UnityEngine;
using TMPro;
using Data;

/// <summary>
/// 界面
/// </summary>
public class UIRefineryManualItemScreen : SubScreenBase
{
    //组件
    private UIRefineryManualItemCtrl m_Ctrl;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_ctrl">ctrl</param>
    /// <param name="parameter">参数</param>
    public UIRefineryManualItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRefineryManualItemCtrl;
    }

    /// <summary>
    /// 更新
    /// </summary>
    /// <param name="id"></param>
    /// <param name="type"></param>
    public void UpdataItem(long id, RefineryManualType type)
    {
        // One background is shown for the tab type; an unknown type hides all three.
        m_Ctrl.bg1.SetActive(type == RefineryManualType.A);
        m_Ctrl.bg2.SetActive(type == RefineryManualType.B);
        m_Ctrl.bg3.SetActive(type == RefineryManualType.C);

        //更新item
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        // A new UICommonItemScreen is built on every update and must be initialised before the
        // item id is applied.
        itemScreen.Init();
        itemScreen.UpdateItemById(id);
    }
}
