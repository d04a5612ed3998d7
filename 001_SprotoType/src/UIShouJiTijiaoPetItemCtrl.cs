/*
 * One selectable pet cell in a scroll list layout. Updata stores the pet id and its submission
 * info and draws the pet. It then shows the score as "+score", or greys the cell when there is no
 * info. A click broadcasts the pet and its info, clears the selection on every other cell of the
 * same layout and selects this one.
 */
using Data;
using SprotoType;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIShouJiTijiaoPetItemCtrl : UISubCtrlBase
{
    public CommonPetCtrl petCtrl;
    public TextMeshProUGUI txtPoint;
    public Image select;
    public UIGrey grey;
    public Button btn;
}

public class UIShouJiTijiaoPetItemScreen : SubScreenBase
{
    private UIShouJiTijiaoPetItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private bool isSelect;
    private long petId;
    private smallPetInfo smallPetInfo;

    public UIShouJiTijiaoPetItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
        : base(_ctrl, parameter)
    {
    }
    
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIShouJiTijiaoPetItemCtrl;
        m_Param = param as ScrollCellParameter;
        // Listeners are cleared before adding, so initialising the same button again does not make
        // OnClick fire twice.
        m_Ctrl.btn.onClick.RemoveAllListeners();
        m_Ctrl.btn.onClick.AddListener(OnClick);
    }

    public void OnClick()
    {
        EventManager.OnClickShouJiPet.BroadcastMessage(petId, smallPetInfo);
        foreach (var item in m_Param.reuseLayout.subScreenList)
        {
            var scn = item as UIShouJiTijiaoPetItemScreen;
            if (scn != this)
            {
                scn.SetSelect(false);
            }
        }
        SetSelect(true);
    }

    public void Updata(PetDataInfo petDataInfo, smallPetInfo _smallPetInfo)
    {
        petId = petDataInfo.petId;
        smallPetInfo = _smallPetInfo; 
        CommonPetScreen screen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        screen.UpdatePet(petId);
        if (smallPetInfo != null)
        {
            m_Ctrl.grey.UnApply();
            // A score of 15 shows as "+15", and the grey effect is removed.
            m_Ctrl.txtPoint.text = "+" + smallPetInfo.score;
        }
        else
        {
            m_Ctrl.grey.Apply();
            // A pet with no submission info is greyed and shows no score.
            m_Ctrl.txtPoint.text = "";
        }

        // The stored flag is reapplied, so refreshing the data keeps the cell's current highlight.
        SetSelect(isSelect);
    }

    public void SetSelect(bool selected)
    {
        m_Ctrl.select.SetActiveEx(selected);
        isSelect = selected;
    }
}
