/*
 * Shows one lottery reward as a clickable item cell. Updata stores the reward and fills a new
 * common item view from the item config, while the click handler set in OnInit opens item details
 * for whichever reward was stored last, so Updata must run before a click.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILotteryNewLogLookItemScreen : SubScreenBase
{
    UILotteryNewLogLookItemCtrl m_Ctrl;
    SprotoType.LotteryRewardInfo lottery;
    public UILotteryNewLogLookItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryNewLogLookItemCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            UITool.OpenUIItemDetailsScreen(lottery.itemId, null, EUIItemMode.Look, 0);
        });  
    }

    public void Updata(SprotoType.LotteryRewardInfo lottery)
    {
        this.lottery = lottery;
        // An itemId of -1 is replaced on the reward object itself before the config lookup, so the
        // stored reward keeps the substitute id too.
        if(lottery.itemId == -1)
        {
            lottery.itemId = 72364;
        }
        Data.ItemDefine itemData = Common.m_Configs.GetItemByID(lottery.itemId);
        UICommonItemScreen uICommonItem = new UICommonItemScreen(m_Ctrl.itemCtrl);
        uICommonItem.UpdateItemByItemDefine(itemData,(int)lottery.itemNum);
        uICommonItem.m_Ctrl.imgIcon.SetNativeSize();
    }
}
