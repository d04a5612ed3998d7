/*
 * Defines a list cell for a candidate market task. It shows the task's name and a main-or-side
 * icon, and toggles a selection mark on click. When the publish screen broadcasts OnFuBuRW, a
 * selected cell sends an upload request for its own task id with the given price and currency.
 * Selection is tied to the id, so rebinding the cell to another task clears it.
 */
using System;
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class UINewFaBuXuanShangRWItemCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Image imgZuZhi;
    public TextMeshProUGUI txtName;
    public Button btn;
}

public class UINewFaBuXuanShangRWItemScreen : SubScreenBase
{
    UINewFaBuXuanShangRWItemCtrl m_Ctrl;

    public UINewFaBuXuanShangRWItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
       : base(_ctrl, parameter)
    { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewFaBuXuanShangRWItemCtrl;

        // Removing before adding keeps a repeated OnInit from registering the handler twice, which
        // would send duplicate uploads.
        EventManager.OnFuBuRW.RemoveListener(OnFuBuRW);
        EventManager.OnFuBuRW.AddEventListener(OnFuBuRW);
    }

    Int64 id;
    /// <summary>
    /// Selection belongs to the cell's current id. Updata resets it when the cell is rebound to another
    /// id.
    /// </summary>
    bool isSelect = false;
    public void Updata(long _id)
    {
        if (id != _id)
            isSelect = false;
        id = _id;
        
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
        // The group is id / 100000. A group that is not a main task gets the side-task icon.
        if (!Singleton<TaskLogic>.Instance.IsMainTask(id / 100000))
        {
            m_Ctrl.imgZuZhi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_renwu-zhixian");
        }
        else
        {
            m_Ctrl.imgZuZhi.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_entrust"), "img_renwu-zhu");
        }

        // Uses the name of the first Task config whose group matches. If none matches, the label
        // keeps whatever text it already had, possibly from the cell's previous task.
        foreach(Data.TaskDefine taks in Common.m_Configs.Task)
        {
            if(taks.group == id / 100000)
            {
                m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetTaskName(taks.ID);
                break;
            }
        }


        // Cells are reused, so old listeners are cleared first. Two stacked toggle listeners would
        // flip isSelect twice and cancel out.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            isSelect = !isSelect;
            m_Ctrl.imgSelect.SetActiveEx(isSelect);
        });

    }

    void OnFuBuRW(long txtJiaGe ,int mode)
    {
        if (isSelect)
        {
            // Sends this cell's id with the price and currency carried by the broadcast.
            ClientSendProtocolMsg.SendUploadWTRoleTaskToMarket(id, txtJiaGe, mode);
        }
    }
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnFuBuRW.RemoveListener(OnFuBuRW);
    }
}
