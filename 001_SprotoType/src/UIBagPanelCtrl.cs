/*
 * Holds the bag panel's scene references: the close button, the four mode tabs, each view's
 * controls, the depot tab title and the reskin image list. It also defines the parameter that
 * chooses the starting mode.
 */
using Data;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIBagPanelCtrl : UICtrlBase
{
    public Button btnClose;
    public Tab tabBag;
    public Tab tabRepository;
    public Tab tabOldfRepository;
    public Tab tabMap;
    public UIBagMapCtrl mapCtrl;
    public UIBagBaseCtrl baseCtrl;
    public UIBagBoxCtrl boxCtrl;
    public UIBagRespotiCtrl respotiCtrl;
    public UIBagOldRespotiCtrl oldRespotiCtrl;
    public TextMeshProUGUI txtChangku;
    public UIImgHuanPi huanPi;
}

public class UIBagPanelScreenParam : ScreenParameter
{
    public EUIBagMode mode;

    public UIBagPanelScreenParam(EUIBagMode _mode)
    {
        this.mode = _mode;
    }
}
