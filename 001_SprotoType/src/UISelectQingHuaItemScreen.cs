/*
 * Shows one item option cell and keeps a single selection across the list. A click unmarks every
 * other cell in the owning ReuseLayout, marks this cell and broadcasts its position over
 * OnQiangHuaXuan.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Data;

public class UISelectQingHuaItemScreen : SubScreenBase
{
    protected UISelectQingHuaItemCtrl m_Ctrl;
    /// <summary>
    /// Cell parameter; its reuseLayout gives access to the sibling cells.
    /// </summary>
    protected ScrollCellParameter m_Param;

    /// <summary>
    /// This cell's own marked state, reapplied after each Updata.
    /// </summary>
    private bool isSelect = false;
    private int index;

    public UISelectQingHuaItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UISelectQingHuaItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // Walks the layout's subScreenList, which must contain only cells of this type.
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            UISelectQingHuaItemScreen screen = item as UISelectQingHuaItemScreen;
            if(screen != this)
            {
                screen.OnSelected(false);
            }
        }
        OnSelected(true);
        EventManager.OnQiangHuaXuan.BroadcastMessage(index);
    }

    /// <summary>
    /// str1 must parse as a long item id; str2 is shown after a plus sign.
    /// </summary>
    public void Updata(string str1,int _index,string str2)
    {
        index = _index;
        long itemId = Convert.ToInt64(str1);
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemId);
        m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId);
        m_Ctrl.icon.SetNativeSize();
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine.ID);
        m_Ctrl.txtAdd.text = "+" + str2;
        OnSelected(isSelect);
    }

    public void OnSelected(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
}
