/*
 * Drives a two-part drop-down that opens its list in UIXiaLaScreen like CommonNewDropDownScreen
 * and reuses CommonNewDropDownScreenParam. Each entry joins its parts with underscores, and the
 * chosen entry is split back into the label fields. The selection arrives through
 * EventManager.OnClickDropDownItem, filtered by sign, with locked broadcasts ignored.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CommonNewDuoDropDown : UISubCtrlBase
{
    public Button btn;
    public List<TextMeshProUGUI> txtContent;
    public Transform content;
}

public class CommonNewDuoDropDownScreen : SubScreenBase
{
    private CommonNewDuoDropDown m_Ctrl;
    private CommonNewDropDownScreenParam m_Param;
    /// <summary>
    /// Holds the latest accepted index, which is passed to UIXiaLaScreen on each open so it
    /// highlights the current choice.
    /// </summary>
    private int showIndex;

    public CommonNewDuoDropDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonNewDuoDropDown;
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

        if (!isLock)
        {
            showIndex = index;
            // txtContent needs at least as many fields as the entry has parts. For "x_y", fields 0
            // and 1 get "x" and "y", and any fields beyond the part count keep their old text.
            var strs = str.Split("_");
            for (int i = 0; i < strs.Length; i++)
            {
                m_Ctrl.txtContent[i].text = strs[i];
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
        var strs = m_Param.itemContents[m_Param.showIndex].Split("_");
        for (int i = 0; i < strs.Length; i++)
        {
            m_Ctrl.txtContent[i].text = strs[i];
        }


    }
}
