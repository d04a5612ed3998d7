/*
 * A depot list cell that wraps the common depot item view. Updata stores the reward, resolves its
 * item config and fills the inner view. The button opens UILotteryDepotGetScreen with the stored
 * item id, quantity and showBtn flag.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;
using UnityEngine.UI;

public class UIChoukaCangKuItemCtrl : UISubCtrlBase
{
    public UIChouKaCangkuCommonItemCtrl itemCtrl;
    /// <summary>
    /// Passed through unchanged to the opened screen. Defaults to true.
    /// </summary>
    public bool showBtn = true;
    public Button btn;
}
public class UIChoukaCangKuItemScreen : SubScreenBase
{
    private UIChoukaCangKuItemCtrl m_Ctrl;

    public UIChoukaCangKuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    LotteryRewardInfo lottery;

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChoukaCangKuItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() => {
            // The handler reads the stored reward at click time, so it reflects the most recent
            // Updata call.
            SingletonMono<GameUIManager>.Instance.OpenUI<UILotteryDepotGetScreen>(new UILotteryDepotGetScreenParameter(lottery.itemId,lottery.itemNum,m_Ctrl.showBtn));

        });
    }
    public void Updata(LotteryRewardInfo lottery)
    {
        this.lottery = lottery;
        // -1 is swapped for the fixed id 72364 on the passed reward object itself, as in the
        // result detail cell.
        if (lottery.itemId == -1)
        {
            lottery.itemId = 72364;
        }
        var item = Common.m_Configs.GetItemByID(lottery.itemId);
        // A fresh wrapper is built around the same inner control on every update. Given a null
        // parameter, the wrapper's role stays null.
        UIChouKaCangkuCommonItemScreen itemScreen = new UIChouKaCangkuCommonItemScreen(m_Ctrl.itemCtrl, null);
        itemScreen.UpdateItemByItemDefine(item, (int)lottery.itemNum);
        itemScreen.m_Ctrl.imgIcon.SetNativeSize();
    }
}
