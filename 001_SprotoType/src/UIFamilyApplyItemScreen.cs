
/// <summary>
/// Drives one row of the application list. OnInit clears and rewires refuse and consent so that
/// each sends an apply-in-guild request for the stored rid, with code 0 or 1. Updata, called for
/// each cell, fills a CreateFamilyItemScreen with the 1-based rank, name, trans and level and
/// records rid; for example, index 0 shows "1". A null info leaves the previous rid in place.
/// </summary>
public class UIFamilyApplyItemScreen : SubScreenBase
{
	private UIFamilyApplyItemCtrl m_Ctrl;

	private long rid;

	public UIFamilyApplyItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter)
		: base(_ctrl, parameter)
	{
	}

	protected override void OnInit()
	{
		base.OnInit();
		m_Ctrl = ctrl as UIFamilyApplyItemCtrl;
		m_Ctrl.refuse.onClick.RemoveAllListeners();
		m_Ctrl.refuse.onClick.AddListener(delegate
		{
			ClientSendProtocolMsg.SendNewGuildApplyInGuild(rid, 0L);
		});
		m_Ctrl.consent.onClick.RemoveAllListeners();
		m_Ctrl.consent.onClick.AddListener(delegate
		{
			ClientSendProtocolMsg.SendNewGuildApplyInGuild(rid, 1L);
		});
	}

	public void Updata(SprotoType.NewGuildApplyListInfo info, int index)
	{
		if (info != null)
		{
			CreateFamilyItemScreen createFamilyItemScreen = new CreateFamilyItemScreen(m_Ctrl.itemCtrl, null);
			createFamilyItemScreen.Init();
			createFamilyItemScreen.UpdateItem(0, (index + 1).ToString(), info.name, info.trans.ToString(), info.level.ToString(), "", "");
			rid = info.rid;
		}
	}
}
