/*
 * Draws one slot of the enclosure screen's pet list and lets the player pick that pet. Updata
 * stores the pet and its index. It then either shows the pet, with a stop overlay when the pet is
 * bound, locked, in battle or has status 3, or hides everything for a null pet. A click repeats
 * the same checks: a blocked pet only gets a roll tip, and any other pet is broadcast through
 * OnClickBourseBag together with its index and this cell's select marker.
 */
using DG.Tweening;
using SprotoType;
using UnityEngine;


public class UIMailEnclosurePetCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public GameObject select;
    public UnityEngine.UI.Button btn;
    public UnityEngine.UI.Image stop;
}

public class UIMailEnclosurePetScreen : SubScreenBase
{
    private UIMailEnclosurePetCtrl m_Ctrl;
    private int index;
    private SprotoType.PetInfo info;

    public UIMailEnclosurePetScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMailEnclosurePetCtrl;
        // A slot starts unselected. The select marker is switched on later by the screen that
        // handles OnClickBourseBag.
        m_Ctrl.select.SetActive(false);
        m_Ctrl.stop.SetActiveEx(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(() =>
        {
            // A bound or locked pet is refused with language message 71242 and no event is sent.
            if (info.bind == 1 || info.petLock == 1)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71242), true);
                return;
            }
            // Status 3 is refused the same way as PetStatus.BATTLE, using message 71248.
            if (info.status == (long)PetStatus.BATTLE || info.status == 3)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71248), true);
                return;
            }
            EventManager.OnClickBourseBag.BroadcastMessage(info, index, m_Ctrl.select);
        });
    }
    
    public void Updata(SprotoType.PetInfo _info, int _index)
    {
        info = _info;
        index = _index;
        if (info != null)
        {
            CommonPetScreen petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
            petScreen.UpdatePet(info.petId, (int)info.trans, (int)info.level, true);
            m_Ctrl.petCtrl.SetActiveEx(true);
            m_Ctrl.btn.SetActiveEx(true);
            // The overlay is set for bound or locked pets first. The status check below can still
            // switch it on, so only a pet that passes both checks shows no overlay.
            m_Ctrl.stop.SetActiveEx(info.bind == 1 || info.petLock == 1);
            if (info.status == (long)PetStatus.BATTLE || info.status == 3)
            {
                m_Ctrl.stop.SetActiveEx(true);
                return;
            }
        }
        else
        {
            // An empty slot also hides the button, so the click handler is not reached with a null
            // info.
            m_Ctrl.petCtrl.SetActiveEx(false);
            m_Ctrl.btn.SetActiveEx(false);
            m_Ctrl.stop.SetActiveEx(false);
        }
    }
}
