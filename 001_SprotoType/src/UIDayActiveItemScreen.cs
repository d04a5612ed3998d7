/*
 * Fills one row of the daily activity list. OnInit casts the control, then Updata writes the
 * entry's name and description, looked up by its ID, and its active points through a language
 * template.
 */
using UnityEngine;
using Data;
public class UIDayActiveItemScreen : SubScreenBase
{
    private UIDayActiveItemCtrl m_Ctrl;
    public UIDayActiveItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIDayActiveItemCtrl;
    }
    /// <summary>
    /// 今日活跃动态设置
    /// </summary>
    public void Updata(DateActivityDefine date)
    {
        m_Ctrl.Name.text = SingletonTemplate<DataManager>.Instance.GetDateActivityName(date.ID);
        m_Ctrl.Info.text = SingletonTemplate<DataManager>.Instance.GetDateActivityInfo(date.ID);
        m_Ctrl.num.text = LanguageUtil.GetLanguageMsgByID(70885, date.active);
    }
}
