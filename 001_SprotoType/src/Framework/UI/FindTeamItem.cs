/*
 * Shows one far-join result. UpdateItem keeps the result and its map id and shows the name, the
 * formatted count and a pet image at native size. Clicking sends a far-join request for that map
 * carrying the entry's rid.
 */
namespace Framework.UI
{

	public class FindTeamItemCtrl : UISubCtrlBase
	{
		public TMPro.TextMeshProUGUI txtName;
		public TMPro.TextMeshProUGUI txtPos;
		public UnityEngine.UI.Image imgIcon;
		public UnityEngine.UI.Button btn;
	}
	public class FindTeamItemScreen : SubScreenBase
    {
		private FindTeamItemCtrl m_Ctrl;
		private SprotoType.Team_TeamFarJoin.response.TeamFarJoin teamFarJoin;
		private long mapId;
		public FindTeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
		{

		}


		protected override void OnInit()
		{
			base.OnInit();
			m_Ctrl = ctrl as FindTeamItemCtrl;
			// Clearing the listeners first keeps a single OnClick handler.
			m_Ctrl.btn.onClick.RemoveAllListeners();
			m_Ctrl.btn.onClick.AddListener(OnClick);
		}

		public void UpdateItem(SprotoType.Team_TeamFarJoin.response.TeamFarJoin _teamFarJoin, long map)
        {
			mapId = map;
			teamFarJoin = _teamFarJoin;
			m_Ctrl.txtName.text = teamFarJoin.name;
			// num is formatted into the localized template fetched by id.
			m_Ctrl.txtPos.text = string.Format(Common.GetLanguageMsgByIDEx(31560),teamFarJoin.num);
			Common.GetPetStaticImage(teamFarJoin.imageId, null, m_Ctrl.imgIcon);
			m_Ctrl.imgIcon.SetNativeSize();
        }

		void OnClick()
        {
			// UpdateItem must run before a click, because teamFarJoin is only set there.
			ClientSendProtocolMsg.SendTeamFarJoin(mapId,teamFarJoin.rid);
        }
    }
}
