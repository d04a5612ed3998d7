/*
 * Shows one chat message in a popup, using the name, time and body that UIChatLogItemScreen passes
 * through UIChatLogInfoScreenParameter. OnLoadSuccessed caches the control and sets the background
 * sprite. OnInit then copies the three strings into the text fields, so it needs m_Ctrl to have
 * been set by the load callback first.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIChatLogInfoScreenParameter : ScreenParameter
{
    public string txtName;
    public string txtTime;
    public string txtInfo;
    public UIChatLogInfoScreenParameter(string _name, string _time, string _info)
    {
        txtName = _name;
        txtTime = _time;
        txtInfo = _info;
    }
}
public class UIChatLogInfoScreen : ScreenBase
{
    private UIChatLogInfoCtrl m_Ctrl;
    private UIChatLogInfoScreenParameter m_Param;
    public UIChatLogInfoScreen(ScreenParameter parameter) : base("UIChatLogInfo", parameter)
    {
    
    }
    protected override void OnLoadSuccessed()
    {
        base.OnLoadSuccessed();
        m_Ctrl = ctrl as UIChatLogInfoCtrl;
        OnHuanPi();
    }
    void OnHuanPi()
    {
        m_Ctrl.huanPi.images[0].image.sprite = SingletonTemplate<UIAtlasManager>.Instance.LoadUISpriteFromAbAssetBundle(SingletonTemplate<UIAtlasManager>.Instance.
         GetABName("uispr_uichatloginfo"), "img_tanchuang");
    }
    protected override void OnInit()
    {
        base.OnInit();
        // If param is not a UIChatLogInfoScreenParameter, the cast gives null and the next line
        // throws.
        m_Param = param as UIChatLogInfoScreenParameter;
        m_Ctrl.txtName.text = m_Param.txtName;
        m_Ctrl.txtTime.text = m_Param.txtTime;
        m_Ctrl.txtInfo.text = m_Param.txtInfo;
    }
}
