/*
 * Each cell of the date list is a button labelled with one record date. Updata stores the date
 * string and the record type and sets the label, so a later click opens UIRecordScreen for that
 * date and type.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;

public class UIBourseRecordItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txt;
    public Button btn;
}

public class UIBourseRecordItemScreen : SubScreenBase
{
    private UIBourseRecordItemCtrl m_Ctrl;
    int type;
    string date;

    public UIBourseRecordItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
       : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseRecordItemCtrl;

        // Cells are reused, so clearing listeners first keeps a repeated OnInit from stacking
        // several click handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            GameUIManager.Instance.OpenUI<UIRecordScreen>(new UIRecordScreenParameter(type, date),true);
        });
    }

    public void Updata(string str,int _type)
    {
        type = _type;
        date = str;
        m_Ctrl.txt.text = str;
    }
}
