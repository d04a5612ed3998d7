/*
 * Draws one required-item row, with an icon and a count label, and reports whether the player owns
 * enough. m_Ctrl is assigned only in OnInit, so Updata relies on that having run first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;


public class UIItemQianghuaEquipItemCtrl : UISubCtrlBase
{
    public Image icon;
    public TextMeshProUGUI txtNum;
}

public class UIItemQianghuaEquipItemScreen : SubScreenBase
{
    private UIItemQianghuaEquipItemCtrl m_Ctrl;

    public UIItemQianghuaEquipItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) 
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIItemQianghuaEquipItemCtrl)ctrl;
    }

    /// <summary>
    /// Returns false only when the owned count is below num; an equal count is enough.
    /// </summary>
    public bool Updata(ItemDefine item,long num)
    {
        m_Ctrl.icon.sprite = UITool.GetItemSprite(item.imageId);
        m_Ctrl.txtNum.text = StringUtil.GetItemCountAndNum(item.ID, (int)num);

        int count = Singleton<ItemLogic>.Instance.GetItemCount(item.ID);
        if (count < num)
        {
            return false;
        }

        return true;
    }
}
