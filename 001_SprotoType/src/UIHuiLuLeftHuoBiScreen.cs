/*
 * Fills one currency cost row: the item widget shows the currency and amount, and the label shows
 * the amount in green when DataManager.GetCurrency returns true for it, red otherwise.
 */
using Data;
using UnityEngine;

public class UIHuiLuLeftHuoBiScreen : SubScreenBase
{
    private UIHuiLuLeftHuoBiCtrl m_Ctrl;

    public UIHuiLuLeftHuoBiScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIHuiLuLeftHuoBiCtrl;

    }



    public void Updata (huiluCostcurrencyEnum huilu,long num, Role role)
    {
        UICommonItemScreen itemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        // The enum casts map by underlying number, so huiluCostcurrencyEnum,
        // activityrequirecurrencyEnumA and ECurrecyType must keep matching values.
        itemScreen.UpdateItemByType((activityrequirecurrencyEnumA)huilu, (int)num);
        m_Ctrl.txtNum.text =num.ToString();
        if (SingletonTemplate<DataManager>.Instance.GetCurrency((ECurrecyType)huilu, num, role.roleAttr.rid))
        {
            m_Ctrl.txtNum.color=new Color(60/255f, 1,0);
        }
        else
        {
            m_Ctrl.txtNum.color = new Color(255/255f, 0,0);
        }
    }
}
