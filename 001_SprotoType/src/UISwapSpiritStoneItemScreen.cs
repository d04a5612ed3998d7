/*
 * Drives one swap slot: OnInit wires the stepper to the count label and num, and Updata caps the
 * stepper by gem count, stores GetBagNum() as MaxNum and shows the item. OnInit must run first,
 * since it sets m_Ctrl.
 */
using SprotoType;
using UnityEngine;

public class UISwapSpiritStoneItemScreen : SubScreenBase
{
    private UISwapSpiritStoneItemCtrl m_Ctrl;
    public int num;
    private int gemNum;  //注灵宝石数量
    private int MaxNum;  //背包空位

    public UISwapSpiritStoneItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISwapSpiritStoneItemCtrl;
        num = 0;
        m_Ctrl.txtNum.text = "0";
        m_Ctrl.valueAdd.onValueChange.AddListener((int _num) =>
        {
            // Above MaxNum, a tip shows the requested count, the stepper resets to MaxNum, and the
            // label keeps the last accepted num.
            if (_num > MaxNum)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(34062, _num), true);
                m_Ctrl.valueAdd.Num = MaxNum;
                m_Ctrl.txtNum.text = num.ToString();
                return;
            }
            num = _num;
            m_Ctrl.txtNum.text = num.ToString();
        });
    }

    public void Updata(int id, int _gemNum)
    {
        gemNum = _gemNum;
        m_Ctrl.valueAdd.MAX = gemNum;

        MaxNum = Singleton<ItemLogic>.Instance.GetBagNum();

        UICommonItemScreen screen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        screen.Init();
        screen.UpdateItemById(id, 0);
    }
}
