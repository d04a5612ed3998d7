/*
 * Shows one name and value row: the constructor casts the base controller to the text holder,
 * UpdateItem overwrites both labels, and destruction removes the row's GameObject.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UIItemEquipAttrItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtName;
    public TMPro.TextMeshProUGUI txtValue;
}

public class UIItemEquipAttrItemScreen : SubScreenBase
{
    private UIItemEquipAttrItemCtrl m_Ctrl;
    public UIItemEquipAttrItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
        // If the controller is not a UIItemEquipAttrItemCtrl, the cast yields null and UpdateItem
        // would then fail.
        m_Ctrl = ctrl as UIItemEquipAttrItemCtrl;
    }

    public void UpdateItem(string name,string value)
    {
        m_Ctrl.txtName.text = name;
        m_Ctrl.txtValue.text = value;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Runs after the base teardown, removing the row object itself.
        GameObject.Destroy(ctrl.gameObject);
    }
}
