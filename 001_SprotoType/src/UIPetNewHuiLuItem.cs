/*
 * Renders one candidate row in the reheating list: Updata shows four stat values and marks index 0
 * with the recommend object, and a click broadcasts the row's 1-based position through
 * OnClickMeltedItem for the parent screen to send.
 */
using System;
using System.Collections.Generic;
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIPetNewHuiLuItemCtrl : UISubCtrlBase
{
    public Button btn;
    public GameObject recommend;
    public List<TextMeshProUGUI> symbols1;

}

public class UIPetNewHuiLuItemScreen : SubScreenBase
{
    private UIPetNewHuiLuItemCtrl m_Ctrl;
    private int Index;

    public UIPetNewHuiLuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetNewHuiLuItemCtrl;
		// Clearing first keeps a reused cell from stacking several click handlers.
		m_Ctrl.btn.onClick.RemoveAllListeners();
		m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void Updata(PetInitReHeatInfo heatPet,int index, PetInfo pet)
    {
        Index = index;
        if(index==0)
        {
            m_Ctrl.recommend.SetActive(true);
        }
        else
        {
            m_Ctrl.recommend.SetActive(false);
        }
        m_Ctrl.symbols1[0].text = heatPet.hp.ToString();
        m_Ctrl.symbols1[1].text = heatPet.physicalAttack.ToString();
        m_Ctrl.symbols1[2].text = heatPet.physicalDefense.ToString();
        m_Ctrl.symbols1[3].text = heatPet.agile.ToString();
    }

    public  void OnClick()
    {
        // Adding 1 makes the first row 1, which the parent sends as is.
        EventManager.OnClickMeltedItem.BroadcastMessage(Index + 1);
    }
}
