/*
 * Builds a self-contained drop-down. CommonDropDown holds the scene references, and
 * CommonDropDownScreenParam carries the entries, the index first shown, a lock flag and a sign.
 * CommonDropDownScreen instantiates one item per entry under the content transform, and clicking
 * the button toggles the scroll rect that holds them. Items report clicks through the shared
 * EventManager.OnClickDropDownItem event. The screen only reacts when the broadcast sign equals
 * its own, so several drop-downs can listen to the same event.
 */
using System;
using TMPro;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class CommonDropDown : UISubCtrlBase
{
    public Button btn;
    public TextMeshProUGUI txtContent;
    public CommonDropDownItemCtrl itemCtrl;
    public Transform content;
    public ScrollRect scrollRect;
}


public class CommonDropDownScreenParam : ScreenParameter
{
    public List<string> itemContents;
    public int showIndex;
    public bool isLock;
    public string sign;

    public CommonDropDownScreenParam(List<string> contents, int _showIndex, bool _isLock = true,string _sign="")
    {
        itemContents = contents;
        showIndex = _showIndex;
        isLock = _isLock;
        sign = _sign;
    }
}

public class CommonDropDownScreen : SubScreenBase
{
    private CommonDropDown m_Ctrl;
    private CommonDropDownScreenParam m_Param;
    private List<CommonDropDownItemScreen> itemList = new List<CommonDropDownItemScreen>();

    public CommonDropDownScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }
    /// <summary>
    /// Tracks whether the item list is open. OnClickOpen flips it, and SetActiveContent keeps it in
    /// step with the scroll rect.
    /// </summary>
    bool isShowContent = false;   //是否显示下划菜单
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as CommonDropDown;
        m_Param = param as CommonDropDownScreenParam;
        InitEvent();
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // The event is global, so without this removal it would keep calling this screen after it
        // is destroyed.
        EventManager.OnClickDropDownItem.RemoveListener(OnClickDropDownItem);

        foreach (var item in itemList)
        {
            item.Destroy();
        }
    }

    private void InitEvent()
    {
        EventManager.OnClickDropDownItem.AddEventListener(OnClickDropDownItem);

        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickOpen);
    }

    /// <summary>
    /// on click item
    /// </summary>
    void OnClickDropDownItem(string str,int index,bool isLock,string sign)
    {
        // With the default empty sign, every drop-down built without a sign accepts the click.
        if (sign != m_Param.sign)
        {
            return;
        }

        // A locked entry leaves the label unchanged but still goes through OnClickOpen, which
        // toggles the open list shut.
        if (!isLock)
        {
            m_Ctrl.txtContent.text = str;
        }
        OnClickOpen();
    }

    /// <summary>
    /// 点击下拉上拉两种情况处理
    /// </summary>
    private void OnClickOpen()
    {
        isShowContent = !isShowContent;
        SetActiveContent(isShowContent);
    }

    /// <summary>
    /// 设置显示隐藏
    /// </summary>
    /// <param name="isActive"></param>
    public void SetActiveContent(bool isActive)
    {
        isShowContent = isActive;
        m_Ctrl.scrollRect.SetActiveEx(isActive);
    }

    /// <summary>
    /// create item
    /// </summary>
    private void CreateItem(string str, bool isLock,int index)
    {
        var itemCtrl = UnityEngine.Object.Instantiate(m_Ctrl.itemCtrl, m_Ctrl.content);
        itemCtrl.SetActiveEx(true);

        var screen = new CommonDropDownItemScreen(itemCtrl, null);
        screen.Init();
        screen.UpdateItem(str, isLock, index, m_Param.sign);
        itemList.Add(screen);
    }

    /// <summary>
    /// init screen
    /// </summary>
    private void InitScreen()
    {
        // itemContents must hold at least one entry and showIndex must be a valid index, or the
        // lookups here throw.
        m_Ctrl.txtContent.text = m_Param.itemContents[0];
        m_Ctrl.scrollRect.SetActiveEx(isShowContent);
        for (int i = 0; i < m_Param.itemContents.Count; i++)
        {
            CreateItem(m_Param.itemContents[i], false, i);
        }

        if (m_Param.isLock)
        {
            // The locked entry gets an empty label and an index equal to the entry count, one past
            // the last real entry.
            CreateItem("", true, m_Param.itemContents.Count);
        }

        m_Ctrl.txtContent.text = m_Param.itemContents[m_Param.showIndex];
    }
}
