/*
 * Shows one map entry in a find-team address list. UpdateItem stores a map id and shows its name
 * from the transfer config. Clicking sends a far-join request for that map and broadcasts
 * OnSelectAddress with the same id.
 */
namespace Framework.UI
{
	using Data;

	public class FindTeamAddressItemCtrl : UISubCtrlBase
	{
		public TMPro.TextMeshProUGUI txtPos;
		public UnityEngine.UI.Button btn;
	}

    public class FindTeamAddressItemScreen : SubScreenBase
	{
		private FindTeamAddressItemCtrl m_Ctrl;
		private int mapId;

		public FindTeamAddressItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
		{

		}


		protected override void OnInit()
		{
			base.OnInit();
			m_Ctrl = ctrl as FindTeamAddressItemCtrl;
			// Clearing the listeners first leaves exactly one OnClick handler even if OnInit runs
			// again.
			m_Ctrl.btn.onClick.RemoveAllListeners();
			m_Ctrl.btn.onClick.AddListener(OnClick);
		}


		public void UpdateItem(int _mapId)
        {
			mapId = _mapId;
			Data.TransferDefine _transfer = Common.m_Configs.GetTransferByID(mapId);
			m_Ctrl.txtPos.text = LanguageUtil.GetLanguageMsgByID(_transfer.nameId);
        }

		void OnClick()
        {
			ClientSendProtocolMsg.SendTeamFarJoin(mapId);
			EventManager.OnSelectAddress.BroadcastMessage(mapId);
        }
	}
}
