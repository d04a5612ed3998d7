/*
 * Drives a drop-down whose list opens in the separate UIXiaLaScreen rather than under the control.
 * The button opens that screen with the anchor transform, the entries, the direction flag, the
 * current selection, the list type and the sign. The chosen entry comes back through
 * EventManager.OnClickDropDownItem, filtered by sign, and updates the stored selection and the
 * label. For the Yanse and Yanse2 types, the entries are ColorConst keys and the label shows the
 * choice by colour rather than by text.
 */
using TMPro;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CommonNewDropDown : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txtContent;
    public Transform content;
}

public class CommonNewDropDownScreenParam : ScreenParameter
{
    public List<string> itemContents;
    public int showIndex;
    public bool down;
    public XiaLaType xiaLaType;
    public string sign;

    public CommonNewDropDownScreenParam(List<string> contents, int _showIndex, bool _down, XiaLaType _xiaLaType, string sign = "")
    {
        itemContents = contents;
        showIndex = _showIndex;
        down = _down;
        xiaLaType = _xiaLaType;
        this.sign = sign;
    }
}

public class CommonNewDropDownScreen : SubScreenBase
{
    private CommonNewDropDown m_Ctrl;
    private CommonNewDropDownScreenParam m_Param;
    /// <summary>
    /// Copied from the parameter and updated on each accepted click, so reopening the list
    /// highlights the latest choice. m_Param.showIndex keeps the initial one.
    /// </summary>
    private int showIndex;

    public CommonNewDropDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonNewDropDown;
        m_Param = param as CommonNewDropDownScreenParam;
        showIndex = m_Param.showIndex;
        InitEvent();
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);
    }

    private void InitEvent()
    {
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickOpen);
    }

    void OnClickDropDownItem(string str, int index,bool isLock, string sign)
    {
        if (sign != m_Param.sign)
        {
            return;
        }

        // Locked broadcasts are ignored entirely, leaving both the selection and the label as they
        // were.
        if (!isLock)
        {
            showIndex = index;
            if (m_Param.xiaLaType == XiaLaType.Yanse || m_Param.xiaLaType == XiaLaType.Yanse2)
            {
                ColorConst.Get(str, out var color);
                m_Ctrl.txtContent.color = color;
            }
            else
            {
                m_Ctrl.txtContent.text = str;
            }

        }
    }

    private void OnClickOpen()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIXiaLaScreen>(
            new UIXiaLaParam(m_Ctrl.content, m_Param.itemContents, m_Param.down, showIndex, m_Param.xiaLaType, m_Param.sign), true);
    }

    /// <summary>
    /// init screen
    /// </summary>
    private void InitScreen()
    {
        // showIndex must be a valid index into itemContents. For colour types, the label text is
        // left as the prefab set it.
        if (m_Param.xiaLaType == XiaLaType.Yanse || m_Param.xiaLaType == XiaLaType.Yanse2)
        {
            ColorConst.Get(m_Param.itemContents[m_Param.showIndex], out var color);
            m_Ctrl.txtContent.color = color;
        }
        else
        {
            m_Ctrl.txtContent.text = m_Param.itemContents[0];
            m_Ctrl.txtContent.text = m_Param.itemContents[m_Param.showIndex];
        }


    }
}
