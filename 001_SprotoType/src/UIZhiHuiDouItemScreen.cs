/*
 * Drives one selectable row. OnInit binds a click that flips isGou and shows or hides the tick,
 * and Updata reloads the row with an item id and a preset tick state. The outer screen reads
 * itemId and isGou back when OK is pressed.
 */
using Sproto;
using UnityEngine;
using UnityEngine.UI;

public class UIZhiHuiDouItemScreen : SubScreenBase
{
    private UIZhiHuiDouItemCtrl m_Ctrl;
    public long itemId;
    private bool canGou;
    public bool isGou;
    
    
    public UIZhiHuiDouItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIZhiHuiDouItemCtrl;
        // Clearing the listeners first keeps a re-initialized cell from stacking toggle handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate
        {
            isGou = !isGou;
            m_Ctrl.imgGou.SetActiveEx(isGou);
        });
        
    }

    /// <summary>
    /// 刷新道具
    /// </summary>
    /// <param name="_itemId"></param>
    /// <param name="role"></param>
    /// <param name="_isGou">是否被勾选</param>
    public void Updata(long _itemId,Role role,bool _isGou)
    {
        itemId = _itemId;
        isGou = _isGou;
        m_Ctrl.imgGou.SetActiveEx(_isGou);
        // When the id has no item config entry, the label text is left untouched.
        if (Common.m_Configs.GetItemByID(itemId) != null)
        {
            m_Ctrl.txt.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemId);
        }
       
    }
}
