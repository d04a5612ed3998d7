/*
 * Runs one toggle cell of a selection list. OnInit wires the toggle, and turning it on passes this
 * cell's index to the owning UINetSelectScreen's onSelect callback. UpdateScreen sets the label
 * text. OnDisable removes the listener that OnInit added.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;
using UnityEngine.Events;

public class UINetSelectItemScreen : SubScreenBase {

    private UINetSelectItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private UINetSelectScreen parent;
    public UINetSelectItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINetSelectItemCtrl;
        m_Param = param as ScrollCellParameter;
        parent = ctrl.parentScreen as UINetSelectScreen;
        m_Ctrl.tog.onValueChanged.AddListener(OnValueChanged);
    }

    public override void OnDisable()
    {
        base.OnDisable();
        m_Ctrl.tog.onValueChanged.RemoveListener(OnValueChanged);
    }

    void OnValueChanged(bool isOn)
    {
        if (isOn)
        {
            // Only turning the toggle on reports the index, and a null onSelect is skipped. parent
            // is set in OnInit, so the owning screen must be a UINetSelectScreen.
            parent.m_Param.onSelect?.Invoke(m_Param.index);
        }
    }

    public void UpdateScreen(string content)
    {
        m_Ctrl.txt.text = content;
    }
}
