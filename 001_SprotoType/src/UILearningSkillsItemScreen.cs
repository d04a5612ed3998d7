/*
 * A cell in a scrolling list that shows one learnable skill, its currency icon and its price, and
 * keeps at most one cell marked as selected. Updata fills the cell from an npcArgs entry. OnClick
 * does four things: it records that entry in a static field shared by every cell, broadcasts it,
 * clears the mark on the other cells of the same reuse layout, and marks itself. Because the
 * selection is kept outside any one cell, a recycled cell can restore its mark when it is given
 * new data.
 */
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UILearningSkillsItemCtrl : UISubCtrlBase
{
    public UICommonSkillCtrl commonSkillCtrl;
    public TMPro.TextMeshProUGUI price;
    public UnityEngine.UI.Image img;
    public GameObject select;
    public UnityEngine.UI.Button btn;
}
public class UILearningSkillsItemScreen : SubScreenBase
{
    private UILearningSkillsItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private Data.npcArgs arg;
    /// <summary>
    /// Static, so the selection outlives the recycling of a cell and is seen by every cell
    /// instance.
    /// </summary>
    private static Data.npcArgs s_SelectedArg;
    public UILearningSkillsItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILearningSkillsItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.select.SetActive(false);
        // Clearing first means a repeated OnInit on a reused cell leaves exactly one OnClick
        // handler on the button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    { 
        s_SelectedArg = arg;
        EventManager.OnClickLearningSkillItem.BroadcastMessage(arg);
        // Iterates every cell the layout currently holds, including this one, which is skipped and
        // then marked below.
        foreach (var screen in m_Param.reuseLayout.subScreenList)
        {
            var cellScreen = screen as UILearningSkillsItemScreen;
            if (cellScreen != this)
            {
                cellScreen.Selected(false);
            }
        }
        Selected(true);
    }

    public void Updata(Data.npcArgs _arg)
    {
        arg = _arg;
        Data.SkillDefine skillCfg = Common.m_Configs.GetSkillByID(arg.skillId);
        UICommonSkillScreen commonSkillScreen = new UICommonSkillScreen(m_Ctrl.commonSkillCtrl, new UICommonSkillScreenParameter(skillCfg, arg.skillLevel,false));
        commonSkillScreen.Init();
        //奖励图片
        m_Ctrl.img.sprite = UITool.GetCurrencyImage(arg.skillCostType);
        m_Ctrl.price.text = arg.skillCost.ToString();
        // Reapplies the selection mark for the row now shown after new row data is set.
        Selected(Equals(arg, s_SelectedArg));
    }

    public void Selected(bool selected)
    {
        m_Ctrl.select.SetActive(selected);
    }
}
