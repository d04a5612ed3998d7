/*
 * Writes a property summary of an item definition into one text field.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;
using TMPro;

public class ItemRightInfoPropertyScreen : SubScreenBase
{
    private ItemRightInfoPropertyCtrl m_Ctrl;

    public ItemRightInfoPropertyScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoPropertyCtrl)ctrl;
    }

    public void Updata(ItemDefine define)
    {
        // StringUtil.SetProperty builds the whole string from the definition; the true flag is
        // passed through unchanged.
        m_Ctrl.property.text = StringUtil.SetProperty(define, true);
    }
}
