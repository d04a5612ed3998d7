/*
 * Drives one duration cell in the reusable list: Updata stores a minute count, shows it as hours
 * and reapplies the cell's remembered highlight. Clicking broadcasts the minutes on OnXuanShangSj,
 * clears the highlight of every other cell in the same layout and highlights this one, which gives
 * single selection across the list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using SprotoType;
using Data;
using Sproto;


public class UIFaBuXuanShangRightItemScreen : SubScreenBase
{
    UIFaBuXuanShangRightItemCtrl m_Ctrl;
    ScrollCellParameter m_Param;
    private int time;
    private bool isSelet;

    public UIFaBuXuanShangRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFaBuXuanShangRightItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Cells are reused, so old listeners are cleared before binding; otherwise OnClick could
        // fire more than once per tap.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        EventManager.OnXuanShangSj.BroadcastMessage(time);
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            var _item = item as UIFaBuXuanShangRightItemScreen;
            if (_item != this)
            {
                _item.OnSelect(false);
            }
        }
        OnSelect(true);
    }

    public void Updata(int _time)
    {
        time = _time;
        SetTime();
        // Reapplies the stored isSelet so a recycled cell's highlight matches the state kept in
        // this screen.
        OnSelect(isSelet);
    }

    private void SetTime()
    {
        // time is in minutes: 90 gives hour 1 and fraction 0.5, shown as "1.5h"; 120 gives
        // fraction 0, shown as "2h".
        int _hour = time / 60;
        float _min = (float)(time - _hour * 60) / 60;
        if (_min > 0)
        {
            m_Ctrl.txt.text = (_hour + _min) + "h";
        }
        else
        {
            m_Ctrl.txt.text = _hour + "h";
        }
    }

    private void OnSelect(bool selected)
    {
        isSelet = selected;
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
}
