/*
 * One row of the manor right-hand list: OnInit keeps the controller cast, and Updata writes the
 * given string to the gift label while the name label keeps whatever text it already has.
 */
using UnityEngine.UI;

public class UIBillboardManorRightItemScreen : SubScreenBase
{
    /// <summary> ctrl对象 </summary>
    private UIBillboardManorRightItemCtrl m_Ctrl;

    //------------生命周期---------------

    /// <summary>
    /// 构造函数
    /// </summary>
    public UIBillboardManorRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardManorRightItemCtrl;


    }

    public void Updata(string txt)
    {
        m_Ctrl.txtGift.text = txt;
    }
}
