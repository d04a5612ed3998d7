/*
 * Drives one colour entry for the UIXiaLaScreen list. The content is a colour key for
 * ColorConst.Get. A click broadcasts the key, the index, a false lock flag and the sign, then
 * closes UIXiaLaScreen.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonDropDownNewLTItemCtrl : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txt;
}


public class CommonDropDownNewLTItemScreen : SubScreenBase
{
    private CommonDropDownNewLTItemCtrl m_Ctrl;
    private int index;
    private string content;
    private string sign;
    public CommonDropDownNewLTItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonDropDownNewLTItemCtrl;

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    void OnClickBtn()
    {
        EventManager.OnClickDropDownItem.BroadcastMessage(content, index,false, sign);

        SingletonMono<GameUIManager>.Instance.CloseUI<UIXiaLaScreen>();
    }

    public void UpdateItem(string _content, int _index, string _sign, int show)
    {
        sign = _sign;
        index = _index;
        content = _content;
        // Only the text colour changes; the text itself keeps whatever the prefab holds. An
        // unknown key colours the text white.
        ColorConst.Get(content, out var color);
        m_Ctrl.txt.color = color;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnityEngine.Object.Destroy(ctrl.gameObject);
    }
}
