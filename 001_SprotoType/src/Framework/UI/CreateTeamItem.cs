/*
 * Draws one slot of a team list, either as a filled member card with a status line, name, level,
 * pet head and a character model rendered into a RawImage, or as an empty placeholder.
 * CreateTeamItemCtrl holds the prefab references, and CreateTeamItemScreen binds the click in
 * OnInit and redraws through UpdateItem on every refresh. The last model request is kept in
 * uIRoleResult, so the next refresh, an empty refresh or OnDestroy can hide it by its m_Module
 * key. Clicking a filled slot whose role is not a partner opens the team menu at menuPos.
 */
namespace Framework.UI
{
	using Data;

	public class CreateTeamItemCtrl : UISubCtrlBase
    {
		public TMPro.TextMeshProUGUI txtMembers;
		public CommonPetCtrl imgRide;
		public UnityEngine.UI.Image imgAdd;
		public UnityEngine.UI.Image imgBg;
		public TMPro.TextMeshProUGUI txtName;
		public TMPro.TextMeshProUGUI txtLv;
		public TMPro.TextMeshProUGUI txtCont;
		public UnityEngine.Transform rolePos;
		public UnityEngine.UI.RawImage raw;
		public UnityEngine.UI.Button btn;
		/// <summary>
		/// World position passed to the team menu when this slot is clicked.
		/// </summary>
		public UnityEngine.Transform menuPos;
    }

	public class CreateTeamItemScreen : SubScreenBase
	{
		private CreateTeamItemCtrl m_Ctrl;
		/// <summary>
		/// Handle of the model currently shown in raw. It is null while the slot is empty or before
		/// the first filled refresh.
		/// </summary>
		private UIRoleResult uIRoleResult;
		private SprotoType.TeamInfo teamInfo;
		private UnityEngine.Sprite rideSprite;
		private System.Collections.Generic.List<SprotoType.TeamInfo> teamInfos;

		public CreateTeamItemScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
		{

		}

		protected override void OnInit()
		{
			base.OnInit();
			m_Ctrl = ctrl as CreateTeamItemCtrl;
			m_Ctrl.btn.onClick.AddListener(OnClickBtn);
		}

		void OnClickBtn()
        {
			// Empty slots, entries without roleAttr and partner entries ignore the click.
			if(teamInfo != null && teamInfo.roleAttr != null && EnumTools.ValueConvertEnumType<RoleType>((int)teamInfo.roleAttr.roleType) != RoleType.PARTNER)
            {
				SingletonMono<GameUIManager>.Instance.OpenUI<UITeamMenuScreen>(new UITeamMenuScreenParam(teamInfo.roleAttr, m_Ctrl.menuPos.position));
			}
        }

		public void UpdateItem(SprotoType.TeamInfo _teamInfo, SprotoType.TeamInfo _partnerInfo,System.Collections.Generic.List<SprotoType.TeamInfo> _teamInfos)
		{
			teamInfos = _teamInfos;
			teamInfo = _teamInfo;
			GameObjectEx.SetActiveEx(m_Ctrl.imgAdd, false);
			// imgBg is shown only for an empty slot, while name and level are shown only for a
			// filled one.
			GameObjectEx.SetActiveEx(m_Ctrl.imgBg, teamInfo == null);
			GameObjectEx.SetActiveEx(m_Ctrl.txtCont, false);
			GameObjectEx.SetActiveEx(m_Ctrl.txtName, teamInfo != null);
			GameObjectEx.SetActiveEx(m_Ctrl.txtLv, teamInfo != null);
			// A pet-head sub screen is created on imgRide on every refresh, and each branch below
			// sets its image, using 0 where no pet head applies.
			CommonPetScreen _summonScreen = m_Ctrl.parentScreen.CreateSubScreen<CommonPetScreen>(m_Ctrl.imgRide);

			if (teamInfo != null)
			{
				// The model from the previous refresh is released before this slot asks for a new
				// one.
				if (uIRoleResult != null)
					UIRoleAgenter.Instance.HideUIRole(uIRoleResult.m_Module);
				if (teamInfo.roleAttr.teamStatus == (int)TeamStatus.LEADER)
				{
					m_Ctrl.txtMembers.text = LanguageUtil.GetLanguageMsgByID(70297);
				}
				else
				{
					m_Ctrl.txtMembers.text = LanguageUtil.GetLanguageMsgByID(70298);
				}
				// Partner entries take their level from _partnerInfo and their name and model from
				// the partner config found by partnerId. The model key is the control name plus
				// partnerId.
				if (teamInfo.partnerInfo != null)
				{
					m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(_partnerInfo.roleAttr);
					PartnerDefine _cfg = Common.m_Configs.GetPartnerByID((int)teamInfo.partnerInfo.partnerId);
					m_Ctrl.txtName.text = LanguageUtil.GetLanguageMsgByID(_cfg.name);
					// Hiding under the same key first clears any model already registered there
					// before it is shown again.
					UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name + teamInfo.partnerInfo.partnerId);
					uIRoleResult = UIRoleAgenter.Instance.ShowUIRoleToRawImage(m_Ctrl.name + teamInfo.partnerInfo.partnerId, m_Ctrl.raw, _cfg.imageId, 0, 1, 3, 0, 0, 0, true, 2.5f);
					GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
					_summonScreen.PetHeadImage(0);
				}
				else
				{
					SprotoType.RoleAttr _roleAttr;
					// NPC names come from the NPC config looked up by rid, while players use the
					// name carried in the team info.
					if (EnumTools.ValueConvertEnumType<RoleType>((int)teamInfo.roleAttr.roleType) == RoleType.NPC)
					{
						NpcDefine _npcCfg = Common.m_Configs.GetNpcByID(teamInfo.roleAttr.rid);
						m_Ctrl.txtName.text = DataManager.Instance.GetNpcNameById(_npcCfg.ID);
						m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(teamInfo.roleAttr);
					}
					else
					{
						m_Ctrl.txtName.text = teamInfo.roleAttr.name;
						m_Ctrl.txtLv.text = StringUtil.GetRoleLevel(teamInfo.roleAttr);
					}
					// Model attributes are chosen in order of preference: the live role in
					// m_OtherRoleScriptMaps, then the local player's own Role when rid equals the
					// login rid, and otherwise the copy in the team info.
					_roleAttr = null;
					if (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(teamInfo.roleAttr.rid))
					{
						_roleAttr = Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[teamInfo.roleAttr.rid].m_Role.roleAttr;
					}
					if (_roleAttr == null)
					{
						if (teamInfo.roleAttr.rid == Role.curLoginRid)
						{
							_roleAttr = Singleton<Role>.Instance.roleAttr;
						}
						else
						{
							_roleAttr = teamInfo.roleAttr;
						}
					}
					_summonScreen.PetHeadImage((int)teamInfo.roleAttr.battlePetImage);
					UIRoleAgenter.Instance.HideUIRole(m_Ctrl.name + teamInfo.roleAttr.rid);
					uIRoleResult = UIRoleAgenter.Instance.ShowUIRoleToRawImage(m_Ctrl.name + teamInfo.roleAttr.rid, m_Ctrl.raw, _roleAttr, 2.5f);
					GameObjectEx.SetActiveEx(m_Ctrl.raw, true);
				}
			}
			else
			{
				// An empty slot gets placeholder texts and pet head 0, hides raw and releases its
				// model. uIRoleResult is cleared so that OnDestroy skips the hide.
				m_Ctrl.txtMembers.text = LanguageUtil.GetLanguageMsgByID(33221);
				m_Ctrl.txtCont.text = LanguageUtil.GetLanguageMsgByID(20000000263);
				_summonScreen.PetHeadImage(0);
				GameObjectEx.SetActiveEx(m_Ctrl.raw, false);
				if(uIRoleResult != null)
					UIRoleAgenter.Instance.HideUIRole(uIRoleResult.m_Module);
				uIRoleResult = null;
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Releases the model still shown when the slot is destroyed.
			if (uIRoleResult != null)
				UIRoleAgenter.Instance.HideUIRole(uIRoleResult.m_Module);
		}
	}
}
