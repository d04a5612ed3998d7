/*
 * Lets the player choose how many units of one rate-raising material to add. It previews the
 * resulting rate and, when OK is pressed, hands the chosen count back through the parameter's
 * action. OnLoadSuccessed binds the control and swaps in sprites; OnInit then reads the parameter,
 * wires the buttons and computes the upper limit. num starts at 0 and is shared by the arrow
 * buttons, the preview in SetCGL and the OK handler, while max bounds it.
 */
using UnityEngine.UI;
using UnityEngine.Events;

public class UICaiLiaoFangRuScreen : ScreenBase
{
    private UICaiLiaoFangRuCtrl m_Ctrl = null;
    private UICaiLiaoFangRuScreenParameter m_Param = null;
    private int num;
    private int max;// 最大个数
    public UICaiLiaoFangRuScreen(ScreenParameter parameter) : base("UICaiLiaoFangRu", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UICaiLiaoFangRuCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// 换皮
    /// </summary>
    private void OnHuanPi()
    {
        // Sprites are assigned by fixed position, so huanPi.images must hold at least 11 entries
        // in this order.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_uinpcmanorlog"), "img_beibao-wuping");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_fanye");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_minussign");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_mutou");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "cow_plus");
        m_Ctrl.huanPi.images[9].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[10].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UICaiLiaoFangRuScreenParameter;
        // InitEvent and InitScreen both use m_Ctrl, which is only set in OnLoadSuccessed.
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnOK.onClick.AddListener(() =>
        {
            // The action receives the count even when it is 0, and the screen closes right after.
            m_Param.action?.Invoke(num);
            CloseSelf();
        });
        m_Ctrl.btnNo.onClick.AddListener(() =>
        {
            CloseSelf();
        });
        m_Ctrl.btnLeft.onClick.AddListener(() =>
        {
            // The arrows clamp the count to 0 and max; the preview is redrawn even when a press
            // changes nothing.
            if (num > 0)
                num--;
            SetCGL();
        });
        m_Ctrl.btnRight.onClick.AddListener(() =>
        {
            if (num < max)
                num++;
            SetCGL();
        });
    }

    private void InitScreen()
    {
        SetCGL();

        //材料
        var itemMake = m_Param.itemMake;
        var count = Singleton<ItemLogic>.Instance.GetItemCount(itemMake.itemId);
        // Integer division keeps the previewed rate at or under 100 percent: with cg 70 and rate
        // 8, (100 - 70) / 8 = 3. If only 2 are owned, the next check lowers max to 2.
        max = (100 - m_Param.cg) / itemMake.rate;// 计算最大可放入个数
        if (max > count)
            max = count;// 最大数>拥有数，最大数=拥有数

        UICommonItemScreen uICommonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl);
        uICommonItemScreen.UpdateItemById(itemMake.itemId, count);
        m_Ctrl.txtShi.text = LanguageUtil.GetLanguageMsgByID(40000000164, SingletonTemplate<DataManager>.Instance.GetItemNameById(m_Param.itemMake.itemId), m_Param.itemMake.rate + "%");
    }

    private void SetCGL()
    {
        // The preview is the base rate plus num times the item's rate, e.g. 70 + 2 * 8 shown as
        // 86%.
        m_Ctrl.txtCgL.text = (m_Param.cg + num * m_Param.itemMake.rate) + "%";
        m_Ctrl.txtNum.text = num.ToString();
    }
}
