/*
 * Two-tab log screen. Each tab's toggle shows its own panel and asks the server for that tab's
 * records. The response's type field picks which list is replaced and rebuilt. On load, sprites
 * are set and a text is shown only when the luck count is positive; on init, the lists start
 * empty, the total count is shown, handlers are registered and the first tab is switched on. The
 * response handler is removed on close.
 */
using System.Collections.Generic;
using SprotoType;

public class UILotteryNewLogScreen : ScreenBase
{
    private UILotteryNewLogCtrl m_Ctrl;
    /// <summary>
    /// Rows for the first tab, replaced by each type-1 response.
    /// </summary>
    private List<Lottery_LotteryInfoGet.response.resultListInfo> resultListInfos;
    /// <summary>
    /// Rows for the second tab, replaced by each response of any other type.
    /// </summary>
    private List<Lottery_LotteryInfoGet.response.rewardListInfo> rewardListInfos;

    public UILotteryNewLogScreen(ScreenParameter parameter) : base("UILotteryNewLog", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UILotteryNewLogCtrl;
        OnHuanPi();
    }
    
    private void OnHuanPi()
    {
        // Slot indices 0 to 14 must match the prefab's images list order.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "img_cjj_biaoti");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_biaoti");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_biaoti1");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_biaoti");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_biaoti1");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "cjj_bg_all");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang3");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang1");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "cjj_rizhi");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang3");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_tanchuang1");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "cjj_rizhi");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_choujiang"), "btn_cjj_blue1");

        // Evaluated once at load, so the text does not follow later changes to the count.
        if (DataManager.Instance.GetLotteryLuckCount() > 0)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.txt, true);
        }
        else
        {
            GameObjectEx.SetActiveEx(m_Ctrl.txt, false);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        InitScreen();
        InitEvent();
        // Runs after InitEvent, so if turning tog1 on raises onValueChanged, the listener is
        // already attached and SetMode(1) loads the first tab.
        m_Ctrl.tog1.NewIsOn = true;
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Only the switch-on is acted on, so turning the other toggle off sends no request.
        m_Ctrl.tog1.onValueChanged.AddListener(v =>
        {
            if(v)
                SetMode(1);
        });
        m_Ctrl.tog2.onValueChanged.AddListener(v =>
        {
            if(v)
                SetMode(2);
        });

        EventManager.RegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);
    }

    private void InitScreen()
    {
        m_Ctrl.reuse1.cellScreenBase = typeof(UILotteryNewLogItem1Screen);
        m_Ctrl.reuse1.onUpdateCell += OnUpdateItem1;
        // Zero cells until data arrives, so OnUpdateItem1 never indexes the null list.
        m_Ctrl.reuse1.cellCount = 0;

        m_Ctrl.reuse2.cellScreenBase = typeof(UILotteryNewLogItem2Screen);
        m_Ctrl.reuse2.onUpdateCell += OnUpdateItem2;
        m_Ctrl.reuse2.cellCount = 0;

        // Set once at init from the role attribute.
        m_Ctrl.txtAll.text = Role.Instance.roleAttr.lotteryAllTimes.ToString();
    }

    private void OnUpdateItem1(SubScreenBase screenBase, int index)
    {
        var ctrl = screenBase as UILotteryNewLogItem1Screen;
        ctrl.Updata(resultListInfos[index]);
    }
    
    private void OnUpdateItem2(SubScreenBase screenBase, int index)
    {
        var ctrl = screenBase as UILotteryNewLogItem2Screen;
        ctrl.Updata(rewardListInfos[index]);
    }

    private void OnLotteryInfoGet(Lottery_LotteryInfoGet.response response)
    {
        // Type 1 fills the first list; any other value, such as 2, fills the second.
        if (response.type == 1)
        {
            resultListInfos = response.resultInfoList;
        
            m_Ctrl.reuse1.cellCount = resultListInfos.Count;
            m_Ctrl.reuse1.Rebuild();
        }
        else
        {
            rewardListInfos = response.rewardInfoList;
        
            m_Ctrl.reuse2.cellCount = rewardListInfos.Count;
            m_Ctrl.reuse2.Rebuild();
        }
    }

    /// <summary>
    /// Mode 1 shows bigSmall and mode 2 shows choujiang. Every switch sends a new request with the
    /// mode and the fixed arguments 1 and 300, and its response replaces that tab's rows.
    /// </summary>
    private void SetMode(int mode)
    {
        m_Ctrl.bigSmall.SetActive(mode == 1);
        m_Ctrl.choujiang.SetActive(mode == 2);
        
        ClientSendProtocolMsg.SendLotteryInfoGet(mode, 1, 300);
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Unregisters so responses after close do not touch this screen.
        EventManager.UnRegSprotoEvent<Lottery_LotteryInfoGet.response>(OnLotteryInfoGet);
    }
}
