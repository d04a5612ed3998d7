/*
 * Builds one floor row. Updata writes the floor label from the first entry and clones the hidden
 * item template once per entry under the container, giving each clone its own item screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using SprotoType;

public class UIFuBenItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txt;
    public UIFuBenItemItemCtrl itemCtrl;
    public Transform trans;
}

public class UIFuBenItemScreen : SubScreenBase
{
    private UIFuBenItemCtrl m_Ctrl;

    public UIFuBenItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFuBenItemCtrl;

        // The template stays hidden and serves only as the source of clones.
        m_Ctrl.itemCtrl.SetActiveEx(false);
    }

    public void Updata(List<Data.mowangFubenInfo> infos)
    {
        // Old clones are removed first so rows reused by the layout do not accumulate icons.
        m_Ctrl.trans.DelChildren();
        m_Ctrl.txt.text = infos[0].floor.ToString() + "F";
        foreach (var item in infos)
        {
            UIFuBenItemItemCtrl itemCtrl = GameObject.Instantiate(m_Ctrl.itemCtrl,m_Ctrl.trans);
            UIFuBenItemItemScreen screen = new UIFuBenItemItemScreen(itemCtrl, null);
            screen.Init();
            screen.Updata(item.itemType);
            itemCtrl.SetActiveEx(true);
        }
    }
}
