/*
 * Fills one newspaper ranking row from a server roleFightInfo, using the row's list index as the
 * shown rank.
 */
using SprotoType;

public class UIMeleeNewspaperItemScreen : SubScreenBase
{
    private UIMeleeNewspaperItemCtrl m_Ctrl;

    public UIMeleeNewspaperItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UIMeleeNewspaperItemCtrl;
    }

    public void Updata(RandomPkRec_RandomPkPaper.response.roleFightInfo roleFightInfo, int index)
    {
        // Rank is 1-based, so index 0 shows "1"; the texts list needs at least five entries.
        m_Ctrl.texts[0].text = (index+1).ToString();
        m_Ctrl.texts[1].text = roleFightInfo.roleName;
        m_Ctrl.texts[2].text = roleFightInfo.roleGuildName;
        m_Ctrl.texts[3].text = roleFightInfo.roleWinNum.ToString();
        m_Ctrl.texts[4].text = roleFightInfo.damage.ToString();
    }
}
