/*
 * A window hosting up to four tab pages behind the toggles togZZ, togMeiR, togLeiJ and the
 * optional togbaoJ. Each page is a sub-screen created the first time its toggle turns on. After
 * loading, OnHuanPi swaps sprites in the huanPi image list from asset bundles and places four
 * copies of one animation object. OnInit wires the toggles, then sets togZZ.NewIsOn. Each toggle
 * listener calls SetScreen, which creates its page if needed, may send a refresh request, and
 * activates only that page's control. SetMode lets child pages change tabs by setting the toggles'
 * NewIsOn. OnClose closes UIWuKaiScreen and recycles the "uispr_uipaycn" bundle.
 */
using Data;
using SprotoType;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UINewStonePayScreen : ScreenBase
{
    private UINewStonePayCtrl m_Ctrl;
    /// <summary>
    /// Holds 1 to 4 in toggle order. Any other value creates nothing and hides all four page
    /// controls.
    /// </summary>
    private int showMode;
    private UINewStonePayZanZhuScreen stonePayZanZhuScreen;
    private UINewStonePayMeiriScreen stonePayMeiriScreen;
    private UINewStonePayLeiJiScreen stonePayLeiJiScreen;
    private UINewStonePayBaoJiScreen baoJiScreen;

    /// <summary>
    /// Defaults to the singleton role. It is handed to pages 1 to 3 through SetRole only when each
    /// page is first created.
    /// </summary>
    public Role role = Singleton<Role>.Instance;

    public UINewStonePayScreen(ScreenParameter parameter) : base("UINewStonePay", parameter)
    {

    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UINewStonePayCtrl;
        // Runs here because it needs m_Ctrl, which exists only after the load has succeeded.
        OnHuanPi();
    }

    private void OnHuanPi()
    {
        ///赞助
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_biaoti");
        // Each index is tied to a position in the prefab's huanPi list. Reordering that list would
        // put these sprites on the wrong images. Indexes 3 and 4 are never assigned, so those
        // images keep their prefab sprites.
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_bg12");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        //每日充值
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        // Several sprite names repeat across indexes. Each call loads its sprite separately rather
        // than reusing an earlier result.
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "renwutu3");
        // Most sprites come from "uispr_uipaycn", the only bundle OnClose recycles.
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_huodong5");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_huodong4");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_kuang2");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_pay_jika");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_biaoqian");
        // This one and indexes 18, 20, 28 and 34 come from "uispr_public", which this screen does
        // not recycle on close.
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_zanzhu_kuang3");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "denar");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "yueka80");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_chongzhi_yueka");
        m_Ctrl.huanPi.images[23].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[24].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_huodong3");
        m_Ctrl.huanPi.images[25].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[26].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_shitou2");
        m_Ctrl.huanPi.images[27].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[28].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        m_Ctrl.huanPi.images[29].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_anse-TONGYONG");
        m_Ctrl.huanPi.images[30].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_huodong6");
        m_Ctrl.huanPi.images[31].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "btn_126");
        m_Ctrl.huanPi.images[32].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_leijichongzhi_shitou2");
        m_Ctrl.huanPi.images[33].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[34].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_public"), "img_yilingqu");
        // The same animation object is cloned four times, under up, down, up1 and down1. Each
        // clone is placed at its parent's origin.
        var upobj = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up);
        if (upobj)
        {
            upobj.transform.localPosition = Vector3.zero;
            // A y scale of -1 mirrors the up copies vertically, so they face opposite to the down
            // copies.
            upobj.transform.localScale = new Vector3(1, -1, 1);
        }
        var downobj = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down);
        if (downobj)
        {
            downobj.transform.localPosition = Vector3.zero;
            // An explicit unit scale keeps the down copies in the object's own orientation.
            downobj.transform.localScale = new Vector3(1, 1, 1);
        }
        var upobj1 = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.up1);
        if (upobj1)
        {
            upobj1.transform.localPosition = Vector3.zero;
            upobj1.transform.localScale = new Vector3(1, -1, 1);
        }

        var downobj1 = GameObject.Instantiate(SingletonTemplate<UIAtlasManager>.Instance.LoadUIObjFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_animation"), "uispr_jiantou1"), m_Ctrl.down1);
        if (downobj1)
        {
            downobj1.transform.localPosition = Vector3.zero;
            downobj1.transform.localScale = new Vector3(1, 1, 1);
        }
    }


    protected override void OnInit()
    {
        base.OnInit();
        InitEvent();
        InitScreeen();
        // Set only after InitEvent, so the toggle listeners already exist when the first tab is
        // turned on.
        m_Ctrl.togZZ.NewIsOn = true;
    }

    private void InitEvent()
    {
        // Binds btnClose to closing this screen.
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.togZZ.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetScreen(1);
            }
        });
        m_Ctrl.togMeiR.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetScreen(2);
            }
        });
        m_Ctrl.togLeiJ.onValueChanged.AddListener((v) =>
        {
            if (v)
            {
                SetScreen(3);
            }
        });
        // The prefab may lack the fourth toggle. SetMode guards it the same way.
        if (m_Ctrl.togbaoJ != null)
        {
            m_Ctrl.togbaoJ.onValueChanged.AddListener((v) =>
            {
                if (v)
                {
                    SetScreen(4);
                }
            });
        }
    }

    private void InitScreeen()
    {

    }

    /// <summary>
    /// Each case creates its page at most once; the null check keeps later selections from making a
    /// second sub-screen.
    /// </summary>
    private void SetScreen(int _showMode)
    {
        showMode = _showMode;
        switch (showMode)
        {
            case 1:
                if (stonePayZanZhuScreen == null)
                {
                    stonePayZanZhuScreen = CreateSubScreen<UINewStonePayZanZhuScreen>(m_Ctrl.stonePayZanZhuCtrl);
                    // SetRole runs only at creation, so a later change to the role field does not
                    // reach an existing page.
                    stonePayZanZhuScreen.SetRole(role);
                }
                break;
            case 2:
                if (stonePayMeiriScreen == null)
                {
                    stonePayMeiriScreen = CreateSubScreen<UINewStonePayMeiriScreen>(m_Ctrl.stonePayMeiriCtrl);
                    stonePayMeiriScreen.SetRole(role);
                }
                // Sent on every selection of page 2, including the first. That first time, it
                // follows the request that the page's SetRole already sent.
                ClientSendProtocolMsg.SendRechargeEveryGetReward(1, 0, role.roleAttr.rid);
                break;
            case 3:
                if (stonePayLeiJiScreen == null)
                {
                    stonePayLeiJiScreen = CreateSubScreen<UINewStonePayLeiJiScreen>(m_Ctrl.payLeiJiCtrl);
                    stonePayLeiJiScreen.SetRole(role);
                }
                break;
            case 4:
                if (baoJiScreen == null)
                {
                    // Page 4 gets no SetRole. Its refresh request SendGetRechargeCritList goes out
                    // only when the page already exists, not on creation.
                    baoJiScreen = CreateSubScreen<UINewStonePayBaoJiScreen>(m_Ctrl.baoji);
                }
                else
                {
                    ClientSendProtocolMsg.SendGetRechargeCritList();
                }
                break;
        }

        // Visibility is set after the switch, so exactly the matching page control is active. An
        // unknown mode hides all four.
        m_Ctrl.stonePayZanZhuCtrl.SetActiveEx(showMode == 1);
        m_Ctrl.stonePayMeiriCtrl.SetActiveEx(showMode == 2);
        m_Ctrl.payLeiJiCtrl.SetActiveEx(showMode == 3);
        m_Ctrl.baoji.SetActiveEx(showMode == 4);
    }

    public void SetMode(int _showMode)
    {
        // Only the toggle states change here; showMode and page creation are left to the toggle
        // listeners.
        m_Ctrl.togZZ.NewIsOn = _showMode == 1;
        m_Ctrl.togMeiR.NewIsOn = _showMode == 2;
        m_Ctrl.togLeiJ.NewIsOn = _showMode == 3;
        if (m_Ctrl.togbaoJ != null)
        {
            m_Ctrl.togbaoJ.NewIsOn = _showMode == 4;
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Closing this window also closes UIWuKaiScreen and recycles the bundle that most sprites
        // in OnHuanPi came from.
        SingletonMono<GameUIManager>.Instance.CloseUI<UIWuKaiScreen>();
        SingletonTemplate<UIAtlasManager>.Instance.RecycleUIAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uipaycn"));
    }

}
