/*
 * Shows the icon of the item that a combine or refining selection produces. On each
 * OnItemCombinSelect it switches its panel on, reads the matching config by id, looks up the
 * resulting item and sets the icon at the sprite's own size. The manual object is shown only in
 * refining mode.
 */
using Data;
using System.Runtime.Serialization.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIItemCombinRightItemInfoCtrl : UISubCtrlBase
{
    public Image imgIcon;
    public GameObject manual;
}

public class UIItemCombinRightItemInfoScreen : SubScreenBase
{
    private UIItemCombinRightItemInfoCtrl m_Ctrl;
    /// <summary>
    /// Only one of these two definitions is refreshed per selection, depending on the mode.
    /// </summary>
    private Data.ExchangeItemDefine exchangeItemDefine;
    private Data.NewItemMakeDefine newItemMakeDefine;

    public UIItemCombinRightItemInfoScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIItemCombinRightItemInfoCtrl;
        InitEvent();
        InitScreen();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnItemCombinSelect.RemoveListener(OnItemCombinSelect);
    }

    private void InitEvent()
    {
        EventManager.OnItemCombinSelect.AddEventListener(OnItemCombinSelect);
    }


    void OnItemCombinSelect(long id, EUIItemCombinMode mode)
    {
        // The panel is switched on in every mode, including Pet and Item, which change nothing
        // else.
        GameObjectEx.SetActiveEx(m_Ctrl, true);
        switch (mode)
        {
            case EUIItemCombinMode.Combin:
                exchangeItemDefine = Common.m_Configs.GetExchangeItemByID(id);
                UpdateRightPanel();
                m_Ctrl.manual.SetActive(false);
                break;
            case EUIItemCombinMode.Refining:
                // Refining ids are cast to int for this config lookup.
                newItemMakeDefine = Common.m_Configs.GetNewItemMakeByID((int)id);
                UpdateRefining();
                m_Ctrl.manual.SetActive(true);
                break;
            case EUIItemCombinMode.Pet:
            case EUIItemCombinMode.Item:
                break;
        }

    }



    void UpdateRightPanel()
    {
        ItemDefine item = Common.m_Configs.GetItemByID(exchangeItemDefine.targetId);
        ShowInfo(item);
    }
    void UpdateRefining()
    {
        // For refining, the item shown is looked up by the make entry's own ID rather than by a
        // separate target id.
        ItemDefine item = Common.m_Configs.GetItemByID(newItemMakeDefine.ID);
        ShowInfo(item);
    }

    void ShowInfo(ItemDefine define)
    {
        m_Ctrl.imgIcon.sprite = UITool.GetItemSprite(define.imageId);
        // Resizes the image to the pixel size of the new sprite.
        m_Ctrl.imgIcon.SetNativeSize();
    }

    private void InitScreen()
    {

    }

}
