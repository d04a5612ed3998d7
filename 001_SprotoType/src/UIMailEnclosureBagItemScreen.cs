/*
 * Drives one bag slot in the mail attachment picker. UpdateItem stores the slot's id, info and
 * count, shows the lock marker, and shows either the item view or an empty slot, marking bound or
 * locked items as blocked. OnInit must run first. It hides the markers and wires the button:
 * clicking a filled slot either shows a tip for a bound or locked item or broadcasts the item,
 * count and selection marker through OnClickBourseAddItem.
 */
using DG.Tweening;
using SprotoType;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.Events;

public class UIMailEnclosureBagItemScreen : SubScreenBase
{
    private UIMailEnclosureBagItemCtrl m_Ctrl;
    private long itemId = 0;
    private ItemInfo itemInfo = null;
    private int num = 0;
    public UIMailEnclosureBagItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter):base(_ctrl,parameter){}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMailEnclosureBagItemCtrl;

        m_Ctrl.imgSelect.SetActiveEx(false);
        m_Ctrl.stop.SetActiveEx(false);
        
        // Listeners are cleared first so that initialising the slot again does not stack click
        // handlers.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener((() =>
        {
            // An id of zero or below marks an empty slot, so the click does nothing.
            if (itemId > 0)
            {
                if (itemInfo.bind == 1||itemInfo.itemLock)
                {
                    UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71242));
                    return;
                }
                EventManager.OnClickBourseAddItem.BroadcastMessage(itemInfo,num, m_Ctrl.imgSelect.gameObject);
            }
        }));
    }
    private UICommonItemScreen commonItemScreen;
    public void UpdateItem(long _itemId,bool isLock,ItemInfo _itemInfo,int _num)
    {
        itemId = _itemId;
        itemInfo = _itemInfo;
        num = _num;
        
        m_Ctrl.imgLock.SetActiveEx(isLock);
        // A positive id needs a non-null _itemInfo, since its itemId, bind and itemLock are read;
        // the view shows itemInfo.itemId, not _itemId.
        if (_itemId>0)
        {
            m_Ctrl.itemCtrl.SetActiveEx(true);
            commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            commonItemScreen.UpdateItemById(itemInfo.itemId, num);
            m_Ctrl.stop.SetActiveEx(itemInfo.bind==1||itemInfo.itemLock);

        }
        else
        {
            // Dropping the reference means an empty slot no longer keeps the previous item's view.
            commonItemScreen = null;
            m_Ctrl.itemCtrl.SetActiveEx(false);
            m_Ctrl.stop.SetActiveEx(false);
        }
    }
}
