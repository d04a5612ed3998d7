/*
 * Fills one cell of the material list with an item's icon and name and its four stat requirements.
 * The parent screen calls Updata for each cell, and may call it again on the same cell with a
 * different item. A nonzero requirement shows as ">=N" with its icon in colour. A zero requirement
 * shows "  *" with its icon greyed. Clicking the cell opens the details of the item last passed to
 * Updata.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Data;

public class UICaiLiaoTuJianItemCtrl : UISubCtrlBase
{
    public Image imgIcon;

    public TextMeshProUGUI txtHp;
    public TextMeshProUGUI txtAtc;
    public TextMeshProUGUI txtDef;
    public TextMeshProUGUI txtAgi;

    public UIGrey imgHp;
    public UIGrey imgAtc;
    public UIGrey imgDef;
    public UIGrey imgAgi;

    public TextMeshProUGUI txtName;
    public Button btn;
}
public class UICaiLiaoTuJianItemScreen : SubScreenBase
{
    UICaiLiaoTuJianItemCtrl m_Ctrl;

    public UICaiLiaoTuJianItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UICaiLiaoTuJianItemCtrl;
        // Clears any listener left on a reused cell before the first Updata adds its own.
        m_Ctrl.btn.onClick.RemoveAllListeners();
    }

    public void Updata(itemMakeForNewInfo info)
    {
        // itemDefine is captured by the click handler at the end of this method. The button
        // therefore opens details for this exact item.
        ItemDefine itemDefine = Common.m_Configs.GetItemByID(info.itemId);
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
        m_Ctrl.txtName.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(info.itemId);

        // With hpNeed 30 the text reads ">=30" and UnApply restores the icon's colour. With hpNeed
        // 0 the text reads "  *" and Apply greys the icon. The three blocks below repeat this for
        // attack, defence and agility.
        if (info.hpNeed != 0)
        {
            m_Ctrl.txtHp.text = ">=" + info.hpNeed;
            m_Ctrl.imgHp.UnApply();
        }
        else
        {
            m_Ctrl.txtHp.text = "  *";
            m_Ctrl.imgHp.Apply();
        }

        if (info.gjNeed != 0)
        {
            m_Ctrl.txtAtc.text = ">=" + info.gjNeed;
            m_Ctrl.imgAtc.UnApply();
        }
        else
        {
            m_Ctrl.txtAtc.text = "  *";
            m_Ctrl.imgAtc.Apply();
        }

        if (info.fyNeed != 0)
        {
            m_Ctrl.txtDef.text = ">=" + info.fyNeed;
            m_Ctrl.imgDef.UnApply();
        }
        else
        {
            m_Ctrl.txtDef.text = "  *";
            m_Ctrl.imgDef.Apply();
        }

        if (info.mjNeed != 0)
        {
            m_Ctrl.txtAgi.text = ">=" + info.mjNeed;
            m_Ctrl.imgAgi.UnApply();
        }
        else
        {
            m_Ctrl.txtAgi.text = "  *";
            m_Ctrl.imgAgi.Apply();
        }

        // Removing before adding keeps exactly one handler on the button, even after the cell is
        // refilled many times.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            UITool.OpenUIItemDetailsScreen(itemDefine.ID);
        });
    }
}
