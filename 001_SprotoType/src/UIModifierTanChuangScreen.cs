/*
 * Shows a popup for choosing a CmdArgTargetRule. When loading succeeds, a fixed list of sprites
 * from the "uispr_uiwaigua" bundle is put onto the huanPi images. OnInit takes the title and
 * starting rule from UIModifierTanChuangScreenParameter. The target buttons overwrite duiXiang,
 * and SetImg redraws the four markers. Ok passes the current rule to the parameter's action and
 * closes the popup, while No and the close button close it without calling the action.
 */
using Sproto;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIModifierTanChuangScreen : ScreenBase
{
    private UIModifierTanChuangCtrl m_Ctrl;
    private UIModifierTanChuangScreenParameter m_Param;

    /// <summary>
    /// The currently selected target rule. It starts from the parameter and is changed by the
    /// target buttons.
    /// </summary>
    private CmdArgTargetRule duiXiang;

    public UIModifierTanChuangScreen(ScreenParameter parameter) : base("UIModifierTanChuang", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        // OnInit reads m_Ctrl.txtTittle, so it relies on m_Ctrl having been assigned here first.
        m_Ctrl = ctrl as UIModifierTanChuangCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Writes sprites into huanPi.images[0] to images[22], so the control must provide at least 23
    /// image entries.
    /// </summary>
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[1].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bt_close");
        m_Ctrl.huanPi.images[2].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[3].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[4].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bg_word");
        m_Ctrl.huanPi.images[5].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[6].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[7].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[8].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[9].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[10].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[11].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[12].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[13].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[14].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[15].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_bg_word");
        m_Ctrl.huanPi.images[17].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[18].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[19].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_wirte");
        m_Ctrl.huanPi.images[20].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_yes");
        m_Ctrl.huanPi.images[21].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
        m_Ctrl.huanPi.images[22].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIModifierTanChuangScreenParameter;
        m_Ctrl.txtTittle.text = m_Param.title;
        duiXiang = m_Param.duiXiang;
        // SetImg runs before any click, so the markers match the rule that came in with the
        // parameter.
        SetImg();
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        m_Ctrl.btnZJ.onClick.AddListener(delegate
        {
            duiXiang = CmdArgTargetRule.SELF_ROLE;
            SetImg();
        });
        m_Ctrl.btnZC.onClick.AddListener(delegate
        {
            duiXiang = CmdArgTargetRule.SELF_PET;
            SetImg();
        });
        m_Ctrl.btnRY.onClick.AddListener(delegate
        {
           
            duiXiang = CmdArgTargetRule.RANDOM_TEAMER ;
            SetImg();
        });  
        
        // btnXZ leaves duiXiang unchanged and only redraws the markers.
        m_Ctrl.btnXZ.onClick.AddListener(delegate
        {
            SetImg();
        });
       
        m_Ctrl.btnDR.onClick.AddListener(delegate
        {
            
            duiXiang = CmdArgTargetRule.RANDOM_ENEMY ;
            SetImg();
        });
        m_Ctrl.btnOk.onClick.AddListener(delegate
        {
            // When the action is null, Ok simply closes. The action sees only the value held at
            // the moment of the click.
            m_Param.action?.Invoke(duiXiang);
            CloseSelf();
        });
        m_Ctrl.btnNo.onClick.AddListener(delegate
        {
            CloseSelf();
        });
    }

    /// <summary>
    /// At most one marker is shown. A rule other than these four hides all of them.
    /// </summary>
    void SetImg()
    {
        m_Ctrl.imgZJ.SetActiveEx(duiXiang == CmdArgTargetRule.SELF_ROLE);
        m_Ctrl.imgZC.SetActiveEx(duiXiang == CmdArgTargetRule.SELF_PET);
        m_Ctrl.imgDR.SetActiveEx(duiXiang == CmdArgTargetRule.RANDOM_ENEMY);
        m_Ctrl.imgRY.SetActiveEx(duiXiang == CmdArgTargetRule.RANDOM_TEAMER);
    }
   

    private void InitScreen()
    {

    }
}
