/*
 * A cell for one pet attachment that works like the item cell. A tap on the shared pet view
 * toggles the tick and broadcasts the pet, and the parent screen adds it to or removes it from its
 * picked pets in step with the tick.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;

public class UIGetMailFujianPetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public Image imgGou;
}

public class UIGetMailFujianPetScreen : SubScreenBase
{
    UIGetMailFujianPetCtrl m_Ctrl;
    PetInfo petInfo;
    bool isSelect = false;
    public UIGetMailFujianPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = (UIGetMailFujianPetCtrl)ctrl;
    }

    public void Updata(PetInfo _petInfo)
    {
        // Another pet (a reload clears the parent's ticks) starts unticked; the same pet, shown
        // again after a scroll, keeps its tick.
        if (petInfo != _petInfo) isSelect = false;
        petInfo = _petInfo;
        var uiCommonPet = new CommonPetScreen(m_Ctrl.petCtrl, new CommonPetScreenParameter((info, _index) =>
        {
            OnSelect(!isSelect);
            EventManager.OnGetMailPet.BroadcastMessage(_petInfo);
        }));
        uiCommonPet.Init();
        // trans and level are cast to int for the shared pet view. The trailing true and empty
        // string are passed as they stand.
        uiCommonPet.UpdatePet(petInfo.petId, (int)_petInfo.trans, (int)_petInfo.level, true, "");
        uiCommonPet.SetInfo(_petInfo);

        // This restores this cell's tick after the pet view has been rebuilt for the current pet.
        OnSelect(isSelect);
    }

    void OnSelect(bool selected)
    {
        m_Ctrl.imgGou.SetActiveEx(selected);
        isSelect = selected;
    }
}
