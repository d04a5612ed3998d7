/*
 * Shows one selectable cell in a fold reuse layout, with an item icon and an item name for a
 * combine or refining entry. OnInit wires the button. UpdateScreen stores the id and mode and
 * looks up the item to show in the config tables. OnClickBtn clears the highlight on each cell the
 * shared layout holds, raises the select event and then highlights this cell.
 */
using Data;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// UIItemCombinSubItemCtrl
/// </summary>
public class UIItemCombinSubItemCtrl : UISubCtrlBase
{
    //ctrl使用说明：将整个子界面视为一个物体，将其拆分为几个组件部分，将该物体绑定在这些组件上

    public Image imgIcon;
    public TextMeshProUGUI txt;
    public Button btn;
    public Image imgSelect;
}

/// <summary>
/// 界面
/// </summary>
public class UIItemCombinSubItemScreen : SubScreenBase
{
    //组件
    private UIItemCombinSubItemCtrl m_Ctrl;
    //参数
    private ScrollCellParameter m_Param;
    //复用布局父级
    private FoldReuseLayout reuseLayout;

    /// <summary>
    /// The selection flag belongs to the cell object, not to its data. UpdateScreen does not reset
    /// it, so a reused cell keeps its highlight when it is given a new id.
    /// </summary>
    private bool isSelect;
    private long id;
    private EUIItemCombinMode mode;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_ctrl">ctrl</param>
    /// <param name="parameter">参数</param>
    public UIItemCombinSubItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinSubItemCtrl;
        m_Param = param as ScrollCellParameter;
        // The cast to FoldReuseLayout lets OnClickBtn walk subCellScreenList to reach the sibling
        // cells.
        reuseLayout = m_Param.reuseLayout as FoldReuseLayout;
        // Clearing the listeners first keeps a repeated OnInit from adding a second OnClickBtn
        // handler to the same button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClickBtn);
    }

    /// <summary>
    /// 按钮点击
    /// </summary>
    private void OnClickBtn()
    {
        // Clears the highlight on each cell the layout holds before this cell is marked below.
        foreach (SubScreenBase sc in reuseLayout.subCellScreenList.Values)
        {
            UIItemCombinSubItemScreen screen = sc as UIItemCombinSubItemScreen;
            screen.SetSelect(false);
        }

        if (!isSelect)
        {
            // Listeners receive this cell's id together with its mode.
            EventManager.OnItemCombinSelect.BroadcastMessage(id, mode);
        }
        SetSelect(true);
    }

    /// <summary>
    /// 设置选中
    /// </summary>
    /// <param name="_isSelect"></param>
    public void SetSelect(bool _isSelect)
    {
        isSelect = _isSelect;
        m_Ctrl.imgSelect.SetActiveEx(isSelect);
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    /// <param name="_id"></param>
    public void UpdateScreen(long _id, EUIItemCombinMode _mode)
    {
        id = _id;
        mode = _mode;
        switch (mode)
        {
            case EUIItemCombinMode.Combin:
                // In Combin mode the id keys the exchange table, and the item shown is that
                // entry's targetId, not the id itself.
                ExchangeItemDefine exchangeItemDefine = Common.m_Configs.GetExchangeItemByID(id);
                m_Ctrl.imgSelect.SetActiveEx(isSelect);

                ItemDefine itemDefine = Common.m_Configs.GetItemByID(exchangeItemDefine.targetId);
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(40, 40));
                m_Ctrl.txt.text = DataManager.Instance.GetItemNameById(itemDefine.ID);
                break;
            case EUIItemCombinMode.Refining:
                // In Refining mode the id is narrowed to int for this lookup, and the item shown
                // is the make entry's own ID.
                NewItemMakeDefine newItemMakeDefine = Common.m_Configs.GetNewItemMakeByID((int)id);
                m_Ctrl.imgSelect.SetActiveEx(isSelect);

                ItemDefine itemDefine2 = Common.m_Configs.GetItemByID(newItemMakeDefine.ID);
                m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine2.imageId);
                UITool.SetImageSize(m_Ctrl.imgIcon, EImageSizeType.MatchWidthAdaptive, new Vector2(40, 40));
                m_Ctrl.txt.text = DataManager.Instance.GetItemNameById(itemDefine2.ID);
                break;
            default:
                break;
        }
    }
}
