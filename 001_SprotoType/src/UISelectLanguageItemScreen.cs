/*
 * A toggle row for one language code. UpdateScreen stores the code and sets the localized label
 * for "scn" or "tcn". Any other code leaves the previous label in place. When the toggle turns on,
 * the stored code is broadcast on the language selection event. Turning it off sends nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class UISelectLanguageItemCtrl : UISubCtrlBase
{
    public Toggle tog;
    public TextMeshProUGUI txt;
}
public class UISelectLanguageItemScreen : SubScreenBase
{
    private UISelectLanguageItemCtrl m_Ctrl;
    private string lanStr;
    public UISelectLanguageItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) 
    {
    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectLanguageItemCtrl;
        // The listener is added once, in OnInit, and fires for every toggle change.
        m_Ctrl.tog.onValueChanged.AddListener(OnValueChanged);
    }
    private void OnValueChanged(bool isOn)
    {
        if (isOn)
        {
            // Sends whatever lanStr was last set by UpdateScreen; before the first update it is
            // null.
            EventManager.OnSelectLanguage.BroadcastMessage(lanStr);
        }
    }
    public void UpdateScreen(string lan)
    {
        lanStr = lan;
        if (lanStr== "scn")
        {
            m_Ctrl.txt.text = LanguageUtil.GetLanguageMsgByID(71076);
        }
        else if (lanStr== "tcn")
        {
            m_Ctrl.txt.text =LanguageUtil.GetLanguageMsgByID(71077);
        }
    }
}
