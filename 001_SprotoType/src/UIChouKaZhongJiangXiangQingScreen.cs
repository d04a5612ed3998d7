/*
 * Shows the rewards of one lottery log entry. It is opened with a parameter carrying that entry's
 * time and reward list. The list always has ten cells, and a cell is filled only when its index
 * falls inside the reward list. After the prefab loads, the images are reskinned, and OnInit then
 * reads the parameter and sets up the list.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class UIChouKaZhongJiangXiangQingCtrl_lanrolor : UICtrlBase
{
    public TMPro.TextMeshProUGUI txtTime;
    public Button btnClose;
    public ReuseLayout reuseLayout;
    public UIImgHuanPi huanPi;
}

/// <summary>
/// Carries the log entry's date and reward list from the row that opened this screen; the list is
/// passed by reference.
/// </summary>
public class UIChouKaZhongJiangXiangQingScreenParameter : ScreenParameter
{
    public long time;
    public List<LotteryRewardInfo> lottery;


    public UIChouKaZhongJiangXiangQingScreenParameter(long time, List<LotteryRewardInfo> lottery)
    {
        this.time = time;
        this.lottery = lottery;
    }

}


public class UIChouKaZhongJiangXiangQingScreen : ScreenBase
{
    UIChouKaZhongJiangXiangQingCtrl_lanrolor m_Ctrl;
    UIChouKaZhongJiangXiangQingScreenParameter m_Param;

   /// <summary>
   /// This is the fixed cell count of the reward list, whatever the number of rewards.
   /// </summary>
   public const int huoJiangCountMax = 10;
    public UIChouKaZhongJiangXiangQingScreen(ScreenParameter parameter) : base("NewChouKaZhongJiangXiangQing", parameter)
    {

    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChouKaZhongJiangXiangQingCtrl_lanrolor;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_data4");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_icon");


    }

    protected override void OnInit()
    {
        base.OnInit();
        // The screen must be opened with this parameter type, because OnUpdateItem reads
        // m_Param.lottery.
        m_Param = param as UIChouKaZhongJiangXiangQingScreenParameter;
        RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
    }

    void InitScreen()
    {
        m_Ctrl.reuseLayout.cellScreenBase = typeof(NewChouKaZhongJiangXiangQingItemScreen);
        m_Ctrl.reuseLayout.onUpdateCell += OnUpdateItem;
        m_Ctrl.reuseLayout.cellCount = huoJiangCountMax;

    }
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        NewChouKaZhongJiangXiangQingItemScreen item = screenBase as NewChouKaZhongJiangXiangQingItemScreen;
        // Example: with 3 rewards, cells 0–2 get Updata and cells 3–9 are not updated.
        if(index < m_Param.lottery.Count)
        {
            item.Updata(m_Param.lottery[index]);
        }

    }
}
