/*
 * Runs the main event panel. On init it registers two server message handlers and requests the
 * event info, whose reply sets the start and end times and the participant count, and shows either
 * the running effect or the not-started marker. A status message only triggers a fresh info
 * request, so the panel redraws through the same handler. The start button sends a join request
 * and the replay button opens UIBuLuoShuiJiRerunScreen; both handlers are removed on close.
 */
using Framework;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using SprotoType;
using Data;

/// <summary>
/// 不落水祭
/// </summary>

public class UIBuLuoShuiJiScreen : ScreenBase
{
    private UIBuLuoShuiJiCtrl m_Ctrl;

    #region 系统函数
    public UIBuLuoShuiJiScreen(ScreenParameter parameter) : base(
         "UIBuLuoShuiJi", parameter)
    { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnHuanPi reads m_Ctrl, so the cast must come first.
        m_Ctrl = ctrl as UIBuLuoShuiJiCtrl;

        // OnHuanPi fills huanPi images 0 to 19 and 22 to 29 by fixed index and leaves 20 and 21
        // unchanged, so the list needs at least 30 entries in this order.
        OnHuanPi();
    }

    /// <summary>
    /// 换皮
    /// </summary>
    void OnHuanPi()
    {
        //底图
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan_diban");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_bg_zongse");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_bg_biaoti");//标题底图
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_jiangli1");//人物特效底图 end10
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");//底边框
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "160699");//10连城
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_jiangli1");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "160699");//10连城
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_jiangli1");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "160699");//10连城
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_jiangli1");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_luandou_zhuangbeikuang");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "160699");//10连城
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_lurle");//我的历史记录
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "btn_chongwu_xiangxi");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_luandou_jifen");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_bg_biaoti");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "img_zuzhan__tuqi");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_gofireting");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_bg_zongse");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_vs");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_notime");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_bluequantou");
        m_Ctrl.huanPi.images[29].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_melee"), "pk_redquantou");

        // The effect is cloned under imgEffect, so showing or hiding imgEffect also shows or hides
        // it.
        var effectObj = GameObject.Instantiate(UIAtlasManager.Instance.LoadUIObjFromAbAssetBundle(
            UIAtlasManager.Instance.GetABName("uispr_animation"), "uispr_pkfirego"), m_Ctrl.imgEffect.transform);
        if (effectObj != null) {
            // Puts the clone at its parent's origin at unit scale, whatever transform the prefab
            // stored.
            effectObj.transform.localPosition = Vector3.zero;
            effectObj.transform.localScale = Vector3.one;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Handlers are registered before the request so its reply is caught.
        InitEvent();
        //需要向服务端请求插旗时间
        ClientSendProtocolMsg.SendGetRandomPkInfo();
    }
    #endregion
    #region 私有函数
    void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);

        EventManager.RegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);//触发改变时更新
        EventManager.RegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);//状态改变重新请求

        m_Ctrl.btnStart.onClick.AddListener(() => {
            // This only sends the request; the panel changes only when a later info reply arrives.
            ClientSendProtocolMsg.SendJoinorLeaveRandomPk(1);//参与
        });

        m_Ctrl.btnHuiFang.onClick.AddListener(() => {
            // Opens the replay browser, which makes its own requests.
            GameUIManager.Instance.OpenUI<UIBuLuoShuiJiRerunScreen>();
        });
    }

    void InitScreen()
    {

    }
    /// <summary>
    /// 获取随机pk 报名及插旗信息
    /// </summary>
    void OnGetRandomPkInfo(RandomPkRec_GetRandomPkInfo.response response)
    {
        // isBegin picks one of two states: the effect shows while it is true and the not-started
        // marker while it is false, never both.
        m_Ctrl.imgEffect.SetActiveEx(response.isBegin);//false前
        m_Ctrl.noStart.SetActiveEx(!response.isBegin);//true前

        // The count is the length of the reply's name list.
        m_Ctrl.txtPKNum.text = response.nameList.Count.ToString();//参与人数

        // beginDate and overDate are Unix times turned into text by TimeUtil.
        m_Ctrl.txtStartTime.text = TimeUtil.ConvertUnixTimeToString(response.beginDate);
        m_Ctrl.txtEndTime.text = TimeUtil.ConvertUnixTimeToString(response.overDate);
    }

    /// <summary>
    /// 改变状态
    /// </summary>
    void OnRandomPkSendStatus(RandomPkRec_RandomPkSendStatus.request request)
    {
        // Nothing in the message is used here; the fresh info reply goes through
        // OnGetRandomPkInfo.
        ClientSendProtocolMsg.SendGetRandomPkInfo();
    }

    protected override void OnClose()
    {
        base.OnClose();

        // Removes both handlers from InitEvent so a closed panel no longer reacts.
        EventManager.UnRegSprotoEvent<RandomPkRec_GetRandomPkInfo.response>(OnGetRandomPkInfo);
        EventManager.UnRegSprotoEvent<RandomPkRec_RandomPkSendStatus.request>(OnRandomPkSendStatus);

    }
    #endregion
}
