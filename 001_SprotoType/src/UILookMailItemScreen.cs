/*
 * Fills one mail attachment slot from a UILookMailInfo by choosing between the item view and the
 * pet view held by UILookMailItemCtrl. OnInit must run before Updata, because it casts the generic
 * control to the slot control that Updata reads.
 */
using DG.Tweening;
using SprotoType;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.Events;

public class UILookMailItemScreen : SubScreenBase
{
    private UILookMailItemCtrl m_Ctrl;
  
    public UILookMailItemScreen(UISubCtrlBase _ctrl,ScreenParameter parameter):base(_ctrl,parameter){}

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UILookMailItemCtrl;
    }

    /// <summary>
    /// Item info takes priority, so if both itemInfo and petInfo are set only the item is shown. If
    /// neither is set, nothing changes and both views keep their previous visibility.
    /// </summary>
    public void Updata(UILookMailInfo mailInfo)
    {
        if (mailInfo.itemInfo != null)
        {
            // A new item screen is built and initialised on every call and is given the item's own
            // itemIndex along with the info.
            UICommonItemScreen itemScreen =
                new UICommonItemScreen(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(Role.Instance));
            itemScreen.Init();
            itemScreen.UpdateItemByInfo(mailInfo.itemInfo, mailInfo.itemInfo.itemIndex);
            m_Ctrl.itemCtrl.SetActiveEx(true);
            m_Ctrl.petCtrl.SetActiveEx(false);
        }
        else if (mailInfo.petInfo != null)
        {
            // Clicking the pet opens its detail screen, using the pet id from the info argument of
            // the callback.
            CommonPetScreen petScreen = new CommonPetScreen( m_Ctrl.petCtrl,
                new CommonPetScreenParameter((info, id) =>
                {
                    UITool.OpenUIPetDetailsScreen(info.petId, info);
                }));
            petScreen.Init();
            petScreen.UpdatePet(mailInfo.petInfo.petId);
            petScreen.SetInfo(mailInfo.petInfo);
            m_Ctrl.itemCtrl.SetActiveEx(false);
            m_Ctrl.petCtrl.SetActiveEx(true);
        }

    }

  
  
}
