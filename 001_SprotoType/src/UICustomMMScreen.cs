/*
 * Lets the player set four numbers, each from 0 to 50, and send them with an item use request. The
 * screen creates four UICustomMMItemScreen rows bound to its four item controls, and gives each
 * row its own language id for its label. Rows call back through SetClick, which clears all input
 * flags so that only the row opening the number popup receives the typed value. On confirm the
 * four current values are read in row order and sent, and the screen closes. On close the screen's
 * own sprite bundle is recycled.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

public class UICustomMMScreen : ScreenBase
{
    private UICustomMMCtrl m_Ctrl;
    private UICustomMMScreenParameter m_Param;

    public UICustomMMScreen(ScreenParameter parameter) : base("UICustomMM", parameter) { }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        // m_Ctrl is assigned only here, and OnInit and InitScreen read it, so this must run before
        // initialization.
        m_Ctrl = ctrl as UICustomMMCtrl;

        OnHuanPi();
    }

    /// <summary>
    /// The four rows are created once in InitScreen and are read in this order when confirming.
    /// </summary>
    UICustomMMItemScreen itemScreen1;
    UICustomMMItemScreen itemScreen2;
    UICustomMMItemScreen itemScreen3;
    UICustomMMItemScreen itemScreen4;

    /// <summary>
    /// Assigns a sprite to each of the 29 image slots, 0 to 28, from named asset bundles, and the
    /// slot order must match the images list on the control. From slot 5 on there are four groups
    /// of six, and each group repeats the same pattern of sprites apart from its first one.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");

        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_custommm"), "img_bg-TONGYONG");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_shengming");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");

        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");

        m_Ctrl.huanPi.images[11].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_gongji");
        m_Ctrl.huanPi.images[12].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[13].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[14].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[15].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[16].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");

        m_Ctrl.huanPi.images[17].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_fangyu");
        m_Ctrl.huanPi.images[18].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[19].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[20].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[21].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[22].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");

        m_Ctrl.huanPi.images[23].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_renwushuxing_mingjie");
        m_Ctrl.huanPi.images[24].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[25].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[26].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[27].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[28].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
    }

    /// <summary>
    /// Events are wired before the rows exist, which works because the confirm handler reads the
    /// rows only when clicked.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();

        // The parameter supplies the item index and the role whose rid is sent on confirm.
        m_Param = param as UICustomMMScreenParameter;

        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOk.onClick.AddListener(
            () =>
            {
                // Values are sent as strings in row order 1 to 4. For example, rows at 50, 10, 0
                // and 25 give the list "50", "10", "0", "25", and the other arguments are fixed.
                List<string> rowValues = new List<string>();
                rowValues.Add(itemScreen1.nowNum.ToString());
                rowValues.Add(itemScreen2.nowNum.ToString());
                rowValues.Add(itemScreen3.nowNum.ToString());
                rowValues.Add(itemScreen4.nowNum.ToString());

                ClientSendProtocolMsg.SendItemUse(m_Param.itemIndex, 1, 1072, m_Param.role.roleAttr.rid, rowValues, false);
                CloseSelf();
            }
            );
    }

    private void InitScreen()
    {
        // Each row is created and given its language id only once, and the null checks stop a
        // second call from creating duplicates.
        if (itemScreen1 == null)
        {
            itemScreen1 = CreateSubScreen<UICustomMMItemScreen>(m_Ctrl.mMItemCtrl1);
            itemScreen1.Updata(30834);
        }
        if (itemScreen2 == null)
        {
            itemScreen2 = CreateSubScreen<UICustomMMItemScreen>(m_Ctrl.mMItemCtrl2);
            itemScreen2.Updata(30835);
        }
        if (itemScreen3 == null)
        {
            itemScreen3 = CreateSubScreen<UICustomMMItemScreen>(m_Ctrl.mMItemCtrl3);
            itemScreen3.Updata(30836);
        }
        if (itemScreen4 == null)
        {
            itemScreen4 = CreateSubScreen<UICustomMMItemScreen>(m_Ctrl.mMItemCtrl4);
            itemScreen4.Updata(30837);
        }

    }

    /// <summary>
    /// A row calls this before opening the number popup. It clears all four flags, including the
    /// caller's, so the caller must set its own flag afterwards.
    /// </summary>
    public void SetClick()
    {
        itemScreen1.SetClick(false);
        itemScreen2.SetClick(false);
        itemScreen3.SetClick(false);
        itemScreen4.SetClick(false);

    }

    protected override void OnClose()
    {
        base.OnClose();

        // Only the uispr_custommm bundle is recycled here, and this screen does not recycle the
        // public bundles used in OnHuanPi.
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_custommm"));
    }

}
