/*
 * Drives one cell of the appearance grid. UpdateItem stores the id, shows that id's head sprite
 * and renames the control after it. A click broadcasts this cell on EventManager.OnZhengRong and
 * highlights it, leaving the listener to clear the other cells. Selection survives refreshes
 * through isSelect.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 整容icon页面
/// </summary>
public class UIZhengRongIconScreen : SubScreenBase
{
    private UIZhengRongIconCtrl m_Ctrl;
    private bool isSelect;
    public long id;
    public UIZhengRongIconScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZhengRongIconCtrl;
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        EventManager.OnZhengRong.BroadcastMessage(this);
        OnSelect(true);
    }

    public void UpdateItem(long _id)
    {
        id = _id;
        m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(id);
        m_Ctrl.name = _id.ToString();
        OnSelect(isSelect);
    }

    public void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgSelect.SetActiveEx(selected);
    }
}
