/*
 * Shows one attachment already placed in the outgoing mail. Updata stores the entry and draws it
 * in either the pet widget or the item widget, hiding the other one. Clicking the cell broadcasts
 * that stored entry through OnClickUIMailEnclosureItem, which lets the enclosure screen take it
 * back out. OnInit must run before Updata because it sets m_Ctrl.
 */
using UnityEngine;


public class UIMailEnclosureItemCtrl : UISubCtrlBase
{
    public UICommonItemCtrl itemCtrl;
    public CommonPetCtrl petCtrl;
    public UnityEngine.UI.Button btn;
}

public class UIMailEnclosureItemScreen : SubScreenBase
{
    private UIMailEnclosureItemCtrl m_Ctrl;
    private UIMailEnclosurePut enclosurePut;

    public UIMailEnclosureItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();

        m_Ctrl = ctrl as UIMailEnclosureItemCtrl;
        // Clearing first means a reused cell that is initialised again does not end up with a
        // second click handler.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // The lambda reads the field when the click happens, so it sends the entry from the
            // latest Updata, not the one present when the handler was added.
            EventManager.OnClickUIMailEnclosureItem.BroadcastMessage(enclosurePut);
        });
    }

    /// <summary>
    /// 更新左上角
    /// </summary>
    public void Updata(UIMailEnclosurePut _enclosurePut)
    {
        enclosurePut = _enclosurePut;
        // A pet takes precedence over an item. When both petInfo and itemInfo are null, neither
        // branch runs and the two widgets keep their previous visibility.
        if (enclosurePut.petInfo != null)
        {
            CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
            petScreen.Init();
            petScreen.UpdatePet(enclosurePut.petInfo.petId, (int)_enclosurePut.petInfo.trans, (int)_enclosurePut.petInfo.level, true);
            m_Ctrl.petCtrl.SetActiveEx(true);
            m_Ctrl.itemCtrl.SetActiveEx(false);
        }
        else if (enclosurePut.itemInfo != null)
        {
            UICommonItemScreen itemScreen =
                new UICommonItemScreen(m_Ctrl.itemCtrl, new UICommonItemScreenParameter(Singleton<Role>.Instance));
            itemScreen.Init();
            itemScreen.UpdateItemByInfo(enclosurePut.itemInfo, enclosurePut.num, enclosurePut.itemInfo.itemIndex);
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.itemCtrl.SetActiveEx(true);
        }
    }
}
