/*
 * Wraps one list cell of UIFamilyPKScreen and writes one newManorFightInfo into its four text
 * fields.
 */
using SprotoType;

public class UIFamilyPKItemScreen : SubScreenBase
{

	private UIFamilyPKItemCtrl m_Ctrl;

	public UIFamilyPKItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		this.m_Ctrl = (this.ctrl as UIFamilyPKItemCtrl);
	}

	public void Updata(newManorFightInfo info)
	{
		this.m_Ctrl.txtJiaZu.text = info.guildName;
		this.m_Ctrl.txtZuZhang.text = info.name;
		// Counts are shown as plain integer text; for example, roleNum 12 becomes "12".
		this.m_Ctrl.txtRengShu.text = info.roleNum.ToString();
		this.m_Ctrl.txtShengWang.text = info.fame.ToString();

	}
}
