/*
 * Opens the task window. On load it reskins the window's images from sprite bundles; on init it
 * binds the close button, creates the left and right sub-screens once and requests task info from
 * the server. The left sub-screen handles the task-info response, and this screen holds no task
 * state. Closing recycles the "uispr_entrust" bundle.
 */
using UnityEngine.UI;
using Sproto;
using SprotoType;
using UnityEngine;
using TMPro;

public class UIMeiRiRenWuScreen : ScreenBase
{
    UIMeiRiRenWuCtrl m_Ctrl;
    UIMeiRiRenWuLeftScreen renWuLeftScreen;
    UIMeiRiRenWuRightScreen renWuRightScreen;

	public UIMeiRiRenWuScreen(ScreenParameter parameter) : base("UIMeiRiRenWu", parameter)
	{

	}

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIMeiRiRenWuCtrl;
        OnHuanPi();
    }

    void OnHuanPi()
    {
        // Each index is a fixed slot in huanPi.images, so the list must hold at least 22 entries
        // in this order; some slots share a sprite, such as 11 and 13.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg7");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_xuanshang_beijing");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_meiriweituo_zhuangshi");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_zuzhan_dikuang");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_dibu");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_touxiang_zhujiemian");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_wukaibianjie_jiantou");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_xuanshang_zhuangshi");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_lock");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big1");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"), "img_xuanshang_renwuwancheng");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Uses m_Ctrl, which is assigned in OnLoadSuccessed, so that must have run before this.
        this.RegisterScreenClose(m_Ctrl.btnClose);
        InitScreen();
        // Sent after the sub-screens are created, since the left sub-screen is the one that
        // handles the response.
        ClientSendProtocolMsg.SendGetTaskInfo();
    }

    void InitScreen()
    {
        // The null checks keep a second OnInit from creating duplicate sub-screens.
        if (renWuLeftScreen == null)
        {
            renWuLeftScreen = this.CreateSubScreen<UIMeiRiRenWuLeftScreen>(m_Ctrl.wuLeftCtrl);
        }
        if(renWuRightScreen == null)
        {
            renWuRightScreen = this.CreateSubScreen<UIMeiRiRenWuRightScreen>(m_Ctrl.wuRightCtrl);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Only the uispr_entrust bundle is recycled here; the public bundles used in OnHuanPi are
        // not.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_entrust"));
    }
}
