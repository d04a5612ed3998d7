/*
 * One selectable cell in the nourish list. A click flips its selection, broadcasts the item, the
 * new state and the cell itself on EventManager.OnClickMM, and then shows the state. Updata draws
 * the item icon and its four stat changes.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UINourishItemCtrl : UISubCtrlBase
{
    public Image select;
    public Image icon;
    public List<GameObject> pro;
    public Image gou;
    public Button btn;
}

/// <summary>
/// 界面
/// </summary>
public class UINourishItemScreen : SubScreenBase
{
    private UINourishItemCtrl m_Ctrl;

    /// <summary>
    /// Cell-local state that Updata keeps, so a refilled cell shows whatever selection it already
    /// had.
    /// </summary>
    private bool isSelect;

    private ItemSet itemSet;

    public UINourishItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINourishItemCtrl;


        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=>
        {
            isSelect = !isSelect;

            // If a listener calls SetSelect(false) during this broadcast, isSelect is already
            // false when the next line runs, so the refusal stays visible.
            EventManager.OnClickMM.BroadcastMessage(itemSet, isSelect, this);

            SetSelect(isSelect);
        });
    }

    public void Updata(ItemSet _itemSet)
    {
        itemSet = _itemSet;
        m_Ctrl.icon.sprite = UITool.GetItemSprite(Common.m_Configs.GetItemByID(itemSet.itemId).imageId);
        m_Ctrl.icon.SetNativeSize();

        // Each stat uses green for gains, red for losses and white for zero; an hpMaxFix of -3
        // gives "<color=#ff0000>-3</color>".
        var str1 = "ffffff";
        if (itemSet.itemInfo.hpMaxFix > 0)
        {
            str1 = "6bff2a";
        }
        else if (itemSet.itemInfo.hpMaxFix < 0)
        {
            str1 = "ff0000";
        }
        // The pro rows run hp, attack, defense, agile, and each row needs a TextMeshProUGUI among
        // its children.
        m_Ctrl.pro[0].GetComponentInChildren<TMPro.TextMeshProUGUI>().text = string.Format("<color=#{0}>{1}</color>", str1, itemSet.itemInfo.hpMaxFix.ToString());


        var str2 = "ffffff";
        if (itemSet.itemInfo.physicalAttackFix > 0)
        {
            str2 = "6bff2a";
        }
        else if (itemSet.itemInfo.physicalAttackFix < 0)
        {
            str2 = "ff0000";
        }
        m_Ctrl.pro[1].GetComponentInChildren<TMPro.TextMeshProUGUI>().text = string.Format("<color=#{0}>{1}</color>", str2, itemSet.itemInfo.physicalAttackFix.ToString());

        var str3 = "ffffff";
        if (itemSet.itemInfo.physicalDefenseFix > 0)
        {
            str3 = "6bff2a";
        }
        else if (itemSet.itemInfo.physicalDefenseFix < 0)
        {
            str3 = "ff0000";
        }
        m_Ctrl.pro[2].GetComponentInChildren<TextMeshProUGUI>().text = string.Format("<color=#{0}>{1}</color>", str3, itemSet.itemInfo.physicalDefenseFix.ToString());

        var str4 = "ffffff";
        if (itemSet.itemInfo.agileFix > 0)
        {
            str4 = "6bff2a";
        }
        else if (itemSet.itemInfo.agileFix < 0)
        {
            str4 = "ff0000";
        }
        m_Ctrl.pro[3].GetComponentInChildren<TextMeshProUGUI>().text = string.Format("<color=#{0}>{1}</color>", str4, itemSet.itemInfo.agileFix.ToString());

        SetSelect(isSelect);
    }

    /// <summary>
    /// Sets the state and both markers together; the owning screen calls it to undo a refused pick.
    /// </summary>
    public void SetSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.select.SetActiveEx(selected);
        m_Ctrl.gou.SetActiveEx(selected);
    }
}
