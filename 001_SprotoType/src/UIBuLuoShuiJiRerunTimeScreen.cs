using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

public class UIBuLuoShuiJiRerunTimeScreen : SubScreenBase
{
    UIBuLuoShuiJiRerunTimeCtrl m_Ctrl;

    private bool isSelcct = false;
    private NewRandomPkRec_GetRandomPkVideos.response.timesInfo timesInfo;

    private UIBuLuoShuiJiRerunScreen meleeRerunScreen;

    public UIBuLuoShuiJiRerunTimeScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIBuLuoShuiJiRerunTimeCtrl;

        // Cells are reused, so old listeners are cleared first; otherwise a second OnInit would
        // make one press call OnClick twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        // SetTime clears every cell's highlight, so OnSelected(true) must come after it.
        meleeRerunScreen.SetTime(timesInfo);//将数据传给父节点

        OnSelected(true);
    }

    public void Updata(NewRandomPkRec_GetRandomPkVideos.response.timesInfo _timesInfo, UIBuLuoShuiJiRerunScreen _meleeRerunScreen)
    {
        meleeRerunScreen = _meleeRerunScreen;

        timesInfo = _timesInfo;
        m_Ctrl.txtTime.text = string.Format("{0}-{1}-{2}", timesInfo.year, timesInfo.month, timesInfo.day);
        // isSelcct belongs to the cell rather than the date, so a reused cell keeps its previous
        // highlight state.
        OnSelected(isSelcct);
    }

    public void OnSelected(bool b)
    {
        isSelcct = b;
        m_Ctrl.select.SetActiveEx(b);
    }
}
