/*
 * A modal picker for a CmdArgTargetRule. The caller passes a title, the starting rule and a
 * callback in the parameter object. The screen keeps a working copy of the rule, lets five buttons
 * replace it and marks the current one; only on confirm does it pass the copy to the callback,
 * then close. Closing or cancelling discards the choice without calling back. OnLoadSuccessed
 * reskins the panel's images from an atlas bundle.
 */
using UnityEngine;
using System;
using TMPro;

[UIAttr("Prefab/UI/UIModifier/UIModifierduixiang")]
public class UIModifierduixiangScreenParameter : ScreenParameter
{
  public string title;
  public CmdArgTargetRule duiXiang;
  /// <summary>
  /// Called once with the chosen rule when the confirm button is pressed; it may be null.
  /// </summary>
  public Action<CmdArgTargetRule> action;
  public UIModifierduixiangScreenParameter(string _title, CmdArgTargetRule _duixiang, Action<CmdArgTargetRule> _action)
  {
    title = _title;    
    duiXiang = _duixiang;
    action = _action;
  }
}
public class UIModifierduixiangScreen : ScreenBase
{
  UIModifierduixiangCtrl m_Ctrl;
  UIModifierduixiangScreenParameter m_Param;
  /// <summary>
  /// Working selection; m_Param.duiXiang keeps the value the caller passed in and is not changed
  /// here.
  /// </summary>
  CmdArgTargetRule duiXiang;
  public UIModifierduixiangScreen(ScreenParameter parameter) : base("UIModifierduixiang", parameter)
  {
      
  }

  protected override void OnLoadSuccessed()
  {
    base.OnLoadSuccessed();
    // OnInit reads the m_Ctrl assigned here.
    m_Ctrl = ctrl as UIModifierduixiangCtrl;
    OnHuanPi();
  }
  /// <summary>
  /// Replaces the sprites on 17 images, indexes 0 to 16, all from the same bundle. Each index is
  /// tied to a sprite name, so reordering huanPi.images in the prefab changes which image gets
  /// which sprite.
  /// </summary>
  void OnHuanPi()
  {
      //Image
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

      m_Ctrl.huanPi.images[16].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uiwaigua"), "wg_public");
  }
  protected override void OnInit()
  {
    base.OnInit();
    m_Param = param as UIModifierduixiangScreenParameter;
    // The title and starting rule come from the parameter; SetImg then marks the starting option
    // before any click.
    m_Ctrl.txtTittle.text = m_Param.title;
    duiXiang = m_Param.duiXiang;
    SetImg();
    InitEvent();
    InitScreen();
  }

  void InitEvent()
  {
    // The close button goes through the base screen's close registration, separate from btnNo
    // below.
    RegisterScreenClose(m_Ctrl.btnClose);

    // Each option button only changes the working rule and redraws the marks; nothing is reported
    // until confirm.
    m_Ctrl.btnMR.onClick.AddListener(() => {
      duiXiang = CmdArgTargetRule.NONE;
      SetImg();
    });
    m_Ctrl.btnZJ.onClick.AddListener(() => {
      duiXiang = CmdArgTargetRule.SELF_ROLE;
      SetImg();
    });
    m_Ctrl.btnZC.onClick.AddListener(() => {
      duiXiang = CmdArgTargetRule.SELF_PET;
      SetImg();
    });
    m_Ctrl.btnRY.onClick.AddListener(() => {
      duiXiang = CmdArgTargetRule.RANDOM_TEAMER;
      SetImg();
    });
    m_Ctrl.btnDR.onClick.AddListener(() => {
      duiXiang = CmdArgTargetRule.RANDOM_ENEMY;
      SetImg();
    });
    m_Ctrl.btnOk.onClick.AddListener(() => {
      // Null-conditional call: with no callback, confirm just closes.
      m_Param.action?.Invoke(duiXiang);
      CloseSelf();
    });
    // Cancel closes without calling back, so the caller's rule stays as it was.
    m_Ctrl.btnNo.onClick.AddListener(() => {
      CloseSelf();
    });
  }

  /// <summary>
  /// Exactly one mark shows when duiXiang is one of the five rules, and any other value hides all
  /// five. For example, SELF_PET shows only imgZC.
  /// </summary>
  void SetImg()
  {
    (m_Ctrl.imgMR).SetActiveEx(duiXiang == CmdArgTargetRule.NONE);
    (m_Ctrl.imgZJ).SetActiveEx(duiXiang == CmdArgTargetRule.SELF_ROLE);
    (m_Ctrl.imgZC).SetActiveEx(duiXiang == CmdArgTargetRule.SELF_PET);
    (m_Ctrl.imgDR).SetActiveEx(duiXiang == CmdArgTargetRule.RANDOM_ENEMY);
    (m_Ctrl.imgRY).SetActiveEx(duiXiang == CmdArgTargetRule.RANDOM_TEAMER);
  }
  void InitScreen()
  {

  }
}
