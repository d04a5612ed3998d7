/*
 * Fills one foldable header row of the item map list from an ItemBookDefine: the icon comes from
 * the linked item config's imageId, the name is localised, and the number shows how many entries
 * its itemList holds. Clicking the row asks the owning FoldReuseLayout to toggle the cell at this
 * row's index.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;

public class UIBagMapItemScreen : SubScreenBase
{
    private UIBagMapItemCtrl m_Ctrl;


    private ScrollCellParameter m_Param;
    private FoldReuseLayout reuseLayout;

    public UIBagMapItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBagMapItemCtrl;
        m_Param = param as ScrollCellParameter;
        reuseLayout = m_Param.reuseLayout as FoldReuseLayout;
        // Clearing the click listeners first means the button runs only the toggle handler added
        // below.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => { reuseLayout.ChangeCell(m_Param.index); });
    }

    public void UpdateItem(ItemBookDefine itemBookDefine)
    {
        var item= Common.m_Configs.GetItemByID(itemBookDefine.itemId);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(item.imageId);
        m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(itemBookDefine.name);
        m_Ctrl.txtNum.text = itemBookDefine.itemList.Count.ToString();
    }
}
