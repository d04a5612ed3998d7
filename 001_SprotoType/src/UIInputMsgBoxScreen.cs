/*
 * Shows a modal input dialog with a title, content text and an input field. OK passes the typed
 * text to onConfirm and then closes the screen. Close and cancel both close it through
 * RegisterScreenClose, and cancel also calls onCancel. Custom OK and cancel labels replace the
 * prefab labels only when they are non-empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIInputMsgBoxCtrl : UICtrlBase
{
    public TMPro.TextMeshProUGUI txt;
    public TMPro.TMP_InputField m_Input;
    public Button btnOk;
    public Button btnCancel;
    public Button btnClose;
    
    
    public TMPro.TextMeshProUGUI content;
    public TMPro.TextMeshProUGUI btnOkTxt;
    public TMPro.TextMeshProUGUI btnCancelTxt;

    public UIImgHuanPi huanPi;
}

public class UIInputMsgBoxScreenParam : ScreenParameter
{
    /// <summary>
    /// Gets the input field's text when OK is pressed. onCancel is optional and defaults to null.
    /// </summary>
    public System.Action<string> onConfirm;
    public System.Action           onCancel;
    public string Name;

    public string content;
    public string btnOkTxt;
    public string btnCancelTex;
    /// <summary>
    /// DBox 框信息
    /// </summary>
    /// <param name="name">标题</param>
    /// <param name="_onConfirm">点击确定执行方法</param>
    /// <param name="_onCancel">点击取消执行方法</param>
    /// <param name="_content">内容</param>
    /// <param name="_btnOkTxt">左边自定义按钮文案</param>
    /// <param name="_btnCancelTex">右边自定义按钮文案</param>
    public UIInputMsgBoxScreenParam(string name,string _content,System.Action<string> _onConfirm, System.Action _onCancel = null,string _btnOkTxt = null,string _btnCancelTex = null)
    {
        Name = name;
        content = _content;
        onConfirm = _onConfirm;
        onCancel = _onCancel;
        btnOkTxt = _btnOkTxt;
        btnCancelTex = _btnCancelTex;
    }
}

public class UIInputMsgBoxScreen : ScreenBase
{
    private UIInputMsgBoxCtrl m_Ctrl;
    private UIInputMsgBoxScreenParam m_Param;

    public UIInputMsgBoxScreen(ScreenParameter parameter) : base("UIInputMsgBox",parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIInputMsgBoxCtrl;
        OnHuanPi();
    }

    /// <summary>
    /// Loads six skin sprites into huanPi.images indexes 0–5, so the prefab must provide at least
    /// six entries.
    /// </summary>
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public_big"), "img_bg15");
        m_Ctrl.huanPi.images[1].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_bg15-2");
        m_Ctrl.huanPi.images[2].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_3");
        m_Ctrl.huanPi.images[3].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "img_shuru");
        m_Ctrl.huanPi.images[4].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big");
        m_Ctrl.huanPi.images[5].image.sprite =  UIAtlasManager.Instance.LoadUISpriteFromAbAssetBundle(UIAtlasManager.Instance.GetABName("uispr_public"), "btn_6_big2");
    }

    protected override void OnInit()
    {
        base.OnInit();
        // InitEvent and InitScreen both use m_Ctrl from OnLoadSuccessed and m_Param from this
        // line, so both must already be set.
        m_Param = param as UIInputMsgBoxScreenParam;
        InitEvent();
        InitScreen();
    }

    private void InitEvent()
    {
        RegisterScreenClose(m_Ctrl.btnClose);
        // The close button only closes the dialog. The cancel button also runs OnClickCancel,
        // which calls onCancel.
        RegisterScreenClose(m_Ctrl.btnCancel);
        m_Ctrl.btnCancel.onClick.AddListener(OnClickCancel);
        m_Ctrl.btnOk.onClick.AddListener(OnClickOk);
    }

    private void OnClickOk()
    {
        // Because of the null-conditional, a null onConfirm still lets the dialog close.
        m_Param.onConfirm?.Invoke(m_Ctrl.m_Input.text);
        CloseSelf();
    }

    private void OnClickCancel()
    {
        m_Param.onCancel?.Invoke();
    }
    
    private void InitScreen()
    {
        m_Ctrl.txt.text = m_Param.Name;
        m_Ctrl.content.text = m_Param.content;
        
        // A null or empty label leaves the prefab's default button text.
        if(!string.IsNullOrEmpty(m_Param.btnOkTxt))
            m_Ctrl.btnOkTxt.text = m_Param.btnOkTxt;
        if(!string.IsNullOrEmpty(m_Param.btnCancelTex))
            m_Ctrl.btnCancelTxt.text = m_Param.btnCancelTex;
        m_Ctrl.btnOk.AddListener(OnClickOk);
    }
}
