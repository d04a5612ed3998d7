/*
 * Full-screen detail view for one reward log entry. OnInit reads the time and the reward list from
 * its parameter, sets the sprites and the title time, and wires the close button. It then binds
 * the reusable layout so that each visible cell is filled, by index, from the parameter's list.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using Data;
using SprotoType;

/// <summary>
/// 抽奖列表详情
/// </summary>
public class UILotteryLogLookScreen : ScreenBase
{

    private UILotteryLogLookCtrl m_Ctrl;
    private UILotteryLogLookScreenParameter m_Param;

    public UILotteryLogLookScreen(ScreenParameter parameter) : base("UILotteryLogLook",parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILotteryLogLookCtrl;
        m_Param = param as UILotteryLogLookScreenParameter;
        OnSetImg();

        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.txtTime.text = TimeUtil.ConvertUnixTimeToString(m_Param.time);

        InitScreen();
    }
    private void OnSetImg()
    {
        // Needs at least five entries in the images list: slots 0 to 3 take lottery sprites and
        // slot 4 takes a sprite from the public atlas bundle.
        m_Ctrl.images[0].sprite = UITool.GetLotterySprite("img_jiangli_diban");
        m_Ctrl.images[1].sprite = UITool.GetLotterySprite("img_jiangli_dingbu");
        m_Ctrl.images[2].sprite = UITool.GetLotterySprite("img_gengduo_kuang");
        m_Ctrl.images[3].sprite = UITool.GetLotterySprite("img_bg-TONGYONG");
        m_Ctrl.images[4].sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
    }
    /// <summary>
    /// 初始化
    /// </summary>
    private void InitScreen()
    {

        m_Ctrl.reuseLayout.cellScreenBase = typeof(UILotteryLogLookItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        // cellCount is set last, after the cell type and callback are in place, and an empty
        // reward list gives zero cells.
        m_Ctrl.reuseLayout.cellCount = m_Param.lottery.Count;

    }
    /// <summary>
    /// 更新item列表
    /// </summary>
    /// <param name="screenBase"></param>
    /// <param name="index"></param>
    private void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UILotteryLogLookItemScreen).Updata(m_Param.lottery[index]);
    }
}
