/*
 * A sub-screen for one row of the right pet panel. It takes its UIBillboardPetRightItemCtrl at
 * init, and Updata writes the text passed in to the gift label.
 */
using DG.Tweening;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIBillboardPetRightItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtName;
    public TextMeshProUGUI txtGift;
}

public class UIBillboardPetRightItemScreen : SubScreenBase
{
    private UIBillboardPetRightItemCtrl m_Ctrl;

    public UIBillboardPetRightItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBillboardPetRightItemCtrl;
    }

    /// <summary>
    /// Only the gift label is written; txtName is never set here.
    /// </summary>
    public void Updata(string txt)
    {
        m_Ctrl.txtGift.text = txt;
    }
}
