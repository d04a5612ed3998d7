/*
 * Drives the player's command phase of a battle. It listens for battle events and tracks three
 * things: the controlled rid, whether the role or its pet acts next, and the pending command. It
 * marks the acting unit with a command tip and sends the chosen command through BattleSeqEvent
 * once a valid target is clicked. Init registers the listeners, starts a polling scheduler and
 * creates the BattleSeqEvent singleton; UnInit undoes all three, so the two must be paired. Clicks
 * pass from OnCheckRole to CheckRoleClick, ClickRoleBattle and CmdTargetRoleCallBack, which checks
 * skill bans, use limits and costs before sending. After a role command is sent,
 * OnSendBattleCmdComplate hands the turn to the pet or resends the pet's last stored command.
 */
using SprotoType;
using System;
using UnityEngine;

public class BattleHandler : SingletonTemplate<BattleHandler>
{
	#region 初始化定义
	private Scheduler scheduler;
	/// <summary>
	/// Polling scheduler created and started in Init, with OnCheckRole as its callback; UnInit
	/// stops it.
	/// </summary>
	private Scheduler checkScheduler;
	/// <summary>
	/// Command sent on the next target click; set by the command menu, skill selection, turn start
	/// and the pet hand-over.
	/// </summary>
	private BattleCmd m_CurBattleCmdType;
	/// <summary>
	/// Whether the pending command belongs to the role or the pet; it picks which stored arguments
	/// CmdTargetRoleCallBack reads and which unit it validates.
	/// </summary>
	private RoleType m_CurBattleRoleType;
	/// <summary>
	/// Rid of the character now taking commands, taken from the command-begin message; it stays 0
	/// until then, and GetNowControlRid treats 0 as the logged-in character.
	/// </summary>
	public long m_NowConTrolRid;
	public override void Init()
	{
		base.Init();
		m_NowConTrolRid = 0;
		EventManager.OnEnterBattleSceneComplate.AddEventListener(OnEnterBattleSceneComplate);
		EventManager.OnSelectBattleCmd.AddEventListener(OnSelectBattleCmd);
		EventManager.OnSendBattleCmdComplate.AddEventListener(OnSendBattleCmdComplate);
		EventManager.OnSelectSkillComplate.AddEventListener(OnSelectSkillComplate);
		EventManager.BattleCmdBeginResponse.AddEventListener(BattleCmdBeginResponse);
		// The scheduler is started here and stopped in UnInit, so click and hover checks run only
		// while the handler is initialised.
		checkScheduler = Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, 
			-1, 0.0f, OnCheckRole).StartScheduler();
		// IsPlayOver, BattleSeqResponse, the three-argument ShowBattleCmdTip and SendBattleCmdImpl
		// all forward to this instance, so it must exist before any of them is called.
		SingletonTemplate<BattleSeqEvent>.CreateInstance();
	}

	public override void UnInit()
	{
		base.UnInit();
		EventManager.OnEnterBattleSceneComplate.RemoveListener(OnEnterBattleSceneComplate);
		EventManager.OnSelectBattleCmd.RemoveListener(OnSelectBattleCmd);
		EventManager.OnSendBattleCmdComplate.RemoveListener(OnSendBattleCmdComplate);
		EventManager.OnSelectSkillComplate.RemoveListener(OnSelectSkillComplate);
		EventManager.BattleCmdBeginResponse.RemoveListener(BattleCmdBeginResponse);
		checkScheduler.StopScheduler();
		SingletonTemplate<BattleSeqEvent>.DestroyInstance();
	}
	#endregion
	/// <summary>
	/// Reads and writes BattleSeqEvent's flag directly, so it works only between Init and UnInit.
	/// </summary>
	public bool IsPlayOver
	{
		get => SingletonTemplate<BattleSeqEvent>.Instance.IsPlayOver;
		set => SingletonTemplate<BattleSeqEvent>.Instance.IsPlayOver = value;
	}
	/// <summary>
	/// 隐藏选择目标INDEX灯
	/// </summary>
	public void HideAllTargetEffect()
	{
		foreach (var battleRoleGo in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Values)
			battleRoleGo.GetComponent<RoleBattleEvent>().HideTargetEffect();
	}

	/// <summary>
	/// Starts a command turn: it records the controlled rid, switches the scene to command input,
	/// and puts the tip on the role if the role may act, otherwise on the pet. If neither may act,
	/// only the rid and the mode change, and the previous role type and command remain.
	/// </summary>
	private void BattleCmdBeginResponse(MessageRouteArg arg)
	{
		//被控制的角色
		m_NowConTrolRid = arg.rid;

		//战斗输入模式
		SingletonTemplate<BattleScene>.Instance.mode = BattleMode.CMD;

		//是否可以接受角色指令
		var canCmdRole = arg.canSendRole;
		//是否可以接受宠物指令
		var canCmdPet = arg.canSendPet;

		//显示战斗指令提示
		if (canCmdRole) {
			ShowBattleCmdTip(RoleType.ROLE, arg.rid);
			m_CurBattleRoleType = RoleType.ROLE;
			// Each new turn defaults to a normal attack, so clicking a target without choosing
			// from the menu sends ATTACK.
			m_CurBattleCmdType = BattleCmd.ATTACK;
		} else if (canCmdPet) {
			ShowBattleCmdTip(RoleType.PET, arg.rid);
			m_CurBattleRoleType = RoleType.PET;
			m_CurBattleCmdType = BattleCmd.ATTACK;
		}
	}

	/// <summary>
	/// Clears the tip on every unit, then lights only the unit whose battle number matches the rid
	/// and unit kind. If that battle number is not in the scene, no tip stays shown. The ROLE and
	/// PET branches do the same lookup, and any other RoleType leaves all tips off.
	/// </summary>
	public void ShowBattleCmdTip(RoleType RoleType,long _rid = 0)
	{
		foreach (var key in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo) {
			key.Value.GetComponent<RoleBattleEvent>().SetBattleCmdTip(false);
		}
		var battleNo = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType);

		if (RoleType == RoleType.ROLE) {
			if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(battleNo)) {
				SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNo]
					.GetComponent<RoleBattleEvent>().SetBattleCmdTip(true);
			}
		} else if (RoleType == RoleType.PET) {
			if (SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.ContainsKey(battleNo)) {
				SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNo]
					.GetComponent<RoleBattleEvent>().SetBattleCmdTip(true);
			}
		}


	}

	/// <summary>
	/// Forwards with a null argument.
	/// </summary>
	public void BattleSeqResponse()
	{
		SingletonTemplate<BattleSeqEvent>.Instance.BattleSeqResponse(null);
	}

	#region 操作函数
	/// <summary>
	/// While no turn has set a positive controlled rid, the logged-in rid is returned instead; for
	/// example, 0 gives Role.curLoginRid.
	/// </summary>
	public long GetNowControlRid()
	{
		var _rid = m_NowConTrolRid;
		if (_rid <= 0) _rid = Role.curLoginRid;
		return _rid;
	}
	#endregion
	/// <summary>
	/// Runs after a command is sent: it notifies the UI, clears target marks and closes the select
	/// prompt. When the role has just sent anything but ESCAPE and the pet check passes, the pet's
	/// turn follows.
	/// </summary>
	private void OnSendBattleCmdComplate(BattleCmd battleCmd, RoleType roleType)
	{
		EventManager.OnSendBattleCmdComplateForUI.BroadcastMessage(m_NowConTrolRid, roleType);
		SingletonTemplate<BattleSeqEvent>.Instance.HideAllTargetEffect();
		SingletonMono<GameUIManager>.Instance.CloseUI<UIBattleCmdSelectPromptScreen>();
		bool isPetNeedOperate = Singleton<BattleLogic>.Instance.CheckPetLive(false, m_NowConTrolRid);
		if (battleCmd != BattleCmd.ESCAPE && roleType == RoleType.ROLE && isPetNeedOperate) {
			long _petBno = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_NowConTrolRid,RoleType.PET);
			SingletonMono<GameUIManager>.Instance.GetUI<UIBattleHomeScreen>().HideCmdScreen();
			// If the pet may take commands and the character is not on auto (isAuto 0), the tip
			// moves to the pet and its skill picker opens. Otherwise the pet's last stored command
			// is resent unchanged.
			if (Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(_petBno) && MultiDataMgr<Role>.GetEx(m_NowConTrolRid).roleAttr.isAuto == 0) {
				m_CurBattleRoleType = RoleType.PET;
				m_CurBattleCmdType = BattleCmd.ATTACK;
				ShowBattleCmdTip(RoleType.PET, m_NowConTrolRid);
				var _skills = SingletonTemplate<BattleScene>.Instance.m_roleInfos[_petBno].roleAttr.skills;
				SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleSelectSkillScreen>(new UIBattleSelectSkillScreenParam(RoleType.PET, _skills, null, true,m_NowConTrolRid), true);
			} else {
				LastBattleCmd(RoleType.PET, m_NowConTrolRid);	
			}
		}
	}

	/// <summary>
	/// 根据选择的技能设置指令类型
	/// </summary>
	private void OnSelectSkillComplate(long skillId, RoleType roleType)
	{

		// Skill id 8000 gives ATTACK, 9000 gives DEFENSE, and any other id gives MAGIC; only MAGIC
		// later triggers the skill checks in CmdTargetRoleCallBack.
		m_CurBattleRoleType = roleType;
		if (skillId == 8000) {
			m_CurBattleCmdType = BattleCmd.ATTACK;
			return;
		}
		if (skillId==9000) {
			m_CurBattleCmdType = BattleCmd.DEFENSE;
			return;
		}
		{
			m_CurBattleCmdType = BattleCmd.MAGIC;
			return;
		}
	}

	private void OnSelectBattleCmd(EBattleCmdType cmdType)
	{
		// Maps the menu button to the protocol command; None becomes STANDBY, and a value outside
		// these cases leaves the previous command in place.
		switch (cmdType) {
			case EBattleCmdType.None:
				m_CurBattleCmdType = BattleCmd.STANDBY;
				break;
			case EBattleCmdType.Attack:
				m_CurBattleCmdType = BattleCmd.ATTACK;
				break;
			case EBattleCmdType.Skill:
				m_CurBattleCmdType = BattleCmd.MAGIC;
				break;
			case EBattleCmdType.Capture:
				m_CurBattleCmdType = BattleCmd.CAPTURE;
				break;
			case EBattleCmdType.Bag:
				m_CurBattleCmdType = BattleCmd.ITEM;
				break;
			case EBattleCmdType.Defense:
				m_CurBattleCmdType = BattleCmd.DEFENSE;
				break;
			case EBattleCmdType.ChangeRide:
				m_CurBattleCmdType = BattleCmd.CALL;
				break;
			case EBattleCmdType.Escape:
				m_CurBattleCmdType = BattleCmd.ESCAPE;
				break;
		}
	}

	/// <summary>
	/// 战场UI显示出来
	/// </summary>
	private void OnEnterBattleSceneComplate(long _rid)
	{
		//初始化选人光效
		foreach (var obj in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Values) {
			// Target marks on all units are hidden first, so a new scene or turn starts with none
			// showing.
			obj.GetComponent<RoleBattleEvent>().HideTargetEffect();		}
		// The tip is placed only in the Battle state, outside watch mode and in command input. The
		// role gets it if it can act; otherwise the role type becomes PET, even when the pet
		// cannot act either and no tip is shown.
		if (SingletonTemplate<StateMachine>.Instance.CurrentState.GetStateId == (int)SceneState.Battle) {
			//观战模式不需要选择战斗指令
			if (!SingletonTemplate<BattleScene>.Instance.isWatchBattle &&
			    SingletonTemplate<BattleScene>.Instance.mode == BattleMode.CMD) {
				var _roleBno = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.ROLE);
				var _petBno = Singleton<BattleLogic>.Instance.GetBattleNoByRid(_rid, RoleType.PET);
				var canSendRoleCmd = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(_roleBno);
				var canSendPetCmd = Singleton<BattleLogic>.Instance.GetRoleCanSendCmd(_petBno);
				if (!canSendRoleCmd) {
					m_CurBattleRoleType = RoleType.PET;
					if (canSendPetCmd) {
						ShowBattleCmdTip(RoleType.PET, _rid);
					}
				} else {
					m_CurBattleRoleType = RoleType.ROLE;
					ShowBattleCmdTip(RoleType.ROLE, _rid);
				}
			}
		}

		// A rid of 0 marks the whole scene as loaded; only then is initFinishFlag set and the
		// camera size reset.
		if(_rid==0) {
			//战斗场景初始化完成
			SingletonTemplate<BattleScene>.Instance.initFinishFlag = true;

			SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize(0, -1, false);
		}
	}

	/// <summary>
	/// Its parameters share names with this class's fields but shadow them, so this overload
	/// neither reads nor changes the handler's own state.
	/// </summary>
	public void ShowBattleCmdTip(BattleCmd m_CurBattleCmdType, RoleType CurBattleRoleType, long _rid = 0)
	{
		SingletonTemplate<BattleSeqEvent>.Instance.ShowBattleCmdTip(m_CurBattleCmdType, CurBattleRoleType, _rid);
	}

	/// <summary>
	/// 发送选择的操作指令
	/// </summary>
	public void SendBattleCmdImpl
		(RoleType _roleType,
		BattleCmd _battleCmd, 
		int _cmdTarget = 0, 
		string _cmdArg = "", 
		bool noShowNex = false,
		string _cmdArgEx = "" ,
		bool noRecord = false,
		string changeCmd = "",
		long _rid = 0)
	{
		// All sending goes through BattleSeqEvent; this handler keeps no copy of what was sent.
		SingletonTemplate<BattleSeqEvent>.Instance.SendBattleCmdImpl(_roleType, _battleCmd, _cmdTarget, _cmdArg, noShowNex, _cmdArgEx, noRecord, changeCmd, _rid);
	}

	/// <summary>
	/// Resends the command stored locally for the role or pet of _rid. Target, argument, extra
	/// argument and command id are read as strings, and the target and command are converted to
	/// numbers. Both are then sent with noShowNex and noRecord false. A null string converts to 0,
	/// and text that is not a number makes Convert throw.
	/// </summary>
	public void LastBattleCmd(RoleType _roleType,long _rid = 0)
	{
		var _cmdTarget = 0;
		string _cmdArg;
		string _cmdArgEx;
		BattleCmd _battleCmd;
		if (_roleType == RoleType.PET) {
			_cmdTarget = Convert.ToInt32(LocalStore.GetStringValue(LocalName.LastPetCmdTarget,_rid)); 
			_cmdArg = LocalStore.GetStringValue(LocalName.LastPetCmdArg,_rid);
			_cmdArgEx = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx,_rid);
			_battleCmd = (BattleCmd)Convert.ToInt64(LocalStore.GetStringValue(LocalName.LastPetCmd,_rid));
			SendBattleCmdImpl(RoleType.PET, _battleCmd, _cmdTarget, _cmdArg, false, _cmdArgEx, false, "" ,_rid);
		}
		else {
			_cmdTarget = Convert.ToInt32(LocalStore.GetStringValue(LocalName.LastRoleCmdTarget,_rid)); 
			_cmdArg = LocalStore.GetStringValue(LocalName.LastRoleCmdArg,_rid);
			_cmdArgEx = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx,_rid);
			_battleCmd = (BattleCmd)Convert.ToInt64(LocalStore.GetStringValue(LocalName.LastRoleCmd,_rid));
			SendBattleCmdImpl(RoleType.ROLE, _battleCmd, _cmdTarget, _cmdArg, false, _cmdArgEx, false, "" ,_rid);
		}
	}
	/// <summary>
	/// Handles a click on a unit. If it is accepted as a command target, the command is sent and
	/// nothing more happens. Otherwise the unit's info screen may open.
	/// </summary>
	public void ClickRoleBattle(RoleBattleEvent _RoleBattleEvent)
	{
		var battleNo = _RoleBattleEvent.GetComponent<RoleBattleEvent>().GetBattleNo();
		if (CmdTargetRoleCallBack(battleNo))
			return;
		if (SingletonTemplate<BattleScene>.Instance.m_roleInfos.ContainsKey(battleNo)) {
			// While the controlled character's status is AWAY or 98, the info screen opens only
			// when WatchShowEnemyRoleInfo is set.
			if (MultiDataMgr<Role>.GetEx(m_NowConTrolRid).roleAttr.status == (long)RoleStatus.AWAY ||
				MultiDataMgr<Role>.GetEx(m_NowConTrolRid).roleAttr.status == 98) {
				//观战模式只显示血条
				if (Common.m_Configs.GetConfig().WatchShowEnemyRoleInfo) {
					SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleRoleInfoScreen>(
						new UIBattleRoleInfoScreenParam(battleNo),true);
					Sound.PlayWindowsOpen();
				}
			} else {
				var pvpShowEnemyRoleInfo = Common.m_Configs.GetConfig().PVPShowEnemyRoleInfo;
				// Holds the controlled role's battle number, not a rid; it is compared by side
				// with the clicked unit.
				var myrid = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_NowConTrolRid, RoleType.ROLE);
				// Opens info when PVPShowEnemyRoleInfo is set, the unit is on the controlled
				// role's side, or the unit is a monster.
				if (pvpShowEnemyRoleInfo || 
					(Singleton<BattleLogic>.Instance.ThisSide(battleNo) ==
					Singleton<BattleLogic>.Instance.ThisSide(myrid)) ||
					(SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].roleAttr.roleType == (int)RoleType.MONSTER) 
					) {
					SingletonMono<GameUIManager>.Instance.OpenUI<UIBattleRoleInfoScreen>(
						new UIBattleRoleInfoScreenParam(battleNo),true);
					Sound.PlayWindowsOpen();
				}
			}
		}
	}

	/// <summary>
	///  目标玩家时回调
	/// </summary>
	/// <param name="battleNo"></param>
	public bool CmdTargetRoleCallBack(int battleNo)
	{
		// Returns false, meaning nothing was sent, when both the role and pet checks pass, or when
		// the command is STANDBY and the role check fails. A true return always means a command
		// was sent, and ClickRoleBattle then skips the info screen.
		if (Singleton<BattleLogic>.Instance.CheckRoleSendCmd(m_NowConTrolRid)&&
		    Singleton<BattleLogic>.Instance.CheckPetSendCmd(m_NowConTrolRid))
			return false;
		if (m_CurBattleCmdType == BattleCmd.STANDBY && !Singleton<BattleLogic>.Instance.CheckRoleSendCmd(m_NowConTrolRid)) {
			return false;
		}
		//IsTarget判定活人
		if (!SingletonTemplate<BattleScene>.Instance.m_battleRoleGo[battleNo].GetComponent<RoleBattleEvent>().IsTarget())
			return false;
		// The clicked battle number must be a key of m_battleRoleGo, since the target check above
		// indexes it directly. Arguments come from local storage for the role or pet per
		// m_CurBattleRoleType, and are sent as read for every command except MAGIC.
		var _cmdArg = string.Empty;
		var _cmdArgEx = string.Empty;
		if (m_CurBattleRoleType == RoleType.ROLE) {
			_cmdArg = LocalStore.GetStringValue(LocalName.LastRoleCmdArg,m_NowConTrolRid);
			_cmdArgEx = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx,m_NowConTrolRid);
		} else {
			_cmdArg = LocalStore.GetStringValue(LocalName.LastPetCmdArg,m_NowConTrolRid);
			_cmdArgEx = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx,m_NowConTrolRid);
		}
		var myrid = Singleton<BattleLogic>.Instance.GetBattleNoByRid(m_NowConTrolRid, RoleType.ROLE);
		var isJudgeSkillCost = false;
		// Only MAGIC commands go through the ban, use-limit, weapon and cost checks below, and
		// only when both stored argument strings are non-empty.
		if (m_CurBattleCmdType == BattleCmd.MAGIC) {
			isJudgeSkillCost = true;
		}
		if (isJudgeSkillCost) {
			//使用的技能对本次战斗是否有限制. 

			//超能力判定.
			//黑白屏判断
			if (m_CurBattleRoleType == RoleType.ROLE) {
				_cmdArg = LocalStore.GetStringValue(LocalName.LastRoleCmdArg,m_NowConTrolRid);
				_cmdArgEx = LocalStore.GetStringValue(LocalName.LastRoleCmdArgEx,m_NowConTrolRid);
				if (_cmdArg != string.Empty && _cmdArgEx != string.Empty) {
					var mainId = Convert.ToInt64(_cmdArg);
					var extId = Convert.ToInt64(_cmdArgEx);
					// The skill-battle entry key is main id times 1000 plus extra id; for example,
					// main 12 and extra 3 give 12003.
					var skillBattleDefine = Common.m_Configs.GetSkillBattleByID(mainId*1000 + extId);
					var skillDef = Common.m_Configs.GetSkillByID(mainId);
					// Role skills with skillClass 3 or above are never sent by clicking a target.
					if (skillDef.skillClass >= 3) {
						return false;
					}
					if (skillBattleDefine != null) {
						// banType 1 rejects the skill when battleType is 3; banType 2 rejects it
						// unless battleType is 3. Both show a tip.
						if (skillBattleDefine.banType == 1) {
							//黑白限制
							var _bw = SingletonTemplate<BattleScene>.Instance.battleType;
							if (_bw == 3) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31554),true);
								return false;
							}
						} else if (skillBattleDefine.banType == 2) {
							//黑白限制
							var _bw = SingletonTemplate<BattleScene>.Instance.battleType;
							if (_bw != 3) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31555),true);
								return false;
							}
						} else {
							// banType 3 rejects with no tip; any other value goes on to the
							// use-limit check.
							if (skillBattleDefine.banType == 3) {
								//中毒限制
								return false;
							}

							// The limit is the para2 of the first rule whose para1 equals the
							// current battle map. Failing that, it is the first rule with para1 at
							// most 0 and a positive para2. Uses already recorded for this skill in
							// the clicked unit's skillRoleUseTimesInfo are then subtracted; for
							// example, a limit of 3 with 3 uses leaves 0 and rejects. No positive
							// limit means no cap.
							if (skillBattleDefine.useLimitTimes != null) {
								var _limitCount = 0L;
								foreach (var extraRuleValue in skillBattleDefine.useLimitTimes) {
									if (extraRuleValue.para1 > 0) {
										if (SingletonTemplate<BattleScene>.Instance.m_battleMap == extraRuleValue.para1) {
											_limitCount = extraRuleValue.para2;
											break;
										}
									}
								}
								if(_limitCount <= 0) {
									foreach (var extraRuleValue in skillBattleDefine.useLimitTimes) {
										if (extraRuleValue.para1 <= 0 && extraRuleValue.para2>0) {
											_limitCount = extraRuleValue.para2;
											break;
										}
									}
								}
								if (_limitCount > 0) {
									var _useInfos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].skillRoleUseTimesInfo;
									if (_useInfos != null) {
										foreach (var _useInfo in _useInfos) {
											if (_useInfo.skillBattleId == skillBattleDefine.ID) {
												_limitCount -= _useInfo.times;
												break;
											}
										}
									}
									if (_limitCount <= 0) {
										return false;
									}
								}
							}
						}
					

						// skillTypeEx 1 is rejected while the role has a remote weapon, and 2
						// while it has none; both show the same tip.
						if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.isRemoteWeapon &&
						    skillDef.skillTypeEx == 1) {
							UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33108),true);
							return false;
						}
						if (!SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.isRemoteWeapon &&
						    skillDef.skillTypeEx == 2) {
							UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(33108),true);
							return false;
						}
					
						// Costs are checked against the controlled role. Rules 201 and 101 need mp
						// or hp at least costNum.max. Rules 202 and 102 compare mp or hp with
						// costNum.max divided by 1000, times mpMax or hpMax.
						if (skillBattleDefine.costRule == 201) {
							//扣魔
							if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.mp < 
							    skillBattleDefine.costNum.max) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31073),true);
								return false;
							}
						} else if (skillBattleDefine.costRule == 202) {
							//扣魔百分比
							var _limitHp = (skillBattleDefine.costNum.max)/1000 *
							                SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.mpMax;
							if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.mp < 
							    _limitHp) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31073),true);
								return false;
							}
						} else if (skillBattleDefine.costRule == 101) {
							//扣血
							if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.hp < 
							    skillBattleDefine.costNum.max) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32632),true);
								return false;
							}
						} else if (skillBattleDefine.costRule == 102) {
							//扣血百分比
							var _limitHp = (skillBattleDefine.costNum.max)/1000 *
							                SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.hpMax;
							if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid].roleAttr.hp < 
								_limitHp) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32632),true);
								return false;
							}
						}
					}
				}
			} else {
				// The pet branch runs the same ban and use-limit checks but no skillClass, weapon
				// or mp-cost checks.
				_cmdArg = LocalStore.GetStringValue(LocalName.LastPetCmdArg,m_NowConTrolRid);
				_cmdArgEx = LocalStore.GetStringValue(LocalName.LastPetCmdArgEx,m_NowConTrolRid);
				if (_cmdArg != string.Empty && _cmdArgEx != string.Empty) {
					var mainId = Convert.ToInt64(_cmdArg);
					var extId = Convert.ToInt64(_cmdArgEx);
					var skillBattleDefine = Common.m_Configs.GetSkillBattleByID(mainId*1000 + extId);
					if (skillBattleDefine != null) {
						if (skillBattleDefine.banType == 1) {
							//黑白限制
							var _bw = SingletonTemplate<BattleScene>.Instance.battleType;
							if (_bw == 3) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31554),true);
								return false;
							}
						} else if (skillBattleDefine.banType == 2) {
							//黑白限制
							var _bw = SingletonTemplate<BattleScene>.Instance.battleType;
							if (_bw != 3) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(31555),true);
								return false;
							}
						} else {
							if (skillBattleDefine.banType == 3) {
								//中毒限制
								return false;
							}

							if (skillBattleDefine.useLimitTimes != null) {
								var _limitCount = 0L;
								foreach (var extraRuleValue in skillBattleDefine.useLimitTimes) {
									if (extraRuleValue.para1 > 0) {
										if (SingletonTemplate<BattleScene>.Instance.m_battleMap == extraRuleValue.para1) {
											_limitCount = extraRuleValue.para2;
											break;
										}
									}
								}
								if(_limitCount <= 0) {
									foreach (var extraRuleValue in skillBattleDefine.useLimitTimes) {
										if (extraRuleValue.para1 <= 0 && extraRuleValue.para2>0) {
											_limitCount = extraRuleValue.para2;
											break;
										}
									}
								}
								if (_limitCount > 0) {
									var _useInfos = SingletonTemplate<BattleScene>.Instance.m_roleInfos[battleNo].skillRoleUseTimesInfo;
									if (_useInfos != null) {
										foreach (var _useInfo in _useInfos) {
											if (_useInfo.skillBattleId == skillBattleDefine.ID) {
												_limitCount -= _useInfo.times;
												break;
											}
										}
									}
									if (_limitCount <= 0) {
										return false;
									}
								}
							}
						}

						// The pet's stats are read from the entry at the role's battle number plus
						// 5; only hp costs 101 and 102 are checked.
						if (skillBattleDefine.costRule == 101) {
							//扣血
						if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid + 5].roleAttr.hp < 
							skillBattleDefine.costNum.max) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32632),true);
								return false;
							}
						} else if (skillBattleDefine.costRule == 102) {
							//扣血百分比
							var _limitHp = (skillBattleDefine.costNum.max)/1000 *
					               SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid + 5].roleAttr.hpMax;
						if (SingletonTemplate<BattleScene>.Instance.m_roleInfos[myrid + 5].roleAttr.hp < 
							_limitHp) {
								UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(32632),true);
								return false;
							}
						}
					}
				}
			}
		}
		// Sends the pending command aimed at the clicked battle number for the controlled rid,
		// then plays the send sound.
		SendBattleCmdImpl(m_CurBattleRoleType, m_CurBattleCmdType, battleNo, _cmdArg, false, _cmdArgEx,false,"", m_NowConTrolRid);
		//发送指令音效
		Sound.PlayWindowsClose();
		return true;
	}

	private void CheckRoleClick()
	{

			// Acts only in command, play, watch or replay mode. A zero vector from
			// Mouse.IsLeftButtonDown counts as no click. Otherwise the first unit within distance
			// 1 of the click in map coordinates goes to ClickRoleBattle, and the rest are skipped.
			if (SingletonTemplate<BattleScene>.Instance.mode == BattleMode.CMD ||
				SingletonTemplate<BattleScene>.Instance.mode == BattleMode.PLAY||
				SingletonTemplate<BattleScene>.Instance.isWatchBattle||
				SingletonTemplate<BattleScene>.Instance.isWatchVideo) {
				Vector3 pos = Mouse.IsLeftButtonDown(SingletonMono<CameraMgr>.Instance.ObjCamera, false);
				if (pos != Vector3.zero) {
					var posMap = Singleton<MapLogic>.Instance.WorldToMap(pos);
					foreach (var obj in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Values) {
						var _RoleBattleEvent = obj.GetComponent<RoleBattleEvent>();
						var dis = Vector3.Distance(Singleton<MapLogic>.Instance.WorldToMap(_RoleBattleEvent.transform.position), posMap);
						if (dis <= 1) {
							ClickRoleBattle(_RoleBattleEvent);
							break;
						}
					}
				}
			}
		}

	/// <summary>
	///  检测可选择目标
	/// </summary>
	private void CheckRoleSelect()
	{
		// Hover highlighting runs every tick in every mode. Each unit within distance 1 of the
		// cursor in map coordinates gets setHit(true), and all others get setHit(false), so
		// several units can be lit at once. A unit without RoleBattleEvent is always cleared.
		Vector3 mousePos = SingletonMono<CameraMgr>.Instance.ObjCamera.ScreenToWorldPoint(Input.mousePosition);
		{	
			var posMap = Singleton<MapLogic>.Instance.WorldToMap(mousePos);
			foreach (var obj in SingletonTemplate<BattleScene>.Instance.m_battleRoleGo.Values) {
				var _RoleBattleEvent = obj.GetComponent<RoleBattleEvent>();
				if (_RoleBattleEvent) {
					var dis = Vector3.Distance(Singleton<MapLogic>.Instance.WorldToMap(_RoleBattleEvent.transform.position), posMap);
					if (dis <= 1) {
						var _BattleSelectEffectMgr = obj.GetComponent<BattleSelectEffectMgr>();
						if (_BattleSelectEffectMgr) {
							_BattleSelectEffectMgr.setHit(true);
						}
						continue;
					}
				}
				var _BattleSelectEffectMgrCancel = obj.GetComponent<BattleSelectEffectMgr>();
				if (_BattleSelectEffectMgrCancel) {
					_BattleSelectEffectMgrCancel.setHit(false);
				}
			}
		}
	}

	private void OnCheckRole()
	{
		// Scheduler callback: each tick handles the click first, then updates hover highlights.
		CheckRoleClick();
		CheckRoleSelect();
	}
}
