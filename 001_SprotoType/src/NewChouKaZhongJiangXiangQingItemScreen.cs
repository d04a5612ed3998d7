/*
 * Shows one lottery reward as a clickable cell. Updata stores the reward and fills an inner common
 * item view from the item config. The button opens a look-only item details screen for the stored
 * item.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class NewChouKaZhongJiangXiangQingItemCtrl : UISubCtrlBase
{
    public UIChouKaZhongJiangXingQingCommonItemCtrl itemCtrl;
    public Button btn;
}
public class NewChouKaZhongJiangXiangQingItemScreen : SubScreenBase
{
    private NewChouKaZhongJiangXiangQingItemCtrl m_Ctrl;

    public NewChouKaZhongJiangXiangQingItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    LotteryRewardInfo lottery;

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as NewChouKaZhongJiangXiangQingItemCtrl;
        // Clearing the listeners first means that if OnInit runs again on this control, click
        // handlers do not pile up.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            // Until Updata has stored a reward, the field is null and a click does nothing.
            if (lottery != null)
            {
                UITool.OpenUIItemDetailsScreen(lottery.itemId, null, EUIItemMode.Look, 0);
            }
        });
    }

    public void Updata(LotteryRewardInfo lottery)
    {
        this.lottery = lottery;
        // An id of -1 is replaced by the fixed id 72364. The change is written onto the passed
        // reward object itself, so the caller sees it too.
        if (lottery.itemId == -1)
        {
            lottery.itemId = 72364;
        }
        var item = Common.m_Configs.GetItemByID(lottery.itemId);
        // A new wrapper is built around the same inner control on every update, then filled from
        // the resolved config entry.
        UIChouKaZhongJiangXingQingCommonItemScreen itemScreen = new UIChouKaZhongJiangXingQingCommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.UpdateItemByItemDefine(item, (int)lottery.itemNum);
        itemScreen.m_Ctrl.imgIcon.SetNativeSize();
    }
}
