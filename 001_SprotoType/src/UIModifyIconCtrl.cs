/*
 * Holds the references for the icon-change screen, and the parameter carrying the callback that
 * receives the chosen icon index.
 */
using System;
using UnityEngine.UI;


/// <summary>
/// 更改头像
/// </summary>
public class UIModifyIconCtrl : UICtrlBase
{
    public Image imgIcon;
    public ReuseLayout reuseLayout;
    public Button btn;
    public Button btnClose;
    public UIImgHuanPi huanPi ;
    
}

public class UIModifyIconScreenParameter : ScreenParameter
{
    public Action<int> action;

    public UIModifyIconScreenParameter(Action<int> action)
    {
        this.action = action;
    }
}
