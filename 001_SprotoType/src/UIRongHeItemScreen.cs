/*
 * Drives one pet slot of the UIRongHe screen. Clicking the slot opens a pet picker, and the
 * picker's callback checks the chosen pet, copies its stats into the slot, then notifies the
 * parent UIRongHeScreen. The parent clears that pet from the other slots and refreshes the result
 * preview. The chosen pet is kept in petInfo, which the parent reads; null means the slot is empty
 * and shows only the add image.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using SprotoType;
using Data;

public class UIRongHeItemScreen : SubScreenBase
{
    protected UIRongHeItemCtrl m_Ctrl;
    /// <summary>
    /// Pet placed in this slot, or null when empty; UIRongHeScreen reads it to build the preview
    /// and the request it sends.
    /// </summary>
    public PetInfo petInfo;

    public UIRongHeItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIRongHeItemCtrl;
        InitScreen();
        // Listeners are cleared before adding, so only this one click handler is attached.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    private void OnClick()
    {
        // The callback looks up the pet by petIndex alone and ignores petId and bag. The checks
        // run in order, and the first one that fails shows its localized tip and leaves the slot
        // unchanged.
        SingletonMono<GameUIManager>.Instance.OpenUI<UISelectPetMsgBoxScreen>(
            new UISelectPetMsgBoxScreenParam(
                         (petId, petIndex, bag) => {
                             PetInfo info = Singleton<Role>.Instance.petInfos[petIndex];
                             if (Common.m_Configs.GetMonsterByID(info.petId).petType == (int)PetType.BanRongHe)
                             {
                                 UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80074), true);
                                 return;
                             }
                             // Any positive lock value rejects the pet.
                             if (info.petLock > 0)
                             {
                                 UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068), true);
                                 return;
                             }
                             if (info.status == (long)PetStatus.isInCompound)
                             {
                                 UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33877), true);
                                 return;
                             }
                             // A config list of pet ids can also block a pet, in addition to the
                             // monster type check; it shows the same message as that check.
                             if (Common.m_Configs.GetConfig().banRonghePetId.Contains((int)info.petId))
                             {
                                 UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80074), true);
                                 return;
                             }
                             // petInfo must be set before the parent is notified, because the
                             // parent reads it to clear duplicates and to compute the preview.
                             petInfo = info;
                             // The localized format takes trans and level as its two arguments.
                             m_Ctrl.txtLevel.text = string.Format(LanguageUtil.GetLanguageMsgByID(71101), petInfo.trans, petInfo.level);
                             m_Ctrl.txtName.text = petInfo.name;
                             m_Ctrl.imgIcon.sprite = UITool.GetPetStaticImage(petInfo.imageId);
                             m_Ctrl.imgIcon.SetActiveEx(true);
                             m_Ctrl.SetProperty.SetProperty(petInfo);
                             m_Ctrl.txtHp.text = petInfo.hpMax.ToString();
                             m_Ctrl.txtAtc.text = petInfo.physicalAttack.ToString();
                             m_Ctrl.txtDef.text = petInfo.physicalDefense.ToString();
                             m_Ctrl.txtAgi.text = petInfo.agile.ToString();
                             m_Ctrl.img.SetActiveEx(true);
                             m_Ctrl.imgAdd.SetActiveEx(false);
                             (ctrl.parentScreen as UIRongHeScreen).SetRongHePet(this);
                         }, 0, 0, 
                         ShowPetType.bag, 
                         StatusType.noOperability,
                         20000000008L),true);
    }

    /// <summary>
    /// Resets the slot to empty by dropping the pet and showing the add image in place of the
    /// filled panel. It runs on init, when the parent resets after OnFiveOpen, and when another
    /// slot takes this pet.
    /// </summary>
    public void InitScreen()
    {
        petInfo = null;
        m_Ctrl.img.SetActiveEx(false);
        m_Ctrl.imgAdd.SetActiveEx(true);
    }

    /// <summary>
    /// The parent calls this on every other slot after a pet is picked. Pets are compared by
    /// petIndex, so a slot that already held the same pet is emptied, and each pet stays in at most
    /// one slot. Example: slot 0 holds index 7; when the user picks index 7 into slot 1, slot 0
    /// resets.
    /// </summary>
    public void SetRongHePet(PetInfo _petInfo)
    {
        if (petInfo != null && petInfo.petIndex == _petInfo.petIndex)
        {
            petInfo = null;
            InitScreen();
        }
    }
}
