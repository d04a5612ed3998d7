using UnityEngine;
using Data;

public class UIPetRiseItemScreen : SubScreenBase
{
    UIPetRiseItemCtrl m_Ctrl;

    public UIPetRiseItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = this.ctrl as UIPetRiseItemCtrl;
    }

    /// <summary>
    /// itemId takes precedence over currencyType, so pass -1 for the unused one. enough picks the green
    /// or red label, and the icon is fitted to 60x60.
    /// </summary>
    public void Update(int itemId,int currencyType,bool enough,string str)
    {
        // A new wrapper is built on every call over the same control.
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.UICommonItem);
        if (itemId > 0)
        {
            itemScreen.UpdateItemById(itemId);
        }
        else if (currencyType > 0) 
        {
            itemScreen.UpdateItemByType((activityrequirecurrencyEnumA)currencyType);
        }
        UITool.SetImageSize(itemScreen.m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(60, 60));
        if (enough)
        {
            m_Ctrl.green.text = str;
            m_Ctrl.green.gameObject.SetActiveEx(true);
            m_Ctrl.red.gameObject.SetActiveEx(false);
        }
        else
        {
            m_Ctrl.red.text = str;
            m_Ctrl.green.gameObject.SetActiveEx(false);
            m_Ctrl.red.gameObject.SetActiveEx(true);
        }
    }
}
