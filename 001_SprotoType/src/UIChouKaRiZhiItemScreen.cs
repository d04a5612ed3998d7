/*
 * One row of the lottery log list. Updata writes the row's time and draw-count labels from one
 * server log entry, and it keeps that entry's date and reward list. The row's button later passes
 * both to the reward-detail screen. Updata writes through m_Ctrl, so OnInit must run before it.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine.UI;

public class UIChouKaRiZhiItemCtrl : UISubCtrlBase
{ 
    public TMPro.TextMeshProUGUI txtTime;
    public TMPro.TextMeshProUGUI txtWay;
    public Button btn;
}
public class UIChouKaRiZhiItemScreen : SubScreenBase
{
    UIChouKaRiZhiItemCtrl m_Ctrl;
    List< LotteryRewardInfo > rewardInfos;
    long time;
    public UIChouKaRiZhiItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIChouKaRiZhiItemCtrl;
        // Clearing the listeners first leaves exactly one click handler, even if OnInit runs again
        // on the same button.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener
            (
                () =>
                {
                    // The lambda reads time and rewardInfos when the button is clicked, so it uses
                    // whatever the latest Updata stored. Before any Updata, these are 0 and null.
                    SingletonMono<GameUIManager>.Instance.OpenUI<UIChouKaZhongJiangXiangQingScreen>(new UIChouKaZhongJiangXiangQingScreenParameter(time, rewardInfos));
                }

            );
    }

    public  void Updata(Lottery_LotteryInfoGet.response.rewardListInfo listInfo)
    {
        time = listInfo.date;
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(listInfo.date);
        // The draw count is cast to int, turned into Chinese numerals, and inserted into the
        // language message with this ID.
        m_Ctrl.txtWay.text = LanguageUtil.GetLanguageMsgByID(40000000074, StringUtil.NumberToChinese((int)listInfo.times));
        rewardInfos = listInfo.itemList;
    }
}
