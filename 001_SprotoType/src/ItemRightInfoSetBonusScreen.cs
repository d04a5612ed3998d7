/*
 * Rebuilds a list of set-bonus lines for a suit id. The container is emptied first. Then one copy
 * of the template text is made for each effect in the suit definition, and each is labelled with
 * message 70545, filled with the piece count, followed by the effect's description message.
 */
using UnityEngine;
using UnityEngine.UI;
using Data;
using TMPro;

public class ItemRightInfoSetBonusScreen : SubScreenBase
{
    private ItemRightInfoSetBonusCtrl m_Ctrl;

    public ItemRightInfoSetBonusScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (ItemRightInfoSetBonusCtrl)ctrl;
    }

    public void Updata(int suitCode)
    {
        // Clearing first stops repeated calls from stacking rows. An unknown suit id then leaves
        // the container empty.
        m_Ctrl.layOut.DelChildren();
        SuitDefine define = Common.m_Configs.GetSuitByID(suitCode, null);
        if(define != null)
        {
            for (int i = 0; i < define.effect.Count; i++)
            {
                // The template is cloned and activated below, so the template itself can stay
                // hidden in the layout.
                TextMeshProUGUI bonusText = Object.Instantiate(m_Ctrl.symbol, m_Ctrl.layOut);
                bonusText.text = LanguageUtil.GetLanguageMsgByID(70545, new object[] { define.effect[i].suitCount }) + LanguageUtil.GetLanguageMsgByID(define.effect[i].suitDes);
                bonusText.SetActiveEx(true);
            }
        }
    }
}
