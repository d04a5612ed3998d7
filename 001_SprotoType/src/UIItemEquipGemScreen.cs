/*
 * Drives one gem slot of the equipment view. UIItemEquipGemCtrl holds the slot's toggle, icon and
 * lock image, and UIItemEquipGemScreenParam carries the slot's mode, its index and an optional
 * item. OnInit attaches the toggle listener and then calls InitScreen, which sets the visuals from
 * the mode; UpdateItem can later redraw the slot from a new item. Toggle changes are broadcast on
 * EventManager.OnClickGem with the slot index, the event UIItemEquipScreen.OnClickGem is
 * registered on. OnDestroy removes the slot's whole game object.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.UI;
using SprotoType;

public class UIItemEquipGemCtrl : UISubCtrlBase
{
    public Toggle togGem;
    public Image imgIcon;
    public Image imgLock;
}

public class UIItemEquipGemScreenParam : ScreenParameter
{
    public ItemInfo info;
    public EUIItemGemMode mode;
    public int index;

    /// <summary>
    /// info defaults to null, and InitScreen reads it only in Setup mode, so a Setup slot needs a
    /// non-null item.
    /// </summary>
    public UIItemEquipGemScreenParam(EUIItemGemMode _mode, int index, ItemInfo _info = null)
    {
        mode = _mode;
        info = _info;
        this.index = index;
    }
}

public class UIItemEquipGemScreen : SubScreenBase
{
    private UIItemEquipGemCtrl m_Ctrl;
    private UIItemEquipGemScreenParam m_Param;

    public UIItemEquipGemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemEquipGemCtrl;
        m_Param = param as UIItemEquipGemScreenParam;

        // Clearing first means a repeated OnInit on the same toggle attaches OnValueChanged once
        // rather than twice.
        m_Ctrl.togGem.onValueChanged.RemoveAllListeners();
        m_Ctrl.togGem.onValueChanged.AddListener(OnValueChanged);

        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        UnityEngine.Object.Destroy(m_Ctrl.gameObject);
    }

    private void OnValueChanged(bool isOn)
    {
        // Slots in None mode stay silent; every other mode reports the new toggle state along with
        // its slot index.
        if (m_Param.mode != EUIItemGemMode.None)
        {
            EventManager.OnClickGem.BroadcastMessage(this, isOn, m_Param.index);
        }
    }
    private void InitScreen()
    {
        switch(m_Param.mode)
        {
            // None, or any mode without its own case, leaves the icon, lock and toggle as they
            // already are.
            default:
                {
                    break;
                }
            case EUIItemGemMode.Lock:
                {
                    m_Ctrl.imgIcon.SetActiveEx(false);
                    m_Ctrl.imgLock.SetActiveEx(true);
                    // This runs after the listener is attached, so if the toggle was on, Unity's
                    // isOn setter fires OnValueChanged(false) and the click event is broadcast.
                    m_Ctrl.togGem.isOn = false;
                    break;
                }
            case EUIItemGemMode.UnLock:
                {
                    m_Ctrl.imgIcon.SetActiveEx(false);
                    m_Ctrl.imgLock.SetActiveEx(false);
                    m_Ctrl.togGem.isOn = false;
                    break;
                }
            case EUIItemGemMode.Setup:
                {



                    // Unlike Lock and UnLock, Setup leaves the toggle state alone and dereferences
                    // m_Param.info.
                    Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(m_Param.info.itemId);
                    m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
                    m_Ctrl.imgIcon.SetActiveEx(true);
                    m_Ctrl.imgLock.SetActiveEx(false);
                    break;
                }
        }
    }

    public void UpdateItem(ItemInfo info)
    {
        // The toggle is reset whether or not an item is given.
        m_Ctrl.togGem.isOn = false;

        // A non-null item shows its icon but leaves the lock image as it was; null hides the icon
        // and shows the lock.
        if (info != null)
        {
            Data.ItemDefine itemDefine = Common.m_Configs.GetItemByID(info.itemId);
            m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(itemDefine.imageId);
            m_Ctrl.imgIcon.SetActiveEx(true);
        }
        else
        {
            m_Ctrl.imgIcon.SetActiveEx(false);
            m_Ctrl.imgLock.SetActiveEx(true);
            m_Ctrl.togGem.isOn = false;
        }
    }
}
