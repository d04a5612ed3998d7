/*
 * One cell of the bag-item grid. Updata fills it from a bag slot and greys it when the item's id
 * is missing from the current KillItemInfo list. Clicking an ungreyed, unlocked item either
 * broadcasts OnClickItemCombin with count 1 (overlay 1) or opens UITradingInputScreen, whose
 * OnClickInputOk event sends the chosen count. Every cell hears every OnClickItemCombin, so each
 * keeps its own copy of the shared selection (up to 3 items) and shows gou only for its own item.
 * Listeners added in OnInit are removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIItemCombinRightRightItemPetItemScreen : SubScreenBase
{
    private UIItemCombinRightRightItemPetItemCtrl m_Ctrl;
    /// <summary>
    /// Item shown in this cell; null for an empty slot, which makes the click handler do nothing.
    /// </summary>
    private SprotoType.ItemInfo itemInfo;
    /// <summary>
    /// Set only while this cell waits for a count from the input screen, so OnClickInputOk from
    /// other cells' inputs is ignored here.
    /// </summary>
    private SprotoType.ItemInfo ClickitemInfo;
    private UICommonItemScreen commonItemScreen;
    /// <summary>
    /// Items selected across all cells, capped at 3 by OnClickItemCombin; cleared when a new
    /// sacrifice item is picked.
    /// </summary>
    private List<SprotoType.ItemInfo> infos=new List<SprotoType.ItemInfo>();
    public UIItemCombinRightRightItemPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIItemCombinRightRightItemPetItemCtrl;
        m_Ctrl.gou.SetActive(false);
        GameObjectEx.SetActiveEx(m_Ctrl.disable,false);
        GameObjectEx.SetActiveEx(m_Ctrl.suo, false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=>
        {
            // Greyed cells ignore clicks entirely, including the locked-item message.
            if (!isGreyB)
            {
                if (itemInfo != null)
                {
                    if (itemInfo.itemLock)
                    {
                        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70931));
                    }
                    else
                    {
                        ClickitemInfo = itemInfo;
                        // An overlay of 1 needs no quantity, so the item is selected at once with
                        // count 1 and no input screen.
                        if (itemInfo.overlay == 1)
                        {
                            EventManager.OnClickItemCombin.BroadcastMessage(ClickitemInfo, 1);
                            // Cleared straight away so a later OnClickInputOk is not taken as a
                            // second confirmation for this item.
                            ClickitemInfo= null;
                        }
                        else
                            SingletonMono<GameUIManager>.Instance.OpenUI<UITradingInputScreen>(new UITradingInputScreenParam(itemInfo), true);
                    }
                }
            }
        }
        );

    

        EventManager.OnClickSacrificeItem.AddEventListener(OnClickSacrificeItem);
        EventManager.OnClickItemCombin.AddEventListener(OnClickItemCombin);
        EventManager.OnClickInputOk.AddEventListener(OnClickInputOk);
    }

    /// <summary>
    /// An itemId of 0 or less means an empty slot: the cell hides its item view and clears grey,
    /// suo and disable. Otherwise the item is drawn, then grey and suo follow isGrey, and disable
    /// shows itemLock only on ungreyed cells.
    /// </summary>
    public void Updata(long itemId, SprotoType.ItemInfo _itemInfo, long itemIndex, List<KillItemInfo> itemInfos)
    {
        itemInfo = _itemInfo;
        m_Ctrl.gou.SetActive(false);
        if (itemId > 0)
        {
            GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, true);
            commonItemScreen = new UICommonItemScreen(m_Ctrl.itemCtrl, null);
            commonItemScreen.UpdateItemByInfo(itemInfo, itemIndex);
            // Stored so the click handler can reject greyed items later without recomputing.
            isGreyB = isGrey(itemInfos, itemInfo);
            
                
            foreach (var _UIGrey in m_Ctrl.uIs)
            {
                if (isGreyB)
                {
                    _UIGrey.Apply();
                }
                else
                {
                    _UIGrey.UnApply();
                }
            }

            GameObjectEx.SetActiveEx(m_Ctrl.suo, isGreyB);
            // A greyed cell leaves disable in whatever state it had before.
            if (!isGreyB)
            {
                GameObjectEx.SetActiveEx(m_Ctrl.disable, itemInfo.itemLock);
            }
            
                
            
        }
        else
        {
            // Empty slots are never greyed, but with itemInfo null the click still has no effect.
            isGreyB = false;
            GameObjectEx.SetActiveEx(m_Ctrl.itemCtrl, false);
            foreach (var _UIGrey in m_Ctrl.uIs)
            {            
                _UIGrey.UnApply();
            }
            GameObjectEx.SetActiveEx(m_Ctrl.disable, false);
            GameObjectEx.SetActiveEx(m_Ctrl.suo, false);
        }

    }

    /// <summary>
    /// Returns true (grey) unless some entry's itemId equals this item's itemId; a null or empty
    /// list greys every item. Example: list ids {5, 9}, item id 9 gives false, item id 7 gives
    /// true.
    /// </summary>
    private bool isGrey(List<KillItemInfo> itemInfos,SprotoType.ItemInfo itemInfo)
    {
        if (itemInfos!=null && itemInfos.Count>0)
        {
            foreach (var _info in itemInfos)
            {
                if (_info.itemId == itemInfo.itemId)
                {
                    return false;
                }
            }
        }
        return true;
    }
    private bool isGreyB;

    /// <summary>
    /// Runs on every cell when a sacrifice item is picked: drops the old selection, recomputes grey
    /// against the new killInfo and hides gou. Empty cells (itemInfo null) are left untouched.
    /// </summary>
    private void OnClickSacrificeItem(KillItemDefine itemDefine,KillPetDefine petDefine,GameObject select)
    {
        if (itemDefine!=null && itemInfo!=null)
        {
            infos.Clear();
            isGreyB = isGrey(itemDefine.killInfo,itemInfo);
            foreach (var _UIGrey in m_Ctrl.uIs)
            {
                if (isGreyB)
                {
                    _UIGrey.Apply();
                }
                else
                {
                    _UIGrey.UnApply();
                }
            }

            GameObjectEx.SetActiveEx(m_Ctrl.suo, isGreyB);

            m_Ctrl.gou.SetActive(false);
            
        }
    }

    /// <summary>
    /// Only the cell that opened the input screen reacts; a count of 0 or less is dropped, but
    /// ClickitemInfo is still cleared.
    /// </summary>
    private void OnClickInputOk(int count)
    {
        if (ClickitemInfo!=null)
        {
            if (ClickitemInfo==itemInfo)
            {
                if (count > 0)
                {
                    EventManager.OnClickItemCombin.BroadcastMessage(ClickitemInfo, count);
                }

                ClickitemInfo = null;
            }
        }

    }

    /// <summary>
    /// The first block updates this cell's gou, the second updates the shared selection list; gou
    /// is decided before the add so the 3-item cap applies to both. Example: with 3 items already
    /// in infos, a fourth positive broadcast neither shows gou nor adds the item. A count of 0 or
    /// less hides gou and removes the item.
    /// </summary>
    private void OnClickItemCombin(SprotoType.ItemInfo _itemInfo,int count)
    {

        if (itemInfo==_itemInfo)
        {
            if (count>0)
            {
                
                // An item already in the list keeps its current gou state.
                if (!infos.Contains(_itemInfo))
                {
                    if(infos.Count<3)
                        m_Ctrl.gou.SetActive(true);
                }
                
            }
            else
            {
                m_Ctrl.gou.SetActive(false);
            }
        }

        if (count>0)
        {
            if(infos.Count<3 && !infos.Contains(_itemInfo)) 
                infos.Add(_itemInfo);
        }
        else
        {
            if(infos.Contains(_itemInfo))
                infos.Remove(_itemInfo);
        }
    
    }

    /// <summary>
    /// Unhooks the three listeners added in OnInit so a destroyed cell stops reacting to events.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        EventManager.OnClickSacrificeItem.RemoveListener(OnClickSacrificeItem);
        EventManager.OnClickItemCombin.RemoveListener(OnClickItemCombin);
        EventManager.OnClickInputOk.RemoveListener(OnClickInputOk);
    }
}
