/*
 * Renders one pet head cell from an optional PetInfo and reports clicks through an event. OnInit
 * resets every marker, then shows the icon, level and one status marker if a pet is present.
 * Otherwise it leaves only the noPet marker visible.
 */
using UnityEngine;

public class UIPetHeadScreenParameter : ScreenParameter
{
    public SprotoType.PetInfo petInfo;

    public int petNum;

    /// <summary>
    /// Both arguments are optional, so a cell built with no arguments draws the empty state.
    /// </summary>
    public UIPetHeadScreenParameter(SprotoType.PetInfo _petInfo = null, int _petNum = 0)
    {
        petInfo = _petInfo;

        petNum = _petNum;
    }
}

public class UIPetHeadScreen : SubScreenBase
{
    private UIPetHeadCtrl m_Ctrl;
    private UIPetHeadScreenParameter m_Param;
    public UIPetHeadScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetHeadCtrl;
        m_Param = param as UIPetHeadScreenParameter;

        // Icon and level visibility follow whether a pet is present, before the markers are reset
        // below.
        m_Ctrl.icon.SetActiveEx(m_Param.petInfo != null);
        m_Ctrl.leavel.SetActiveEx(m_Param.petInfo != null);

        // Every marker is reset first so a reused cell does not keep the state from its previous
        // pet.
        m_Ctrl.played.SetActive(false);
        m_Ctrl.riding.SetActive(false);
        m_Ctrl.await.SetActive(false);
        m_Ctrl.select.SetActive(false);
        m_Ctrl.noPet.SetActive(true);

        // Cleared on every init so a reused cell never stacks listeners; an empty cell ends up
        // with none and cannot be clicked.
        m_Ctrl.btn.onClick.RemoveAllListeners();

        if (m_Param.petInfo != null)
        {
            m_Ctrl.noPet.SetActive(false);
            m_Ctrl.icon.sprite = UITool.GetHeadSprite(m_Param.petInfo.imageId);
            m_Ctrl.icon.SetNativeSize();
            m_Ctrl.leavel.text = m_Param.petInfo.level.ToString();
            // Status 2 shows played and 3 shows riding; any other value falls to the default
            // marker.
            switch (m_Param.petInfo.status)
            {
                case 2:
                    m_Ctrl.played.SetActive(true);
                    break;
                case 3:
                    m_Ctrl.riding.SetActive(true);
                    break;
                default://队员
                    m_Ctrl.await.SetActive(true);
                    break;
            }
            m_Ctrl.btn.onClick.AddListener(OnClick);
            // Renames the cell's object to the pet ID, so cells can be told apart by name.
            m_Ctrl.name = m_Param.petInfo.petId.ToString();
        }
    }

    public void OnClick()
    {
        // Passes the pet, this cell's select marker and the stored petNum, so listeners can toggle
        // the marker themselves.
        EventManager.OnClickPetHead.BroadcastMessage(m_Param.petInfo, m_Ctrl.select, m_Param.petNum);
    }
}
