/*
 * Runs the settings screen. On init it binds the control object, loads the background sprites and
 * wires the close button, the show handler and four tab toggles. Each show calls OnRefresh, which
 * hides all four tab pages and shows the role info page and togOther only while inList is true;
 * after that, each toggle shows or hides its own page. inList is set by the OnChangeRoleInfoPanel
 * event, which InitEvent subscribes and both OnClose and OnDestroy remove. OnClose also preloads a
 * video clip chosen from the main role's camp.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Events;


/// <summary>
/// 设置界面
/// </summary>
public class UISettingScreen : ScreenBase
{
    /// <summary>
    /// Assigned once in InitView. InitEvent, OnRefresh and every handler read the controls through
    /// it, so none of them may run before InitView.
    /// </summary>
    private UISettingCtrl m_Ctrl;
    /// <summary>
    /// Null until the first OnRefresh, which replaces it with a list of seven ParamName keys: six
    /// channel entries, then ShowCommon.
    /// </summary>
    private List<string> m_NoticedGameObjs;
    /// <summary>
    /// True only while the tab whose text equals message 10761 is selected. It gates the role info
    /// page and togOther.
    /// </summary>
    bool inList = false;
    /// <summary>
    /// Passes ScreenBase the UISetting prefab path resolved for the Normal UI type, together with
    /// the caller's parameter; no setup happens until OnInit.
    /// </summary>
    public UISettingScreen(ScreenParameter parameter) : base(EUIType.Normal.GetPathByAssetName("UISetting"), parameter)
    {

    }
    /// <summary>
    /// Preloads the fight-show clip offset by the main role's camp, e.g. camp 2 uses
    /// Video_Fight_Show + 2. This needs mainRole to be set.
    /// </summary>
    protected override void OnClose()
    {
        SingletonMono<VideoManager>.Instance.PreLoadVideoClip(true ,Video.Video_Fight_Show +(int)RoleManager.Instance.mainRole.roleAttr.camp);
        EventManager.OnChangeRoleInfoPanel.RemoveListener(OnChangeRoleInfoPanel);
    }
    /// <summary>
    /// base.OnInit runs before either step. InitView must come before InitEvent because InitEvent
    /// reads m_Ctrl, which InitView assigns.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        InitView();
        InitEvent();
    }

    /// <summary>
    /// Sets sprites by slot index, so huanPi.images must hold at least 28 entries (0–27).
    /// </summary>
    private void InitView()
    {
        // ctrl must be a UISettingCtrl; otherwise the as cast yields null and the first sprite
        // assignment below throws a NullReferenceException.
        m_Ctrl = ctrl as UISettingCtrl;

        // Each line asks GetABName for the uispr_set bundle name again. Several slots (2, 3, 8, 9,
        // 10, 14, 19, 23, 24, 25) load the same sprite name, img_jiaochahuadong_dian.
        m_Ctrl.huanPi.images[0].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_setting_di"));
        m_Ctrl.huanPi.images[1].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_tab"));
        m_Ctrl.huanPi.images[2].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[3].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[4].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[5].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[6].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[7].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[8].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[9].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[10].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[11].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[12].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[13].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_system_xuanzhishuaxin_di"));
        m_Ctrl.huanPi.images[14].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[15].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[16].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[17].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[18].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[19].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[20].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[21].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_vector"));
        m_Ctrl.huanPi.images[22].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        m_Ctrl.huanPi.images[23].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[24].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[25].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_dian"));
        m_Ctrl.huanPi.images[26].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_set")), "img_jiaochahuadong_tiao"));
        // Slot 27 is the only sprite taken from uispr_public, passed as a literal string equal to
        // UIAtlasName.uispr_public.
        m_Ctrl.huanPi.images[27].image.sprite = (UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle((UIAtlasManager.Instance.GetABName("uispr_public")), "btn_7"));
    }

    private void InitEvent()
    {
        // AddListener appends, so the close button calls OnClickClose once for each run of
        // InitEvent; OnInit runs it only once.
        m_Ctrl.btnClose.onClick.AddListener(OnClickClose);
        // Assignment replaces any earlier show handler, so only this refresh runs on each show.
        this.OnShow = (obj) =>
        {
            OnRefresh();
        };
        // Each of the four pages follows one toggle. The role info page has no toggle here, so
        // only inList in OnRefresh shows or hides it.
        AddToggleEvent(m_Ctrl.togSound, m_Ctrl.soundCtrl.subScrollView);
        AddToggleEvent(m_Ctrl.togChat, m_Ctrl.chatCtrl.subScrollView);
        AddToggleEvent(m_Ctrl.togGraphics, m_Ctrl.graphicsCtrl.subScrollView);
        AddToggleEvent(m_Ctrl.togOther, m_Ctrl.otherCtrl.subScrollView);
        // Removed again in OnClose.
        EventManager.OnChangeRoleInfoPanel.AddEventListener(OnChangeRoleInfoPanel);
    }

    /// <summary>
    /// Runs on every tab change. Entering the matching tab refreshes at once; leaving it only
    /// clears inList, so the role info page and togOther stay visible until the next show calls
    /// OnRefresh.
    /// </summary>
    private void OnChangeRoleInfoPanel(TabButton t)
    {
        // Compares displayed text with a localized message, so the match depends on the active
        // language table.
        if (t.text == LanguageUtil.GetLanguageMsgByID(10761))
        {
            // Set before OnRefresh, which reads it to show the role info page and togOther.
            inList = true;
            OnRefresh();
        }
        else
        {
            inList = false;
        }
    }

    void OnDestroy()
    {
        // Repeats the removal done in OnClose, so a screen that reaches OnDestroy also stops
        // receiving tab changes.
        EventManager.OnChangeRoleInfoPanel.RemoveListener(OnChangeRoleInfoPanel);
    }
    /// <summary>
    /// Hides all four tab pages whatever their toggles say. A page reappears only when its toggle's
    /// value changes.
    /// </summary>
    private void OnRefresh()
    {
        // Example: with inList true, the role info page and togOther are shown; with inList false,
        // both are hidden. togOther's own page, otherCtrl, is hidden either way.
        m_Ctrl.roleInfoCtrl.subScrollView.transform.SetActiveEx(inList);
        m_Ctrl.togOther.gameObject.SetActiveEx(inList);
        m_Ctrl.soundCtrl.subScrollView.transform.SetActiveEx(false);
        m_Ctrl.chatCtrl.subScrollView.transform.SetActiveEx(false);
        m_Ctrl.graphicsCtrl.subScrollView.transform.SetActiveEx(false);
        m_Ctrl.otherCtrl.subScrollView.transform.SetActiveEx(false);

        // A new list each refresh, so entries never pile up across shows.
        m_NoticedGameObjs = new List<string>();
        m_NoticedGameObjs.Add(ParamName.SystemChannel);
        m_NoticedGameObjs.Add(ParamName.WorldChannel);
        m_NoticedGameObjs.Add(ParamName.MapChannel);
        m_NoticedGameObjs.Add(ParamName.TeamChannel);
        m_NoticedGameObjs.Add(ParamName.GuildChannel);
        m_NoticedGameObjs.Add(ParamName.PrivateChannel);
        m_NoticedGameObjs.Add(ParamName.ShowCommon);
        

    }

    /// <summary>
    /// Assigning _onValueChanged replaces any earlier handler, so each toggle drives exactly one
    /// page.
    /// </summary>
    public void AddToggleEvent(Toggle toggle, GameObject obj)
    {
        // The lambda captures obj from this call, so each toggle drives its own page: true shows
        // it and false hides it.
        toggle._onValueChanged = (value) =>
        {
            obj.SetActiveEx(value);
        };
    }

    public void OnClickClose()
    {
        // Bound to btnClose in InitEvent; the closing itself is left to the base screen's
        // CloseSelf.
        CloseSelf();
    }
}
