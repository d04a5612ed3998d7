/// <summary>
/// Fills one row of a pet-deletion list. Updata writes the pet name looked up by id, four stat
/// values joined by bars, and the formatted Unix date into three text slots of the control. OnInit
/// must run first because it sets m_Ctrl.
/// </summary>
public class UIModifierRightAtcZhuoChongZuoChongItemScreen : SubScreenBase
{
    private UIModifierRightAtcZhuoChongZuoChongItemCtrl m_Ctrl;
    public UIModifierRightAtcZhuoChongZuoChongItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIModifierRightAtcZhuoChongZuoChongItemCtrl;
    }

    public void Updata(long petId, SprotoType.WaiGua_CatchPetSettingDelInfo.response.CatchPetDelInfo petDelInfo)
    {
        m_Ctrl.txts[0].text = SingletonTemplate<DataManager>.Instance.GetPetNameById(petId);
        // Example: hp 100, gj 20, fy 15 and mj 30 give the text "100|20|15|30". txts needs at
        // least three entries.
        m_Ctrl.txts[1].text = string.Concat(new object[] {
            petDelInfo.hp,
            "|",
            petDelInfo.gj,
            "|",
            petDelInfo.fy,
            "|",
            petDelInfo.mj
        });
        m_Ctrl.txts[2].text = TimeUtil.ConvertUnixTimeToString(petDelInfo.date, false, false, false);
    }
}
