/*
 * Drives one cell of the bag or depot grid. The parent screen calls Updata with a pet, or with
 * null for an empty slot. A click first rejects pets that cannot be listed and shows a tip.
 * Otherwise it broadcasts the pet, its index and this cell's highlight object on the bag or depot
 * click event, chosen by the flag Updata stored.
 */
using Data;
using SprotoType;
using UnityEngine.Events;

public class UIBourseAddedPetItemScreen : SubScreenBase
{
    private UIBourseAddedPetItemCtrl m_Ctrl;
    private bool bag;
    private long index;
    private SprotoType.PetInfo info;
    public UIBourseAddedPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIBourseAddedPetItemCtrl;
        m_Ctrl.select.SetActive(false);
        m_Ctrl.stop.SetActiveEx(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        // The handler reads the fields when clicked, so it acts on the pet from the latest Updata.
        // Bound or locked pets are turned away first, then pets whose status is BATTLE or 3.
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            if (info.bind == 1 || info.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71242));
                return;
            }
            if (info.status == (long)PetStatus.BATTLE || info.status == 3)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71248));
                return;
            }
            if (bag)
            {
                EventManager.OnClickBourseBag.BroadcastMessage(info, index, m_Ctrl.select);
            }
            else
            {
                EventManager.OnClickBourseItem.BroadcastMessage(info, index, m_Ctrl.select);
            }
        });
    }
    public void Updata(SprotoType.PetInfo _info, long _index,bool _bag)
    {
        info = _info;
        index = _index;
        bag = _bag;
        if (info!=null)
        {
            var screen = new CommonPetScreen(m_Ctrl.petCtrl);
            screen.UpdatePet(info.petId, (int)info.trans, (int)info.level, true);
            m_Ctrl.petCtrl.SetActiveEx(true);
            m_Ctrl.btn.SetActiveEx(true);
            // The blocked overlay marks the same cases the click handler refuses, so rejected pets
            // are visible before a click.
            m_Ctrl.stop.SetActiveEx(info.bind == 1 || info.petLock == 1);
            if (info.status == (long)PetStatus.BATTLE || info.status == 3)
            {
                m_Ctrl.stop.SetActiveEx(true);
                return;
            }
        }
        else
        {
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.stop.SetActiveEx(false);
        }
    }
}
