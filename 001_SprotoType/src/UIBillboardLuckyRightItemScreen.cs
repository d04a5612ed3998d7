/*
 * Cell screen for the UIBillboardLuckyRightCtrl list: OnInit keeps the controller cast to
 * UIBillboardLuckyRightItemCtrl, and Updata leaves the title, item template and parent transform
 * as they are.
 */
using UnityEngine.UI;

public class UIBillboardLuckyRightItemScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardLuckyRightItemCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardLuckyRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardLuckyRightItemCtrl;


    }

    public void Updata()
    {

    }
}
