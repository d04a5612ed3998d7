/*
 * Shows the lottery log. Once the prefab loads, OnLoadSuccessed stores the control and reskins its
 * images. OnInit then starts a recycling list with zero cells, shows the role's total draw count,
 * and requests log data from the server. When the reply arrives, at most the first 100 entries are
 * kept and the list is rebuilt; each cell is filled from rewardListInfos by its index. OnInit uses
 * m_Ctrl, which only OnLoadSuccessed assigns, so it depends on that call having happened first.
 * The reply handler is registered in OnInit and removed in OnClose.
 */
using Data;
using SprotoType;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIChouKaRiZhiCtrl_lanrolor : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public ReuseLayout reuse;
    public TMPro.TextMeshProUGUI txtAll;
    public UIImgHuanPi huanPi;
}

public class UIChouKaRiZhiScreen : ScreenBase
{
    UIChouKaRiZhiCtrl_lanrolor m_Ctrl;
    List<Lottery_LotteryInfoGet.response.rewardListInfo> rewardListInfos;
    public UIChouKaRiZhiScreen(ScreenParameter parameter) : base("NewChouKaRiZhi", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChouKaRiZhiCtrl_lanrolor;
        OnHuanPi();
    }

    /// <summary>
    /// Sprites are assigned by fixed position, so huanPi must hold at least five images.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_data");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_data2");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "bg_data1");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_newchouka"), "btn_data3");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");

    }

    protected override void OnInit()
    {
        base.OnInit();
        InitScreen();
        InitEvent();
    }


    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The handler is registered before the request is sent, so the reply is handled whenever
        // it comes back.
        EventManager.RegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);

        ClientSendProtocolMsg.SendLotteryInfoGet(2, 1, 300);
    }


    void InitScreen()
    {
        m_Ctrl.reuse.cellScreenBase = typeof(UIChouKaRiZhiItemScreen);
        m_Ctrl.reuse.onUpdateCell += OnUpdateItem;
        // The list has zero cells until the reply sets the real count, so OnUpdateItem is never
        // asked to index the still-null rewardListInfos.
        m_Ctrl.reuse.cellCount = 0;
        m_Ctrl.txtAll.text = Singleton<Role>.Instance.roleAttr.lotteryAllTimes.ToString();
    }
    /// <summary>
    /// The layout calls this for each cell it shows. The index stays below rewardListInfos.Count
    /// because cellCount is set from that count.
    /// </summary>
    void OnUpdateItem(SubScreenBase screenBase, int index)
    {
        (screenBase as UIChouKaRiZhiItemScreen).Updata(rewardListInfos[index]);
    }

    void OnLotteryInfoGet(Lottery_LotteryInfoGet.response response)
    {
        // Example: 150 entries become a new list of the first 100, while 40 entries are used
        // as-is, keeping the response's own list.
        if(response.rewardInfoList.Count > 100)
        {
            rewardListInfos = response.rewardInfoList.Take(100).ToList();
        }
        else
        {
            rewardListInfos = response.rewardInfoList;

        }

        m_Ctrl.reuse.cellCount = rewardListInfos.Count;
        m_Ctrl.reuse.Rebuild(true,false);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Without this, the handler would stay registered after the screen closes and would still
        // write to this screen's controls.
        EventManager.UnRegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);

    }





}
