/*
 * Rebuilds the row of pet cells from a list of pet limit entries. The container is emptied, then
 * the pet template is cloned once for each entry. Each clone is wrapped in a CommonPetScreen whose
 * click callback opens the pet info window for that id, then it is initialised, filled with the
 * pet id and activated.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TMPro;
using System;
using Data;

public class ItemRightInfoSetPetScreen : SubScreenBase
{
    private ItemRightInfoSetPetCtrl m_Ctrl;

    public ItemRightInfoSetPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoSetPetCtrl)ctrl;
    }

    public void Updata(List<petEquipLimitInfo> limitInfos)
    {
        m_Ctrl.petObj.DelChildren();
        // An empty list leaves the container empty. A null list throws on Count.
        for (int i = 0; i < limitInfos.Count; i++)
        {
            CommonPetCtrl item = UnityEngine.Object.Instantiate(m_Ctrl.petCtrl, m_Ctrl.petObj);
            // The callback gets the id from CommonPetScreen, so the info window opens for the pet
            // in the clicked cell.
            CommonPetScreen screen = new CommonPetScreen(item, new CommonPetScreenParameter((id) =>
            {
                SingletonMono<GameUIManager>.Instance.OpenUI<CommonPetInfoScreen>(new CommonPetInfoScreenParameter(id));
            }));
            // Init runs before UpdatePet and SetPetId so that the screen is set up before it is
            // filled.
            screen.Init();
            screen.UpdatePet(limitInfos[i].petId, 0, 0, true);
            screen.SetPetId(limitInfos[i].petId);
            item.SetActiveEx(true);
        }
    }
}
