/*
 * Shows a confirmation box that asks the user to type a five-digit code before any Yes-type answer
 * is accepted. The parameter class fills in defaults through three constructors, and the screen
 * reads it to choose buttons and texts. OnLoadSuccessed wires the buttons. OnInit sets button
 * visibility and calls SetCode, which draws a random code into m_Code and displays it in txtYZM.
 * The Yes, mBtn and mDel handlers accept only input that matches m_Code; No and close answer at
 * once. OnClose releases the extra sprite bundle that OnHuanPi loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Framework;
using LitJson;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Sequence = DG.Tweening.Sequence;

/// <summary>
/// Holds the same buttons and texts as the plain box, plus txtYZM to display the code, btnShuaXin
/// to draw a new one and inputField for the user's entry.
/// </summary>
public class UIConfirmMsgNewBoxCtrl : UICtrlBase
{
    public TextMeshProUGUI mTxtTitle;
    public TextMeshProUGUI mTxtContent;
    public Button mBtnClose;
    public Button mBtnYes;
    public Button mBtnNo;
    public Button mBtn;
    public Button mDel;
    
    public TextMeshProUGUI btnYesText;
    public TextMeshProUGUI btnNoText;
    
    public TextMeshProUGUI txtYZM;
    public Button btnShuaXin;
    public TMP_InputField inputField;
    public UIImgHuanPi huanPi;
}

public class UIConfirmMsgNewBoxScreenParameter : ScreenParameter
{
    public UnityEngine.Events.UnityAction<EResult> onResult;
    public UnityEngine.Events.UnityAction onClose;
    public string content;
    public EBoxStyle boxStyle;
    public EButtonType btnYes;
    public EButtonType btnNo;
    public string btnYesText;
    public string btnNoText;
    public bool isCanClose;
    /// <summary>
    /// Single-button form: style Yes, button texts from language ids 70027 and 70028, and no close
    /// callback.
    /// </summary>
    public UIConfirmMsgNewBoxScreenParameter(string _content,UnityEngine.Events.UnityAction<EResult> cb,bool _isCanClose = true)
    {
        this.content = _content;
        this.onResult = cb;
        this.onClose = null;
        this.boxStyle = EBoxStyle.Yes;
        this.btnYesText = LanguageUtil.GetLanguageMsgByID(70027);
        this.btnNoText = LanguageUtil.GetLanguageMsgByID(70028);
        this.btnYes = EButtonType.B1;
        this.btnNo = EButtonType.B1;
        this.isCanClose = _isCanClose;
    }
    /// <summary>
    /// Same defaults as the first constructor, but the caller picks the style and may pass a close
    /// callback.
    /// </summary>
    public UIConfirmMsgNewBoxScreenParameter(string _content,UnityEngine.Events.UnityAction<EResult> cb,UnityEngine.Events.UnityAction _onClose,EBoxStyle _boxStyle,bool _isCanClose = true)
    {
        this.content = _content;
        this.onResult = cb;
        this.onClose = _onClose;
        this.boxStyle = _boxStyle;
        this.btnYesText = LanguageUtil.GetLanguageMsgByID(70027);
        this.btnNoText = LanguageUtil.GetLanguageMsgByID(70028);
        this.btnYes = EButtonType.B1;
        this.btnNo = EButtonType.B1;
        this.isCanClose = _isCanClose;
    }
    
    /// <summary>
    /// Always uses the YesNo style, with caller-supplied button types and texts and no close
    /// callback.
    /// </summary>
    public UIConfirmMsgNewBoxScreenParameter(string _content,UnityEngine.Events.UnityAction<EResult> cb,EButtonType _btnYes,EButtonType _btnNo,string _btnYesText,string _btnNoText,bool _isCanClose = true)
    {
        this.content = _content;
        this.onResult = cb;
        this.onClose = null;
        this.boxStyle = EBoxStyle.YesNo;
        this.btnYes = _btnYes;
        this.btnNo = _btnNo;
        this.btnYesText = _btnYesText;
        this.btnNoText = _btnNoText;
        this.isCanClose = _isCanClose;
    }
}

public class UIConfirmMsgNewBoxScreen : ScreenBase
{
    private UIConfirmMsgNewBoxCtrl m_Ctrl;
    private UIConfirmMsgNewBoxScreenParameter m_Param;

    /// <summary>
    /// Pool of single digits that SetCode draws from; with ten entries each position has ten
    /// equally likely values.
    /// </summary>
    private List<string> m_RandCode = new List<string> {"0", "1", "2", "3", "4", "5", "6","7","8","9"};
    /// <summary>
    /// The code currently shown; each SetCode call replaces it, so only the latest code is
    /// accepted.
    /// </summary>
    private string m_Code;
    public UIConfirmMsgNewBoxScreen(ScreenParameter parameter) : base("UIConfirmMsgNewBox", parameter)
    {
        
    }

    /// <summary>
    /// Needs at least nine images; images[3] comes from the uispr_confirmmsgnewbox bundle, which
    /// OnClose recycles.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_confirmmsgnewbox"), "btn_18_2");
        m_Ctrl.huanPi.images[4].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[5].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[6].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
        m_Ctrl.huanPi.images[7].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[8].image.sprite = UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();

        m_Ctrl = ctrl as UIConfirmMsgNewBoxCtrl;
        m_Param = param as UIConfirmMsgNewBoxScreenParameter;
        OnHuanPi();

        m_Ctrl.mBtnClose.SetActiveEx(m_Param.isCanClose);
        m_Ctrl.mBtnClose.onClick.AddListener(() =>
        {
            m_Param.onClose?.Invoke();
            CloseSelf();
        });
        // Input must be non-empty and equal the code as a number, so leading zeros don't matter:
        // with m_Code "04217", typing "4217" gives 4217 == 4217 and passes. On a mismatch a tip
        // with message 32620 is shown, and the box stays open with no callback.
        m_Ctrl.mBtnYes.onClick.AddListener(() =>
        {
            if (!string.IsNullOrEmpty(m_Ctrl.inputField.text) && int.Parse(m_Ctrl.inputField.text) == int.Parse(m_Code))
            {
                m_Param.onResult?.Invoke(EResult.Yes);
                CloseSelf();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32620),true);
            }
        });
        // Answering No skips the code check entirely.
        m_Ctrl.mBtnNo.onClick.AddListener(() =>
        {
            m_Param.onResult?.Invoke(EResult.No);
            CloseSelf();
        });
        m_Ctrl.mBtn.onClick.AddListener(() =>
        {
            if (!string.IsNullOrEmpty(m_Ctrl.inputField.text) && int.Parse(m_Ctrl.inputField.text) == int.Parse(m_Code))
            {
                m_Param.onResult?.Invoke(EResult.Yes);
                CloseSelf();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32620),true);
            }
        });
        m_Ctrl.mDel.onClick.AddListener(() =>
        {
            if (!string.IsNullOrEmpty(m_Ctrl.inputField.text) && int.Parse(m_Ctrl.inputField.text) == int.Parse(m_Code))
            {
                m_Param.onResult?.Invoke(EResult.Yes);
                CloseSelf();
            }
            else
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32620),true);
            }
        });
        // Draws a new code so the previous one stops matching; the typed input is left as it was.
        m_Ctrl.btnShuaXin.onClick.AddListener(() =>
        {
            SetCode();
        });
        
    }

    protected override void OnClickMask()
    {
    }

    /// <summary>
    /// Style-based visibility is the same as in the plain box; SetCode runs last, so a code exists
    /// before any button can be pressed.
    /// </summary>
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.mBtnYes.SetActiveEx(m_Param.boxStyle==EBoxStyle.YesNo);
        m_Ctrl.mBtnNo.SetActiveEx(m_Param.boxStyle==EBoxStyle.YesNo|| m_Param.boxStyle==EBoxStyle.DelNo);
        m_Ctrl.mBtn.SetActiveEx(m_Param.boxStyle==EBoxStyle.Yes);
        m_Ctrl.mTxtContent.text = m_Param.content;
        m_Ctrl.mDel.SetActiveEx(m_Param.boxStyle==EBoxStyle.DelNo);
        m_Ctrl.btnYesText.text = m_Param.btnYesText;
        m_Ctrl.btnNoText.text = m_Param.btnNoText;
        SetCode();
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so each draw picks an index from 0
    /// to 9. For example, draws 3, 0, 9, 0, 1 give m_Code "30901". A code can start with zero, and
    /// there are 100000 possible codes.
    /// </summary>
    private void SetCode()
    {
        var code1 = m_RandCode[Random.Range(0, m_RandCode.Count)];
        var code2 = m_RandCode[Random.Range(0, m_RandCode.Count)];
        var code3 = m_RandCode[Random.Range(0, m_RandCode.Count)];
        var code4 = m_RandCode[Random.Range(0, m_RandCode.Count)];
        var code5 = m_RandCode[Random.Range(0, m_RandCode.Count)];
        m_Code = code1 + code2 + code3 + code4 + code5;
        m_Ctrl.txtYZM.text = m_Code;
    }

    /// <summary>
    /// Releases the bundle that OnHuanPi loaded for images[3], after the base close logic.
    /// </summary>
    protected override void OnClose()
    {
        base.OnClose();
        UIAtlasManager.Instance.RecycleUIAssetBundle(UIAtlasManager.Instance.GetABName("uispr_confirmmsgnewbox"));
    }
}
