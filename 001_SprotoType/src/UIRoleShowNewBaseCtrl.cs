/// <summary>
/// Base tab of the role window in its newer form: HP, MP and affinities, the stats, and the
/// point spending.
/// </summary>
public class UIRoleShowNewBaseCtrl : UISubCtrlBase
{
    public UIRoleNewBaseInfoCtrl infoCtrl;
    public UIRoleNewBaseShuXingCtrl shuXingCtrl;
    public UIRoleNewBaseQLDCtrl qldCtrl;
}
