using SprotoType;

/// <summary>
/// One pet row of the pet pickers (UISelectPetMsgBoxScreen, UIBattleSelectRideScreen): a bag pet
/// (petInfo) or a depot pet (petDepot). Clicking a row selects it and clears the other rows, so at
/// most one is selected; the picker reads isSelect.
/// </summary>
public class UISelectPetMsgBoxItemScreen : SubScreenBase
{
    private UISelectPetMsgBoxItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private CommonPetScreen petScreen;

    public bool isSelect { get; private set; }
    public PetInfo petInfo { get; private set; }
    public PetDepotInfo petDepot { get; private set; }

    public UISelectPetMsgBoxItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as UISelectPetMsgBoxItemCtrl;
        m_Param = param as ScrollCellParameter;
        petScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
        m_Ctrl.togClick.onClick.AddListener(OnClick);
        SetSelect(false);
    }

    /// <summary>
    /// isBattle shows the pet's battle HP instead of its HP.
    /// </summary>
    public void UpdateItem(PetInfo _petInfo, bool isBattle = false)
    {
        if (petInfo != _petInfo)
        {
            SetSelect(false);
        }
        petInfo = _petInfo;
        petDepot = null;
        Show(_petInfo, isBattle);
    }

    public void UpdateItem(PetDepotInfo _petDepot)
    {
        if (petDepot != _petDepot)
        {
            SetSelect(false);
        }
        petDepot = _petDepot;
        petInfo = null;
        Show(_petDepot.petInfo, false);
    }

    private void Show(PetInfo pet, bool isBattle)
    {
        petScreen.UpdatePet(pet);
        m_Ctrl.txtName.text = string.IsNullOrEmpty(pet.name) ? DataManager.Instance.GetPetNameById(pet.petId) : pet.name;
        m_Ctrl.txtHp.text = isBattle ? string.Format("{0}/{1}", pet.battleHp, pet.battleHpMax) : string.Format("{0}/{1}", pet.hp, pet.hpMax);
        // Element icons in the order earth, wind, fire, water, each shown when that element is
        // above zero.
        long[] elements = { pet.earth, pet.wind, pet.fire, pet.water };
        for (int i = 0; i < m_Ctrl.imgAttrs.Length && i < elements.Length; i++)
        {
            m_Ctrl.imgAttrs[i].SetActiveEx(elements[i] > 0);
        }
    }

    private void OnClick()
    {
        if (m_Param != null)
        {
            foreach (var item in m_Param.reuseLayout.subScreenList)
            {
                (item as UISelectPetMsgBoxItemScreen)?.SetSelect(false);
            }
        }
        SetSelect(true);
    }

    private void SetSelect(bool select)
    {
        isSelect = select;
        m_Ctrl.imgSelect.SetActiveEx(select);
    }
}
