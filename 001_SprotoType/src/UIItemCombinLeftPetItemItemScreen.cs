/*
 * One cell of the left panel's sacrifice list, holding either a kill-item or a kill-pet entry.
 * Each Updata overload stores its definition, clears the other kind, and draws the icon and name
 * through ShowItem. It broadcasts OnClickSacrificeItem with its select highlight when the cell is
 * the first one drawn after a rebuild or matches the remembered choice, and a click sends the same
 * message. OnInit must run before Updata, because it sets m_Ctrl.
 */
using UnityEngine;
using TMPro;
using DG.Tweening;
using UnityEngine.UI;
using Data;

public class UIItemCombinLeftPetItemItemScreen : SubScreenBase
{
    UIItemCombinLeftPetItemItemCtrl m_Ctrl;

    KillItemDefine itemDefine;
    KillPetDefine petDefine;
    int index;

    public UIItemCombinLeftPetItemItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinLeftPetItemItemCtrl;
        // The highlight starts hidden; the OnClickSacrificeItem listener is what turns it on.
        m_Ctrl.select.SetActive(false);
        ButtonEvent();
    }

    void ButtonEvent()
    {
        // Clearing first means a repeated call still leaves exactly one click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=>{
            EventManager.OnClickSacrificeItem.BroadcastMessage(itemDefine, petDefine, m_Ctrl.select);
        });
    }

    public void Updata(KillItemDefine define, int _index, bool first, KillItemDefine kill)
    {
        index = _index;
        itemDefine = define;
        // The other kind is cleared, so the broadcast carries only the item and listeners can tell
        // the two kinds apart.
        petDefine = null;
        if (define != null)
        {
            ShowItem(define.ID);
        }

        // The reference match re-selects the previously chosen entry when the list is redrawn. If
        // both define and kill are null, this also holds.
        if (first || define == kill)
        {
            EventManager.OnClickSacrificeItem.BroadcastMessage(itemDefine, petDefine, m_Ctrl.select);
        }
    }

    public void Updata(KillPetDefine define, int _index, bool first, KillPetDefine kill)
    {
        index = _index;
        itemDefine = null;
        petDefine = define;
        if (define != null)
        {
            ShowItem(define.ID);
        }

        if (first || define == kill)
        {
            EventManager.OnClickSacrificeItem.BroadcastMessage(itemDefine, petDefine, m_Ctrl.select);
        }
    }

    void ShowItem(long itemId)
    {
        ItemDefine itemDefine1 = Common.m_Configs.GetItemByID(itemId);
        if (itemDefine1 != null)
        {
            m_Ctrl.icon.sprite = UITool.GetItemSprite(itemDefine1.imageId);
            UITool.SetImageSize(m_Ctrl.icon, EImageSizeType.MatchWidthAdaptive, new Vector2(40f, 40f));
            m_Ctrl.symbol.text = SingletonTemplate<DataManager>.Instance.GetItemNameById(itemDefine1.ID);
        }
    }
}
