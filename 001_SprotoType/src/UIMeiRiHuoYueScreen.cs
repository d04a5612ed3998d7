/*
 * Builds a progress screen that shows the role's current active value against a configured
 * maximum, a row of reward slots and a scrolling list of activity entries. When the prefab loads,
 * the screen grabs its UIMeiRiHuoYueCtrl and swaps a fixed set of image sprites from atlas
 * bundles. On init it registers for role-info messages, builds the reward sub-screens and the
 * list, then sends a refresh request. Each matching role-info message re-runs SetActive, which
 * redraws the numbers and every reward slot. Closing unregisters the handler and returns one atlas
 * bundle.
 */
using System.Collections.Generic;
using Data;
using SprotoType;

public class UIMeiRiHuoYueScreen : ScreenBase
{
    private UIMeiRiHuoYueCtrl m_Ctrl;
    /// <summary>
    /// Read from config by field initializer when the screen object is constructed. SetItem indexes
    /// it in step with yueItemCtrls, so it needs at least as many entries as there are slot
    /// controls.
    /// </summary>
    private List<activityrequireInfo> configItem = Common.m_Configs.GetActivityByID(6).reward;
    /// <summary>
    /// One list cell is made per entry, and OnUpdateCell indexes it by cell index.
    /// </summary>
    private List<DateActivityDefine> dateActivity = Common.m_Configs.DateActivity;
    /// <summary>
    /// Filled by SetItem and walked by SetActive, so SetItem must run before the first SetActive.
    /// </summary>
    List<UIMeiRiHuoYueItemScreen> itemScreens = new List<UIMeiRiHuoYueItemScreen>();
    /// <summary>
    /// Captured once at construction; every later read of role attributes goes through this
    /// instance.
    /// </summary>
    private Role role = Singleton<Role>.Instance;

    public UIMeiRiHuoYueScreen(ScreenParameter parameter)
        : base("UIMeiRiHuoYue", parameter)
    {
    }
    
    /// <summary>
    /// Runs base loading first, then sets m_Ctrl. Every other method dereferences m_Ctrl, so it
    /// must be set here before any of them runs.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMeiRiHuoYueCtrl;
        OnHuanPi();
    }
    /// <summary>
    /// Assigns sprites by fixed index into huanPi.images, so that list needs at least 45 entries or
    /// an index is out of range. Indices 7 to 41 follow one seven-slot pattern repeated five times.
    /// Indices 9, 16, 23, 30 and 37 are never assigned, so those images keep whatever sprite the
    /// prefab gave them.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_touming");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_zuoce");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_zhuangshi");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_changtiao2");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_changtiao");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        // Start of the skip-one-then-four pattern inside each seven-slot group; the next groups
        // begin at 14, 21, 28 and 35.
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        m_Ctrl.huanPi.images[35].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[36].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[38].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[39].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
        m_Ctrl.huanPi.images[40].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang2");
        m_Ctrl.huanPi.images[41].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_dianliang");
        // The last three slots sit outside the repeating groups and are set one by one.
        m_Ctrl.huanPi.images[42].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_zanzhu_changtiao");
        m_Ctrl.huanPi.images[43].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"), "img_huoyue_shitou");
        m_Ctrl.huanPi.images[44].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "active");
    }
    /// <summary>
    /// Order matters: handlers and UI are in place before the refresh request goes out.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        // Runs before InitScreen, so the close button and the message handler are wired even if
        // building the UI later throws.
        InitEvent();
        InitScreen();
        // Sent after the handler is registered, so RoleInfoResponse is already listening for any
        // Role_RoleInfo.request routed afterwards.
        ClientSendProtocolMsg.SendRoleActiveRefresh();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // Paired with the UnReg in OnClose, which must pass the same type and method so this
        // handler is removed.
        MessageRoute.Reg(typeof(Role_RoleInfo.request), RoleInfoResponse);
    }

    private void InitScreen()
    {
        // SetItem runs first because SetActive loops over the itemScreens it creates.
        SetItem();
        SetActive();
        // The cell type and update callback are set before cellCount, so the list has both when it
        // learns how many cells it holds.
        m_Ctrl.reuse.cellScreenBase = typeof(UIDayActiveItemScreen);
        // Subscribed with +=, and InitScreen is reached only from OnInit, so the callback is
        // attached once per screen.
        m_Ctrl.reuse.onUpdateCell += OnUpdateCell;
        m_Ctrl.reuse.cellCount = dateActivity.Count;
    }

    private void SetItem()
    {
        // Cleared first so a rerun does not append a second set of sub-screens to the same list.
        itemScreens.Clear();
        for (int i = 0; i < m_Ctrl.yueItemCtrls.Count; i++)
        {
            UIMeiRiHuoYueItemScreen screen = CreateSubScreen<UIMeiRiHuoYueItemScreen>(m_Ctrl.yueItemCtrls[i]);
            // Pairs slot i with reward i. If configItem has fewer entries than yueItemCtrls, this
            // indexing throws.
            screen.Updata(configItem[i], role);
            itemScreens.Add(screen);
        }
    }

    /// <summary>
    /// Recomputes everything shown from current role data, so it can be called again whenever new
    /// role info arrives.
    /// </summary>
    private void SetActive()
    {
        // Shows the current value over the maximum; for example, 40 active with maxActive 100
        // gives "40/100".
        m_Ctrl.nowActive.text =
            SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) + "/" +
            Common.m_Configs.GetConfig().maxActive;
        // Both sides are cast to float so the ratio is not cut to zero by integer division: 40 /
        // 100 gives 0.4 here, but 0 in int math. Unity clamps fillAmount into 0 to 1, so a value
        // above maxActive shows a full bar.
        m_Ctrl.fill.fillAmount =
            (float)SingletonTemplate<NetDataManager>.Instance.GetRoleActiveTime(role.roleAttr) /
            (float)Common.m_Configs.GetConfig().maxActive;
        // Formats localized message 80072 with role.roleAttr.allActive as its argument.
        m_Ctrl.txtAllActive.text = LanguageUtil.GetLanguageMsgByID(80072, role.roleAttr.allActive);
        // Each slot calls SetDaDao, SetGrey and SetIsGetStage in that order, so after every value
        // refresh all slots redraw from the same role state.
        foreach (var i in itemScreens)
        {
            i.SetDaDao();
            i.SetGrey();
            i.SetIsGetStage();
        }
    }

    /// <summary>
    /// The list builds its cells as UIDayActiveItemScreen through cellScreenBase, so the cast
    /// matches, and index runs from 0 to dateActivity.Count - 1.
    /// </summary>
    private void OnUpdateCell(SubScreenBase screenBase, int index)
    {
        (screenBase as UIDayActiveItemScreen).Updata(dateActivity[index]);
    }

    /// <summary>
    /// Lets only messages for the logged-in role redraw the screen; messages carrying any other rid
    /// are ignored.
    /// </summary>
    private void RoleInfoResponse(MessageRouteArg arg)
    {
        var rid = arg.rid;
        if (rid != Role.curLoginRid) return;
        this.SetActive();
    }

    /// <summary>
    /// Unregisters the handler so a closed screen no longer receives role-info messages. It then
    /// hands the uispr_uiactivity bundle back to UIAtlasManager.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        MessageRoute.UnReg(typeof(Role_RoleInfo.request), RoleInfoResponse);
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(
            SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiactivity"));
    }
}
