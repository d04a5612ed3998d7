/*
 * Drives one single-text entry for the UIXiaLaScreen list. UpdateItem shows the content and
 * highlights the entry when its index equals the shown index. A click broadcasts the content, the
 * index, a false lock flag and the sign on OnClickDropDownItem, then closes UIXiaLaScreen.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonDropDownNewItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Button btn;
    public TextMeshProUGUI txt;
}


public class CommonDropDownNewItemScreen : SubScreenBase
{
    private CommonDropDownNewItemCtrl m_Ctrl;
    private int index;
    private string content;
    private string sign;
    public CommonDropDownNewItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonDropDownNewItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    void OnClickBtn()
    {
        // The lock flag is always false, so receivers always apply this selection.
        EventManager.OnClickDropDownItem.BroadcastMessage(content, index,false, sign);

        SingletonMono<GameUIManager>.Instance.CloseUI<UIXiaLaScreen>();
    }

    public void UpdateItem(string _content, int _index, string _sign, int show)
    {
        sign = _sign;
        index = _index;
        content = _content;
        m_Ctrl.txt.text = content;

        // For show 2, only the entry built with index 2 gets the select image and white text.
        if (index == show)
        {
            m_Ctrl.imgSelect.SetActiveEx(true);
            m_Ctrl.txt.color = Color.white;
            
        }
        else
        {
            m_Ctrl.imgSelect.SetActiveEx(false);
            m_Ctrl.txt.color = Color.black;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnityEngine.Object.Destroy(ctrl.gameObject);
    }
}
