/*
 * Shows one pet in the summon picker with its portrait and element icons; on click it stores the
 * pet index locally, sends a CALL battle command for that pet and closes the picker.
 */
using Data;
using SprotoType;

public class BattleSelectRideItemScreen : SubScreenBase
{
    private BattleSelectRideItemCtrl m_Ctrl;
    private ScrollCellParameter m_Param;
    private PetInfo petInfo;

    public BattleSelectRideItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as BattleSelectRideItemCtrl;
        m_Param = param as ScrollCellParameter;
        m_Ctrl.btn.onClick.AddListener(OnClickCall);
    }

    public void UpdateItem(PetInfo _petInfo)
    {
        petInfo = _petInfo;
        Common.GetPetStaticImage(petInfo.imageId, null, m_Ctrl.imgIcon);
        // Slots 0 to 3 stand for earth, wind, fire and water, and each shows only when its value
        // is above zero, so a pet with earth 0 and fire 5 shows just slot 2.
        m_Ctrl.imgAttrs[0].SetActiveEx(petInfo.earth > 0);
        if (petInfo.earth > 0)
        {
            m_Ctrl.imgAttrs[0].sprite = m_Ctrl.attrList[0];
        }
        m_Ctrl.imgAttrs[1].SetActiveEx(petInfo.wind > 0);
        if (petInfo.wind > 0)
        {
            m_Ctrl.imgAttrs[1].sprite = m_Ctrl.attrList[1];
        }

        m_Ctrl.imgAttrs[2].SetActiveEx(petInfo.fire > 0);
        if (petInfo.fire > 0)
        {
            m_Ctrl.imgAttrs[2].sprite = m_Ctrl.attrList[2];
        }

        m_Ctrl.imgAttrs[3].SetActiveEx(petInfo.water > 0);
        if (petInfo.water > 0)
        {
            m_Ctrl.imgAttrs[3].sprite = m_Ctrl.attrList[3];
        }
    }

    private void OnClickCall()
    {
        string petIndex = petInfo.petIndex.ToString();
        // The same index string is saved as the last role command argument and then sent with the
        // command.
        LocalStore.SetStringValue(LocalName.LastRoleCmdArg, petIndex);
        SingletonTemplate<BattleHandler>.Instance.SendBattleCmdImpl(RoleType.ROLE, BattleCmd.CALL, -1, petIndex); //召唤式神
        SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleSelectRideScreen>();
    }
}
