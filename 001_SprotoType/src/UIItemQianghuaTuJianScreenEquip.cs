/*
 * Each cell shows one ItemUp config's icon and name. The static s_SelectedItemUp is shared by
 * every cell, so when the reuse layout hands a cell a different config, Updata highlights it only
 * if it shows the selected one. OnClick clears the highlight of the other cells in the layout,
 * records the selection, highlights itself and broadcasts the config's upNeedInfo.
 */
using Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIItemQianghuaTuJianEquipCtrl : UISubCtrlBase
{
    public Image imgSelect;
    public Image imgIcon;
    public TMPro.TextMeshProUGUI txtName;
    public Button btn;
}

public class UIItemQianghuaTuJianEquipScreen : SubScreenBase
{
    private UIItemQianghuaTuJianEquipCtrl m_Ctrl;

    private ScrollCellParameter m_Param;

    private List<itemUpInfo> itemUpInfos;

    private ItemUpDefine m_ItemUp;

    /// <summary>
    /// Shared across all cells, so the selection outlives any one cell.
    /// </summary>
    private static ItemUpDefine s_SelectedItemUp;

    public UIItemQianghuaTuJianEquipScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemQianghuaTuJianEquipCtrl)ctrl;
        m_Param = (ScrollCellParameter)param;
        // Clearing listeners first keeps the button from gaining a second OnClick if OnInit runs
        // again.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        foreach (SubScreenBase item in m_Param.reuseLayout.subScreenList)
        {
            UIItemQianghuaTuJianEquipScreen screen = (UIItemQianghuaTuJianEquipScreen)item;

            if (screen != this)
            {
                screen.OnSelect(false);
            }
        }

        s_SelectedItemUp = m_ItemUp;
        OnSelect(true);

        // Sends the list stored by the last Updata call.
        EventManager.OnSelectQZhuangBei.BroadcastMessage(itemUpInfos);
    }

    public void Updata(ItemUpDefine itemUp)
    {
        itemUpInfos = itemUp.upNeedInfo;
        m_ItemUp = itemUp;

        ItemDefine itemDefine = Common.m_Configs.GetItemByID(itemUp.ID);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemUp.ID);
        // Highlights this cell only when the row it now shows is the selected row.
        OnSelect(s_SelectedItemUp == itemUp);
    }

    public void OnSelect(bool selected)
    {
        GameObjectEx.SetActiveEx(m_Ctrl.imgSelect, selected);
    }
}
