/*
 * Reusable depot-list cell that shows one pet's head icon, a lock marker and a check mark. Updata
 * fills the cell from a pet record, and null hides the icon. Clicking a locked pet shows a tip
 * message. Clicking an unlocked pet broadcasts OnShouJiTiJIao with the pet, its depot index, true
 * and this cell's check image, then marks the cell selected.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiBiChuTiJiaoCKuItemScreen : SubScreenBase
{
    private UIShouJiBiChuTiJiaoCKuItemCtrl m_Ctrl;

    private SprotoType.PetInfo petDepotInfo;

    private long petDepotIndex;

    private int index;

    private bool isSelect = false;

    public UIShouJiBiChuTiJiaoCKuItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
	: base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiBiChuTiJiaoCKuItemCtrl;
        m_Ctrl.imgStop.SetActiveEx(false);
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(delegate
        {
	        if (petDepotInfo != null)
	        {
		        if (petDepotInfo.petLock == 1)
		        {
			        UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31068L), true);
			        return;
		        }
		        EventManager.OnShouJiTiJIao.BroadcastMessage(petDepotInfo, petDepotIndex, true, m_Ctrl.imgGou);
		        OnSelect(true);
	        }
        });
    }

    public void Updata(SprotoType.PetInfo _petDepotInfo, int _index, long _petDepotIndex = 0L)
    {
        // Selection survives only when both the old and new pets are non-null and the depot index
        // is unchanged. For example, if index 7 is redrawn as 7 the check stays, and if it is
        // redrawn as 8 the check is cleared.
        bool keepSelect = isSelect && _petDepotInfo != null && petDepotInfo != null && _petDepotIndex == petDepotIndex;
        petDepotInfo = _petDepotInfo;
	    index = _index;
	    petDepotIndex = _petDepotIndex;
	    if (petDepotInfo != null)
	    {
		    m_Ctrl.imgIcon.sprite = UITool.GetHeadSprite(petDepotInfo.imageId);
		    m_Ctrl.imgIcon.SetActiveEx(true);
            m_Ctrl.imgStop.SetActiveEx(petDepotInfo.petLock == 1);
	    }
	    else
	    {
		    m_Ctrl.imgIcon.SetActiveEx(false);
        }
        // Keeps this cell's selection flag only while it still shows the same pet.
        OnSelect(keepSelect);
    }

    private void OnSelect(bool selected)
    {
        isSelect = selected;
        m_Ctrl.imgGou.SetActiveEx(selected);
    }
}
