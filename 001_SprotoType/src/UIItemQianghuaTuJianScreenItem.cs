/*
 * Draws one row per upNeedInfo entry: the level label and the PvP and PvE values reached at that
 * level. Values are cumulative, summing the increments of every entry from position 0 through the
 * given index. Fresh UIItemEquipPVPScreen wrappers are built on the row's two panels for each
 * update.
 */
using System.Collections.Generic;
using Data;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UIItemQianghuaTuJianItemCtrl : UISubCtrlBase
{
    public TextMeshProUGUI txtAdd;
    public UIItemEquipPVPCtrl pVPCtrl;
    public UIItemEquipPVPCtrl pVECtrl;
}

public class UIItemQianghuaTuJianItemScreen : SubScreenBase
{
    private UIItemQianghuaTuJianItemCtrl m_Ctrl;

    public UIItemQianghuaTuJianItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) 
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemQianghuaTuJianItemCtrl)ctrl;
    }

    /// <summary>
    /// Totals go by list position, not upLevel value, so the list must be in level order. Example:
    /// hpPVP increments 10, 15 and 20 at index 2 give 10 + 15 + 20 = 45.
    /// </summary>
    public void Updata(List<itemUpInfo> itemUpInfos,int index)
    {
        itemUpInfo item = itemUpInfos[index];
        m_Ctrl.txtAdd.text = "+" + item.upLevel;

        long hpPVP = 0;
        long gjPVP = 0;
        long fyPVP = 0;
        long mjPVP = 0;
        long hpPVE = 0;
        long gjPVE = 0;
        long fyPVE = 0;
        long mjPVE = 0;

        if (index > 0)
        {
            // Sums only the entries before index; the row's own entry is added when the panels are
            // filled.
            for (int i = 0; i < index; i++)
            {
                hpPVP += itemUpInfos[i].hpPVP;
                gjPVP += itemUpInfos[i].gjPVP;
                fyPVP += itemUpInfos[i].fyPVP;
                mjPVP += itemUpInfos[i].mjPVP;
                hpPVE += itemUpInfos[i].hpPVE;
                gjPVE += itemUpInfos[i].gjPVE;
                fyPVE += itemUpInfos[i].fyPVE;
                mjPVE += itemUpInfos[i].mjPVE;
            }
        }

        UIItemEquipPVPScreen pVPScreen = new UIItemEquipPVPScreen(m_Ctrl.pVPCtrl, null);
        pVPScreen.Init();
        pVPScreen.UpdateScreen(new List<long> { item.hpPVP + hpPVP, item.gjPVP + gjPVP, item.fyPVP + fyPVP, item.mjPVP + mjPVP });

        UIItemEquipPVPScreen pVEScreen = new UIItemEquipPVPScreen(m_Ctrl.pVECtrl, null);
        pVEScreen.Init();
        pVEScreen.UpdateScreen(new List<long> { item.hpPVE + hpPVE, item.gjPVE + gjPVE, item.fyPVE + fyPVE, item.mjPVE + mjPVE });
    }
}
