/*
 * Shows an item's PVP or PVE upgrade values as rows on preplaced attribute controls, pairing each
 * value with a fixed localized name by position.
 */
using System.Collections.Generic;
using UnityEngine.UI;

public class UIItemEquipPVPCtrl : UISubCtrlBase
{
    public List<UIItemEquipAttrItemCtrl> attrList;
}

public class UIItemEquipPVPScreen : SubScreenBase
{
    private UIItemEquipPVPCtrl m_Ctrl;
    public UIItemEquipPVPScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        // Message ids for the row names, by position; four are listed.
        names = new List<long> { 31373, 31375, 31376, 31377 };
    }

	//-----------------------------------------------------------------------
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemEquipPVPCtrl;


    }

    List<long> names;
    /// <summary>
    /// Values must have no more entries than names and attrList. Value i goes to row i, labeled
    /// names[i] and shown as "+value".
    /// </summary>
    public void UpdateScreen(List<long> values)
    {
        int index = 0;

        foreach (var value in values)
        {
            m_Ctrl.parentScreen.CreateSubScreen<UIItemEquipAttrItemScreen>(m_Ctrl.attrList[index]).UpdateItem(LanguageUtil.GetLanguageMsgByID(names[index]), "+" + value);
            index++;
        }
    }


}
