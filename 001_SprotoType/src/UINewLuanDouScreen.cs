/*
 * Main window for the random PK event: assigns sprites, places a fire effect, requests the event
 * info, and offers a start button and a button opening UILuanDouHuiFangScreen. OnGetRandomPkInfo
 * sets what is visible from whether the event has begun and fills the participant count and the
 * start and end times. A status push only requests the info again, so the window follows state
 * changes while open. The same info response also reaches UINewLuanDou_melnorio, which toggles its
 * own effect.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using SprotoType;
using static UnityEngine.EventSystems.EventTrigger;

public class UINewLuanDouScreen : ScreenBase
{
    private UINewLuanDouCtrl m_Ctrl;

    public UINewLuanDouScreen(ScreenParameter parameter) : base("UINewLuanDou", parameter)
    {
    }

    /// <summary>
    /// m_Ctrl is set here because InitEvent, called from OnInit, reads its buttons.
    /// </summary>
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewLuanDouCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Each images slot gets a sprite from the uispr_melee or uispr_public bundle; slot numbers
    /// must match the prefab's image order, so adding or reordering images there means changing
    /// these indexes.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan_diban");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bg_zongse");	   // 顶部背景
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bg_biaoti");	   // 顶部标题
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_jiangli1");          // 奖励
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");	   // 奖励边框
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "160699");	               // 奖励ICON背景
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_jiangli1");          // 奖励
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");	   // 奖励边框
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "160699");	               // 奖励ICON背景
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_jiangli1");         // 奖励
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");	   // 奖励边框
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "160699");	               // 奖励ICON背景
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_jiangli1");         // 奖励
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");	   // 奖励边框
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "160699");	               // 奖励ICON背景
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_lurle");			        // 乱斗
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "btn_chongwu_xiangxi");    // 参赛说明
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_luandou_jifen");          // 积分背景
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bg_biaoti");	       // 积分
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");       // 图片
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");       // 图片
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_gofireting");	       // 开火霆
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bg_biaoti");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bg_zongse");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_vs");				       // VS
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_notime");			   // 非开始时间
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_bluequantou");		   // 蓝队队头
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_melee"), "pk_redquantou");         // 红队队头
        // The animation object is loaded from the uispr_animation bundle and parented under
        // imgEffect, so hiding imgEffect in OnGetRandomPkInfo also hides it.
        var redFire = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_pkfirego"), m_Ctrl.imgEffect.transform);
        if (redFire != null)
        {
            // Reset to the parent's origin and unit scale so it sits on imgEffect whatever
            // transform the loaded object carried.
            redFire.transform.localPosition = Vector3.zero;
            redFire.transform.localScale = Vector3.one;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Handlers are registered before the info request goes out, so the reply has a receiver.
        InitEvent();
        InitScreen();

        ClientSendProtocolMsg.SendNewGetRandomPkInfo();
    }
    
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        EventManager.RegSprotoEvent<NewRandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        // A status push is answered by requesting the full info again rather than by reading the
        // push.
        EventManager.RegSprotoEvent<NewRandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);

        m_Ctrl.btnStart.onClick.AddListener(()=> {
            // Sends 1 to the join-or-leave request; nothing on screen changes locally here.
            ClientSendProtocolMsg.SendNewJoinorLeaveRandomPk(1);
        });

        m_Ctrl.btnHuiFang.onClick.AddListener(()=> {
            // Opens UILuanDouHuiFangScreen with no parameter.
            SingletonMono<GameUIManager>.Instance.OpenUI<UILuanDouHuiFangScreen>();
        });
    }


    void InitScreen()
    {

    }

    /// <summary>
    /// Before the event begins only noStart shows; once it has begun, the start button and effect
    /// show instead, and the three calls keep just one of these two states visible.
    /// </summary>
    void OnGetRandomPkInfo(NewRandomPkRec_GetRandomPkInfo.response response)
    {
        m_Ctrl.btnStart.SetActiveEx(response.isBegin);
        m_Ctrl.imgEffect.SetActiveEx(response.isBegin);
        m_Ctrl.noStart.SetActiveEx(!response.isBegin);


        // The participant count is the length of nameList, not a separate field.
        m_Ctrl.txtPKNum.text = response.nameList.Count.ToString();

        // beginDate and overDate are Unix times turned into text by TimeUtil.
        m_Ctrl.txtStartTime.text = TimeUtil.ConvertUnixTimeToString(response.beginDate);
        m_Ctrl.txtEndTime.text = TimeUtil.ConvertUnixTimeToString(response.overDate);
    }
    void OnRandomPkSendStatus(NewRandomPkRec_RandomPkSendStatus.request request)
    {
        // Any status push triggers a fresh info request, which OnGetRandomPkInfo then applies.
        ClientSendProtocolMsg.SendNewGetRandomPkInfo();
    }


    protected override void OnClose()
    {
        // Removes both network handlers registered in InitEvent.
        base.OnClose();
        EventManager.UnRegSprotoEvent<NewRandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.UnRegSprotoEvent<NewRandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);
    }
}
