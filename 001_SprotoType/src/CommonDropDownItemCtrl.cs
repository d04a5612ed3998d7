/*
 * Drives one entry of the drop-down. UpdateItem stores its label, index, lock flag and sign, and
 * shows either the text or the lock image. A click broadcasts those four values on
 * OnClickDropDownItem and then closes UIXiaLaScreen.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonDropDownItemCtrl : UISubCtrlBase
{
    public Image imgLock;
    public Button btn;
    public TextMeshProUGUI txt;
}


public class CommonDropDownItemScreen : SubScreenBase
{
    private CommonDropDownItemCtrl m_Ctrl;
    private int index;
    private bool isLock;
    private string content;
    private string sign;

    public CommonDropDownItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonDropDownItemCtrl;

        // Clearing listeners first keeps a repeated init from adding the handler twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    void OnClickBtn()
    {
        EventManager.OnClickDropDownItem.BroadcastMessage(content, index, isLock,sign);
        SingletonMono<GameUIManager>.Instance.CloseUI<UIXiaLaScreen>();
    }

    public void UpdateItem(string _content, bool _isLock, int _index, string _sign)
    {
        sign = _sign;
        index = _index;
        isLock = _isLock;
        content = _content;

        m_Ctrl.txt.SetActiveEx(!isLock);
        m_Ctrl.imgLock.SetActiveEx(isLock);
        m_Ctrl.txt.text = content;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        // Destroying the screen also destroys its instantiated GameObject, so
        // CommonDropDownScreen's OnDestroy removes every item it created.
        UnityEngine.Object.Destroy(ctrl.gameObject);
    }
}
