/*
 * One depot cell. Updata keeps the reward and draws it through a new UICommonItemScreen over
 * itemCtrl. The click handler opens UILotteryDepotGetScreen with that reward's itemId and itemNum
 * and the cell's showBtn.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;

public class UILotteryKnapsackItemScreen : SubScreenBase
{
    private UILotteryKnapsackItemCtrl m_Ctrl;

    /// <summary>
    /// 奖品
    /// </summary>
    private SprotoType.LotteryRewardInfo lottery;

    public  UILotteryKnapsackItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UILotteryKnapsackItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryDepotGetScreen>(new UILotteryDepotGetScreenParameter(lottery.itemId, lottery.itemNum, m_Ctrl.showBtn));
        });
    }

    public void Updata(SprotoType.LotteryRewardInfo lottery)
    {
        // The stored reward object is the same one whose itemId may be replaced below, so a later
        // click also uses the replaced id.
        this.lottery = lottery;
        //测试
        if (lottery.itemId == -1)
        {
            lottery.itemId = 72364;
        }
        Data.ItemDefine item = Common.m_Configs.GetItemByID(lottery.itemId);
        UICommonItemScreen screen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        screen.UpdateItemByItemDefine(item, (int)lottery.itemNum);
        screen.m_Ctrl.imgIcon.SetNativeSize();

        // imgBang is optional. The bind check runs only when it is assigned.
        if (m_Ctrl.imgBang != null)
        {
            m_Ctrl.imgBang.SetActiveEx(item.bind == 1);
        }
    }
}
