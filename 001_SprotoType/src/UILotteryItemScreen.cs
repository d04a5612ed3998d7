/*
 * Shows one lottery reward slot, or an empty one, and opens the item details view when clicked.
 * Updata sets itemDefine, and the click handler reads it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UILotteryItemScreen : SubScreenBase
{
    private UILotteryItemCtrl m_Ctrl;

    private Data.ItemDefine itemDefine;

    public  UILotteryItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }


    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UILotteryItemCtrl;
        // Clearing the listeners first stops repeated OnInit calls from stacking duplicate click
        // handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=>
        {
            // Clicking an empty slot does nothing, because Updata(null) clears itemDefine.
            if (itemDefine != null)
            {
                UITool.OpenUIItemDetailsScreen(itemDefine.ID, null, EUIItemMode.Look);
            }
        });
    }

    /// <summary>
    /// 位置
    /// </summary>
    public Transform GetTransform
    {
        get { return m_Ctrl.icon.transform; }
    }

    /// <summary>
    /// 更改物品
    /// </summary>
    public void Updata(SprotoType.LotteryRewardInfo rewardInfo)
    {
        // A null reward hides the background and shows "000" instead of a count.
        if (rewardInfo != null)
        {
            itemDefine = Common.m_Configs.GetItemByID(rewardInfo.itemId);
            m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine.imageId);
            m_Ctrl.bg.SetActiveEx(true);
            m_Ctrl.txtNum.text = rewardInfo.itemNum.ToString();
        }
        else
        {
            itemDefine = null;
            m_Ctrl.bg.SetActiveEx(false);
            m_Ctrl.txtNum.text = "000";
        }

    }

}
