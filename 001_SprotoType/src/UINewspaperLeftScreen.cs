/*
 * Fills one row of the left ranking list from a role's fight record. The zero-based index becomes
 * a one-based rank, so index 0 shows "1". The last column shows damage when it is above zero and
 * useTime otherwise.
 */
using SprotoType;
using TMPro;

public class UINewspaperLeftScreen : SubScreenBase
{
    private UINewspaperLeftCtrl m_Ctrl;

    public UINewspaperLeftScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl = ctrl as UINewspaperLeftCtrl;
    }

    public void Updata(Other_GetManorFightNewspaper.response.roleFightInfo roleFightInfo, int index)
    {
        m_Ctrl.texts[0].text = (index + 1).ToString(); //排名
        m_Ctrl.texts[1].text = roleFightInfo.roleName; //名字
        m_Ctrl.texts[2].text = roleFightInfo.roleGuildName; //家族
        m_Ctrl.texts[3].text = (roleFightInfo.roleWinNum).ToString(); //击杀
        // Example: damage 0 with useTime 12 shows 12, while damage 350 shows 350 and ignores
        // useTime.
        if (roleFightInfo.damage > 0)
        {
            m_Ctrl.texts[4].text = (roleFightInfo.damage).ToString(); //伤害
        }
        else
        {
            m_Ctrl.texts[4].text = (roleFightInfo.useTime).ToString(); //回合
        }
    }

}
