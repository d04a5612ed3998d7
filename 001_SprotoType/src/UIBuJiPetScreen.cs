/*
 * Fills one pet row. Updata draws the pet through a new CommonPetScreen, sets the HP and
 * experience bar fills and the HP text, and then binds the row's button.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class UIBuJiPetScreen : SubScreenBase
{
    UIBuJiPetCtrl m_Ctrl;
    public UIBuJiPetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBuJiPetCtrl;
    }

    public void Updata(SprotoType.PetInfo petInfo)
    {
        CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        petScreen.UpdatePet(petInfo.petId, 0);
        m_Ctrl.imgHp.fillAmount = petInfo.hp * 1.0f / petInfo.hpMax;
        m_Ctrl.txtHp.text = string.Format("{0}/{1}",petInfo.hp, petInfo.hpMax);
        long needExp = Singleton<PetLogic>.Instance.GetNextLevelExp((int)petInfo.level);
        // Fill is exp divided by what GetNextLevelExp returns for the pet's level, e.g. 300 of
        // 1200 gives 0.25.
        m_Ctrl.imgExp.fillAmount = petInfo.exp / (needExp * 1.0f);
        // Old listeners are cleared first; a click broadcasts OnHuiXue with rid 0 and this pet's
        // index.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(()=> {
            EventManager.OnHuiXue.BroadcastMessage(0, petInfo.petIndex);
        });
    }
}
