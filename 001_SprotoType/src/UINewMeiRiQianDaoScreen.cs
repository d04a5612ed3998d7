/*
 * Shows the daily sign-in reward screen for activity 5. After load it skins the view. On init it
 * registers three server response handlers, wires the help button and four extra-box toggles, sets
 * up a reusable list with one cell per activity reward, and sends a protocol message. Each
 * response replaces rewardInfo, the shared state read by IsReceived and OnUpdateCell, and then
 * refreshes the boxes; the info and get responses also update the day count and rebuild the list.
 * OnClose unregisters the handlers and recycles the uispr_uiactivity bundle.
 */
using SprotoType;
using UnityEngine.UI;

public class UINewMeiRiQianDaoScreen : ScreenBase
{
    UINewMeiRiQianDaoCtrl m_Ctrl;

    //数据
    neweveryDayRewardInfo rewardInfo;
    /// <summary>
    /// Set by a field initializer, so it is read once per instance during construction, before the
    /// base constructor body runs.
    /// </summary>
    Data.ActivityDefine activityData = Common.m_Configs.GetActivityByID(5);

    public UINewMeiRiQianDaoScreen(ScreenParameter parameter) : base("UINewMeiRiQianDao", parameter)
    {
    }

    /// <summary>
    /// Must run before OnInit, because the handlers and the screen setup all go through m_Ctrl.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewMeiRiQianDaoCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Fills the 23 skin slots, 0 to 22, with fixed bundle and sprite pairs; the indices must
    /// follow the order of huanPi.images. Slots 2 onward come from uispr_uiactivity, the bundle
    /// that OnClose recycles.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_public_big"), "img_bg7");

        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
            .GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_bg17");

        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_shengzi-lingjiang");

        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_tianshu-dikuang");

        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "btn_99");

        // Slots 6 to 17 cycle through img_texiao, img_baoxiang-1 and img_baoxiang-2 four times.
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
             .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_texiao");

        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-1");

        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_baoxiang-2");

        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_qiandao-dikuang");

        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_beibao-wuping");

        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_lock");

        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_qiandao-dikuang");

        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance
              .GetABName("uispr_uiactivity"), "img_gougou_qiandao");
    }

    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreen();
        // Sent only after InitEvent and InitScreen, so the handlers and the list are already set
        // up when it goes out.
        ClientSendProtocolMsg.SendfinishWTRoleTaskToMarket();
    }

    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Each registration here has a matching UnRegSprotoEvent in OnClose; a handler added here
        // needs a matching removal there.
        EventManager.RegSprotoEvent<Activity_EveryDayRewardGetInfo.response>(OnEveryDayRewardGetInfo);
        EventManager.RegSprotoEvent<Activity_EveryDayRewardGet.response>(OnEveryDayRewardGet);
        EventManager.RegSprotoEvent<Activity_EveryDayRewardGetExtra.response>(OnEveryDayRewardGetExtra);
        m_Ctrl.btnRemine.onClick.AddListener(OnClickRemine);

        // Each toggle sends its own threshold: 7, 15, 22 or 30. These are the same values that
        // IsReceived checks and that the times comparisons use, so changing one means changing
        // them everywhere in this class.
        m_Ctrl.togBox1.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendEveryDayRewardGetExtra(7); });
        m_Ctrl.togBox2.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendEveryDayRewardGetExtra(15); });
        m_Ctrl.togBox3.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendEveryDayRewardGetExtra(22); });
        m_Ctrl.togBox4.onValueChanged.AddListener(() => { ClientSendProtocolMsg.SendEveryDayRewardGetExtra(30); });
    }

    /// <summary>
    /// Each label is message 70266 formatted with its threshold. cellCount is set from the reward
    /// count here, but any cell update before rewardInfo arrives leaves the cell unfilled, because
    /// OnUpdateCell skips it while rewardInfo is null.
    /// </summary>
    void InitScreen()
    {
        m_Ctrl.txtDay1.text = LanguageUtil.GetLanguageMsgByID(70266, 7);
        m_Ctrl.txtDay2.text = LanguageUtil.GetLanguageMsgByID(70266, 15);
        m_Ctrl.txtDay3.text = LanguageUtil.GetLanguageMsgByID(70266, 22);
        m_Ctrl.txtDay4.text = LanguageUtil.GetLanguageMsgByID(70266, 30);
        m_Ctrl.reuse.cellScreenBase = typeof(UINewMeiRiQianDaoItemScreen);
        m_Ctrl.reuse.onUpdateCell += this.OnUpdateCell;
        m_Ctrl.reuse.cellCount = activityData.reward.Count;
    }

    /// <summary>
    /// True only when rewardInfo is loaded and its extra list contains dayTime; a null rewardInfo
    /// or an empty list gives false. Example: extra [7, 15] gives true for 7 and 15, and false for
    /// 22 and 30.
    /// </summary>
    bool IsReceived(int dayTime)
    {
        if (rewardInfo != null)
        {
            if (rewardInfo.extra.Count == 0)
            {
                return false;
            }
            for (int i = 0; i < rewardInfo.extra.Count; i++)
            {
                if (rewardInfo.extra[i] == dayTime)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Passes the reward at index and a one-based day number, so cell 0 gets reward[0] and 1, and
    /// cell 4 gets reward[4] and 5. Without rewardInfo the cell is left as it is.
    /// </summary>
    void OnUpdateCell(SubScreenBase subScreenBase, int index)
    {
        UINewMeiRiQianDaoItemScreen item = subScreenBase as UINewMeiRiQianDaoItemScreen;
        if(rewardInfo != null)
            item.UpdateItem(activityData.reward[index], rewardInfo, index + 1);
    }

    void OnClickRemine()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIRefineryManualTipsScreen>(new UIRefineryManualTipsScreenParameter(70273), true);
    }


    /// <summary>
    /// First data load: stores rewardInfo and sets cellCount again from the config so the list
    /// matches the reward count. It then refreshes the boxes and the day count and calls Rebuild on
    /// the list.
    /// </summary>
    void OnEveryDayRewardGetInfo(Activity_EveryDayRewardGetInfo.response response)
    {
        rewardInfo = response.everyDayRewardInfo;
        m_Ctrl.reuse.cellCount = activityData.reward.Count;
        m_Ctrl.togBox1.SetBool(IsReceived(7));
        m_Ctrl.togBox2.SetBool(IsReceived(15));
        m_Ctrl.togBox3.SetBool(IsReceived(22));
        m_Ctrl.togBox4.SetBool(IsReceived(30));
        // txtSigninDay reuses message 70266 with the sign-in count, the same message the threshold
        // labels use.
        m_Ctrl.txtSigninDay.text = LanguageUtil.GetLanguageMsgByID(70266, rewardInfo.times);
        // A box image shows when times has reached its threshold and the extra list lacks that
        // threshold. Example: times 16 with extra [7] shows imgBox2 only, because box 1 is already
        // in the list and 22 and 30 are not reached.
        m_Ctrl.imgBox1.SetActiveEx(rewardInfo.times >= 7 && IsReceived(7) == false);
        m_Ctrl.imgBox2.SetActiveEx(rewardInfo.times >= 15 && IsReceived(15) == false);
        m_Ctrl.imgBox3.SetActiveEx(rewardInfo.times >= 22 && IsReceived(22) == false);
        m_Ctrl.imgBox4.SetActiveEx(rewardInfo.times >= 30 && IsReceived(30) == false);
        m_Ctrl.reuse.Rebuild();
    }


    /// <summary>
    /// Same refresh as the info response, except that cellCount is not set again, so the list keeps
    /// its existing cell count before Rebuild.
    /// </summary>
    void OnEveryDayRewardGet(Activity_EveryDayRewardGet.response response)
    {
        rewardInfo = response.everyDayRewardInfo;
        m_Ctrl.togBox1.SetBool(IsReceived(7));
        m_Ctrl.togBox2.SetBool(IsReceived(15));
        m_Ctrl.togBox3.SetBool(IsReceived(22));
        m_Ctrl.togBox4.SetBool(IsReceived(30));
        m_Ctrl.txtSigninDay.text = LanguageUtil.GetLanguageMsgByID(70266, rewardInfo.times);
        m_Ctrl.imgBox1.SetActiveEx(rewardInfo.times >= 7 && IsReceived(7) == false);
        m_Ctrl.imgBox2.SetActiveEx(rewardInfo.times >= 15 && IsReceived(15) == false);
        m_Ctrl.imgBox3.SetActiveEx(rewardInfo.times >= 22 && IsReceived(22) == false);
        m_Ctrl.imgBox4.SetActiveEx(rewardInfo.times >= 30 && IsReceived(30) == false);
        m_Ctrl.reuse.Rebuild();
    }

    /// <summary>
    /// Updates only the four toggles and the four box images; the day count text and the list keep
    /// their previous state.
    /// </summary>
    void OnEveryDayRewardGetExtra(Activity_EveryDayRewardGetExtra.response response)
    {
        rewardInfo = response.everyDayRewardInfo;
        m_Ctrl.togBox1.SetBool(IsReceived(7));
        m_Ctrl.togBox2.SetBool(IsReceived(15));
        m_Ctrl.togBox3.SetBool(IsReceived(22));
        m_Ctrl.togBox4.SetBool(IsReceived(30));
        m_Ctrl.imgBox1.SetActiveEx(rewardInfo.times >= 7 && IsReceived(7) == false);
        m_Ctrl.imgBox2.SetActiveEx(rewardInfo.times >= 15 && IsReceived(15) == false);
        m_Ctrl.imgBox3.SetActiveEx(rewardInfo.times >= 22 && IsReceived(22) == false);
        m_Ctrl.imgBox4.SetActiveEx(rewardInfo.times >= 30 && IsReceived(30) == false);
    }

    /// <summary>
    /// Undoes the three registrations made in InitEvent so a closed screen no longer handles these
    /// responses. The bundle recycled is the one that skin slots 2 to 22 were loaded from.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        EventManager.UnRegSprotoEvent<Activity_EveryDayRewardGetInfo.response>(OnEveryDayRewardGetInfo);
        EventManager.UnRegSprotoEvent<Activity_EveryDayRewardGet.response>(OnEveryDayRewardGet);
        EventManager.UnRegSprotoEvent<Activity_EveryDayRewardGetExtra.response>(OnEveryDayRewardGetExtra);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"));
    }
}
