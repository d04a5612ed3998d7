/*
 * Shows a tips window with either a language entry looked up by id or a ready-made string, chosen
 * from the parameter in OnInit after the panel image is set on load.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建界面参数
/// </summary>
public class UIRefineryManualTipsScreenParameter : ScreenParameter
{
    public long id;
    public string str;
    public UIRefineryManualTipsScreenParameter(long _id)
    {
        id = _id;
        str = null;
    }
    public UIRefineryManualTipsScreenParameter(string _str)
    {
        // -1 marks string mode, because OnInit looks an id up only when it is above zero.
        id = -1;
        str = _str;
    }
}

/// <summary>
/// 界面
/// </summary>
public class UIRefineryManualTipsScreen : ScreenBase
{
    private UIRefineryManualTipsCtrl m_Ctrl;
    private UIRefineryManualTipsScreenParameter m_Param;

    public UIRefineryManualTipsScreen(ScreenParameter parameter) : base ("UIRefineryManualTips", parameter)
    {
    }

    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIRefineryManualTipsCtrl;
        OnHuanPi();
    }
    private void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(
        SingletonTemplate<UIAtlasManager>.Instance.GetABName("uispr_uibuffinfo"),"img_tanchuang");
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Param = param as UIRefineryManualTipsScreenParameter;
        // Ids of zero or below fall through to str. For example, the string constructor sets -1,
        // so its text is shown as given.
        if (m_Param.id > 0)
            m_Ctrl.symbolText.text = LanguageUtil.GetLanguageMsgByID(m_Param.id);
        else
            m_Ctrl.symbolText.text = m_Param.str; 
        // Forces the layout to resize to the new text in this frame instead of at the next layout
        // pass.
        LayoutRebuilder.ForceRebuildLayoutImmediate(m_Ctrl.rect);
    }
}
