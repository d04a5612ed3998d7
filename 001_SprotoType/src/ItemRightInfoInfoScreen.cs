/*
 * Puts an item description, looked up by id, into one text field.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class ItemRightInfoInfoScreen : SubScreenBase
{
    private ItemRightInfoInfoCtrl m_Ctrl;

    public ItemRightInfoInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoInfoCtrl)ctrl;
    }

    public void Updata(long description)
    {
        // The id is passed straight to DataManager, and its returned string replaces any earlier
        // text.
        m_Ctrl.symbol.text = SingletonTemplate<DataManager>.Instance.GetItemDescriptionById(description);
    }
}
