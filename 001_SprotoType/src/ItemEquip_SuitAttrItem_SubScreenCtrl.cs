/*
 * Shows one suit bonus row: the required piece count and the localized effect text, both colored
 * by whether the given piece count meets the requirement.
 */
using UnityEngine;

public class UIItemEquipSuitAttrItemCtrl : UISubCtrlBase
{
    public TMPro.TextMeshProUGUI txtCount;
    public TMPro.TextMeshProUGUI txtContent;
}

public class UIItemEquipSuitAttrItemScreen : SubScreenBase
{
    private UIItemEquipSuitAttrItemCtrl m_Ctrl;
    public UIItemEquipSuitAttrItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter = null) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UIItemEquipSuitAttrItemCtrl;
    }

    public void UpdateItem(Data.suitEffect suitEffect,int suitCount)
    {
        m_Ctrl.txtCount.text = LanguageUtil.GetLanguageMsgByID(70545,suitEffect.suitCount);
        m_Ctrl.txtContent.text = LanguageUtil.GetLanguageMsgByID(suitEffect.suitDes);


        TMPConfig contentTMPConfig= m_Ctrl.txtContent.GetComponent<TMPConfig>();
        TMPConfig txtCountTMPConfig = m_Ctrl.txtCount.GetComponent<TMPConfig>();

        // A count at or above the requirement shows C6, otherwise C1. For example, count 3 against
        // an effect needing 2 gives C6, and count 1 gives C1. NewApp then applies the colors.
        if (suitCount>= suitEffect.suitCount)
        {
            contentTMPConfig.textColor = ETextColor.C6;
            txtCountTMPConfig.textColor = ETextColor.C6;
        }
        else
        {
            contentTMPConfig.textColor = ETextColor.C1;
            txtCountTMPConfig.textColor = ETextColor.C1;
        }

        txtCountTMPConfig.NewApp();
        contentTMPConfig.NewApp();
    }

}
