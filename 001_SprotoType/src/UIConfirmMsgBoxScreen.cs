/*
 * Shows a modal confirmation box whose visible buttons depend on the style in the screen
 * parameter, and reports the user's choice through callbacks carried in that parameter.
 * OnLoadSuccessed binds the control and parameter objects, assigns sprites and wires every button.
 * OnInit then reads the same two fields to set button visibility and texts, so it relies on
 * OnLoadSuccessed having run first. Every button handler runs its callback before closing the
 * screen.
 */
using System;
using Framework;
using LitJson;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Sequence = DG.Tweening.Sequence;

public class UIConfirmMsgBoxScreen : ScreenBase
{
    /// <summary>
    /// Both fields are set by casting in OnLoadSuccessed and are read by every handler and by
    /// OnInit.
    /// </summary>
    private UIConfirmMsgBoxCtrl m_Ctrl;
    private UIConfirmMsgBoxScreenParam m_Param;

    public UIConfirmMsgBoxScreen(ScreenParameter parameter) : base("UIConfirmMsgBox", parameter)
    {
    }
    
    /// <summary>
    /// Lets a caller choose a screen name other than the default "UIConfirmMsgBox".
    /// </summary>
    public UIConfirmMsgBoxScreen(string name, ScreenParameter parameter) : base(name, parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        Debug.Log("UIConfirmMsgBoxScreen");
        // The ctrl and param objects must be of these exact types, because `as` yields null
        // otherwise and every later member access would fail.
        m_Ctrl = ctrl as UIConfirmMsgBoxCtrl;
        m_Param = param as UIConfirmMsgBoxScreenParam;
        OnHuanPi();
        // The close button is shown only when the parameter allows closing; its click calls
        // onClose rather than onResult, so the caller gets no Yes or No.
        m_Ctrl.mBtnClose.SetActiveEx(m_Param.isCanClose);
        m_Ctrl.mBtnClose.onClick.AddListener(() =>
        {
            m_Param.onClose?.Invoke();
            CloseSelf();
        });
        // mBtnYes, mBtn and mDel all report EResult.Yes, and only mBtnNo reports No; they differ
        // only in which style shows them.
        m_Ctrl.mBtnYes.onClick.AddListener(() =>
        {
            m_Param.onResult?.Invoke(EResult.Yes);
            CloseSelf();
        });
        m_Ctrl.mBtnNo.onClick.AddListener(() =>
        {
            m_Param.onResult?.Invoke(EResult.No);
            CloseSelf();
        });
        m_Ctrl.mBtn.onClick.AddListener(() =>
        {
            m_Param.onResult?.Invoke(EResult.Yes);
            CloseSelf();
        });
        m_Ctrl.mDel.onClick.AddListener(() =>
        {
            m_Param.onResult?.Invoke(EResult.Yes);
            CloseSelf();
        });
    }
    private void OnHuanPi()
    {
        // Sprites are assigned by fixed index, so the huanPi list on the prefab must hold at least
        // seven entries in this order.
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    /// <summary>
    /// Empty override: clicking outside the box does nothing, so the user must press a button.
    /// </summary>
    protected override void OnClickMask()
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        // Visibility by style: YesNo shows mBtnYes and mBtnNo, Yes shows only mBtn, and DelNo
        // shows mDel and mBtnNo.
        m_Ctrl.mBtnYes.SetActiveEx(m_Param.boxStyle==EBoxStyle.YesNo);
        m_Ctrl.mBtnNo.SetActiveEx(m_Param.boxStyle==EBoxStyle.YesNo|| m_Param.boxStyle==EBoxStyle.DelNo);
        m_Ctrl.mBtn.SetActiveEx(m_Param.boxStyle==EBoxStyle.Yes);
        m_Ctrl.mTxtContent.text = m_Param.content;
        m_Ctrl.mDel.SetActiveEx(m_Param.boxStyle==EBoxStyle.DelNo);
        m_Ctrl.btnYesText.text = m_Param.btnYesText;
        m_Ctrl.btnNoText.text = m_Param.btnNoText;
    }
}
