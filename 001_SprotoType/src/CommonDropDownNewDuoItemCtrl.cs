/*
 * Drives one two-column entry for the UIXiaLaScreen list. The content string holds both columns
 * joined by an underscore, and the entry whose index equals the shown index is highlighted. A
 * click broadcasts the full content, the index, a false lock flag and the sign, then closes
 * UIXiaLaScreen.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonDropDownNewDuoItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Button btn;
    public List<TextMeshProUGUI> txts;
}


public class CommonDropDownNewDuoItemScreen : SubScreenBase
{
    private CommonDropDownNewDuoItemCtrl m_Ctrl;
    private int index;
    private string content;
    private string sign;
    public CommonDropDownNewDuoItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonDropDownNewDuoItemCtrl;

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
        // The content needs at least one underscore and txts needs at least two entries. For
        // "a_b_c" the columns read "a" and "b", while the broadcast still carries "a_b_c".
        var strs = content.Split("_");
        m_Ctrl.txts[0].text = strs[0];
        m_Ctrl.txts[1].text = strs[1];

        // The highlighted entry shows the select image with white text; all others hide it and use
        // black text.
        if (index == show)
        {
            m_Ctrl.imgSelect.SetActiveEx(true);
            m_Ctrl.txts[0].color = Color.white;
            m_Ctrl.txts[1].color = Color.white;
        }
        else
        {
            m_Ctrl.imgSelect.SetActiveEx(false);
            m_Ctrl.txts[0].color = Color.black;
            m_Ctrl.txts[1].color = Color.black;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UnityEngine.Object.Destroy(ctrl.gameObject);
    }
}
