/*
 * Shows a level activity panel with three task groups, a fixed pet preview, a fixed reward item, a
 * claim button and a link to the activity log. OnInit fills tasks with three group ids, registers
 * handlers, builds the fixed content and requests the activity info. Claiming sends a reward
 * request, and its response triggers a fresh info request. OnHuanPi sets every panel sprite by
 * slot, most of them from the uispr_active popup bundle; OnClose hands that bundle back to
 * UIAtlasManager and unregisters both handlers.
 */
using Data;
using DG.Tweening;
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class UIHuoDongCtrl : UICtrlBase
{
    public UnityEngine.UI.Button btnClose;
    public TMPro.TextMeshProUGUI txtTime;
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    /// <summary>
    /// Claim button, hidden at start by InitScreen and wired to send the reward request.
    /// </summary>
    public UnityEngine.UI.Button btnLinQu;
    public List<UIHuoDongItemCtrl> itemCtrls;
    /// <summary>
    /// All hidden by InitScreen.
    /// </summary>
    public List<GameObject> effect;
    public TMPro.TextMeshProUGUI txtGetNum;
    public UnityEngine.UI.Button btnLog;
    public UIImgHuanPi huanPi;
}

public class UIHuoDongScreen : ScreenBase
{
    private UIHuoDongCtrl m_Ctrl;

    /// <summary>
    /// Task group ids; position i feeds itemCtrls[i], so this list needs at least as many entries
    /// as InitScreen reads.
    /// </summary>
    private List<long> tasks = new List<long>();

    public UIHuoDongScreen(ScreenParameter parameter) : base("UIHuoDong", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // InitEvent, InitScreen and OnHuanPi all dereference m_Ctrl, so it has to be assigned
        // before any of them runs.
        m_Ctrl = ctrl as UIHuoDongCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Assigns sprites by slot position, so the order must follow the control's image list; slots
    /// 7–11, 12–16 and 17–21 repeat the same five sprites in the same order.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_di");
        m_Ctrl.huanPi.images[1].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "btn_huodong");
        m_Ctrl.huanPi.images[2].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_kong");
        m_Ctrl.huanPi.images[3].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[4].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[5].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[6].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_tishi");
        m_Ctrl.huanPi.images[7].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_neirong");
        m_Ctrl.huanPi.images[8].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_renwu");
        m_Ctrl.huanPi.images[9].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_zhuangshi");
        m_Ctrl.huanPi.images[10].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_tisheng");
        m_Ctrl.huanPi.images[11].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "btn_qianwang");
        m_Ctrl.huanPi.images[12].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_neirong");
        m_Ctrl.huanPi.images[13].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_renwu");
        m_Ctrl.huanPi.images[14].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_zhuangshi");
        m_Ctrl.huanPi.images[15].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_tisheng");
        m_Ctrl.huanPi.images[16].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "btn_qianwang");
        m_Ctrl.huanPi.images[17].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_neirong");
        m_Ctrl.huanPi.images[18].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_renwu");
        m_Ctrl.huanPi.images[19].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_zhuangshi");
        m_Ctrl.huanPi.images[20].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_tisheng");
        m_Ctrl.huanPi.images[21].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "btn_qianwang");
        m_Ctrl.huanPi.images[22].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "img_huodong_anwen");
        m_Ctrl.huanPi.images[23].image.sprite =SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"), "btn_chakan");
    }

    protected override void OnInit()
    {
        base.OnInit();

        // The add order, not the numeric order, decides which group each of the three item panels
        // shows: 2037 lands in the middle panel.
        tasks.Add(2035);
        tasks.Add(2037);
        tasks.Add(2036);

        // tasks must be filled before InitScreen, which reads tasks[0] to tasks[2] directly.
        InitEvent();
        InitScreen();

        // Sent after InitEvent so OnRoleLevelActivityInfo is registered to receive the reply.
        ClientSendProtocolMsg.SendRoleLevelActivityInfo();
    }

    private void InitEvent()
    {
        EventManager.RegSprotoEvent<Activity_RoleLevelActivityInfo.response>(OnRoleLevelActivityInfo);
        EventManager.RegSprotoEvent<Activity_RoleLevelActivityGetReward.response>(OnRoleLevelActivityGetReward);
        RegisterScreenClose(m_Ctrl.btnClose);
        // Opens UIHuoDongLogScreen, which requests its own records when it initialises.
        m_Ctrl.btnLog.onClick.AddListener(() => 
        {
            SingletonMono<GameUIManager>.Instance.OpenUI<UIHuoDongLogScreen>();
        });
        m_Ctrl.btnLinQu.onClick.AddListener(() => 
        {
            ClientSendProtocolMsg.SendRoleLevelActivityGetReward(1);
        });
    }

    private void InitScreen()
    {
        // Start state: all effects off, the progress label fixed to 0/80, and the claim button
        // hidden.
        foreach (var item in m_Ctrl.effect)
        {
            item.SetActive(false);
        }
        m_Ctrl.txtGetNum.text = "0/80";
        m_Ctrl.btnLinQu.SetActiveEx(false);
        // The pet preview and reward item are built from fixed ids with a null parameter and are
        // not kept in fields.
        CommonPetScreen commonPet = new CommonPetScreen(m_Ctrl.petCtrl, null);
        commonPet.UpdatePet(1845, 0, 0, true, "");
        UICommonItemScreen uICommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
        uICommonItemScreen.UpdateItemById(71255, 1);
        // Each panel gets its own sub-screen created on the existing control, so itemCtrls needs
        // three entries.
        CreateSubScreen<UIHuoDongItemScreen>(m_Ctrl.itemCtrls[0]).Updata(tasks[0]);
        CreateSubScreen<UIHuoDongItemScreen>(m_Ctrl.itemCtrls[1]).Updata(tasks[1]);
        CreateSubScreen<UIHuoDongItemScreen>(m_Ctrl.itemCtrls[2]).Updata(tasks[2]);
    }

    void OnRoleLevelActivityInfo(Activity_RoleLevelActivityInfo.response response)
    {
        Role role = Singleton<Role>.Instance;
    }

    void OnRoleLevelActivityGetReward(Activity_RoleLevelActivityGetReward.response response)
    {
        // After a claim, asks for the activity info again so its handler receives the updated
        // state.
        ClientSendProtocolMsg.SendRoleLevelActivityInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Releases the uispr_active popup bundle that most OnHuanPi sprites came from;
        // UIHuoDongLogScreen also takes a sprite from that bundle.
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_active popup"));
        EventManager.UnRegSprotoEvent<Activity_RoleLevelActivityInfo.response>(OnRoleLevelActivityInfo);
        EventManager.UnRegSprotoEvent<Activity_RoleLevelActivityGetReward.response>(OnRoleLevelActivityGetReward);
    }
}
