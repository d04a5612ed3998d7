/*
 * Draws one pet into its row's shared pet view. OnInit must run first so the typed control is set
 * before Updata is called.
 */
using SprotoType;

public class UIPetSuicideItemScreen : SubScreenBase
{
    private UIPetSuicideItemCtrl m_Ctrl;
    public UIPetSuicideItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter) { }
    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIPetSuicideItemCtrl;
    }

 

    public void Updata(PetInfo petInfo)
    {
        if (petInfo!=null)
        {
            // A null petInfo leaves the row as it was; otherwise each call wraps the same pet view
            // in a new CommonPetScreen and redraws it from the pet's id, trans and level.
            CommonPetScreen commonPetScreen = new CommonPetScreen(m_Ctrl.petCtrl, null);
            commonPetScreen.UpdatePet(petInfo.petId, (int)petInfo.trans, (int)petInfo.level, true);
        }
    }
}
