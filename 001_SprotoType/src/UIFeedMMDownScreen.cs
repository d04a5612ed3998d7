/*
 * Fills the stat panel for one pet with four raw stat values, a score, four growth arguments shown
 * against a cap of 50, and an overall growth figure. The owning feed screen calls Updata when it
 * opens and again after each eat response.
 */
using SprotoType;
using TMPro;
using UnityEngine;

public class UIFeedMMDownScreen : SubScreenBase
{
    private UIFeedMMDownCtrl m_Ctrl;

    public UIFeedMMDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIFeedMMDownCtrl;
    }

    public void Updata(PetInfo _petInfo)
    {
        // Raw stats go in hp, defense, attack, agile order, unlike the grade rows below, which run
        // vit, atk, def, dex.
        m_Ctrl.txtPros[0].text = _petInfo.hpMax.ToString();
        m_Ctrl.txtPros[1].text = _petInfo.physicalDefense.ToString();
        m_Ctrl.txtPros[2].text = _petInfo.physicalAttack.ToString();
        m_Ctrl.txtPros[3].text = _petInfo.agile.ToString();
        m_Ctrl.txtPoint.text = _petInfo.score.ToString();

        var miss = "";
        // Only a value of exactly 50 gets the MAX tag; for 37 the text is "37/50  " with nothing
        // after the two spaces.
        if (_petInfo.vitArg == 50)
        {
            miss = "<size=20><color=#ff0800>MAX</color></size>";
        }
        else
        {
            miss = "";
        }
        m_Ctrl.txtGrades[0].text = string.Format("{0}/{1}  {2}", _petInfo.vitArg , 50, miss);

        if (_petInfo.atkArg == 50)
        {
            miss = "<size=20><color=#ff0800>MAX</color></size>";
        }
        else
        {
            miss = "";
        }
        m_Ctrl.txtGrades[1].text = string.Format("{0}/{1}  {2}", _petInfo.atkArg, 50, miss);

        if (_petInfo.defArg == 50)
        {
            miss = "<size=20><color=#ff0800>MAX</color></size>";
        }
        else
        {
            miss = "";
        }
        m_Ctrl.txtGrades[2].text = string.Format("{0}/{1}  {2}", _petInfo.defArg , 50, miss);

        if (_petInfo.dexArg == 50)
        {
            miss = "<size=20><color=#ff0800>MAX</color></size>";
        }
        else
        {
            miss = "";
        }
        m_Ctrl.txtGrades[3].text = string.Format("{0}/{1}  {2}", _petInfo.dexArg , 50, miss);

        // The growth value comes from PetLogic and is shown with two decimals, so 12.3456 becomes
        // 12.35.
        string _str = string.Format("{0:F2}", Singleton<PetLogic>.Instance.CaclePetGrow(_petInfo));

        m_Ctrl.txtAll.text = _str;
    }
}
