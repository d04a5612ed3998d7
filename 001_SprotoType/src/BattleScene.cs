/*
 * Holds the state of the current battle in one singleton. Init copies the server's battle-init
 * request into the scene fields, then records the main role's current position as the offset. The
 * long-keyed dictionaries, the attack-sequence queue and the DoT/HoT list are filled elsewhere and
 * read during play. UnInit runs the base teardown and then Reset. Reset first sends the play-over
 * messages and then clears every collection. It then restores the flags so that the next Init
 * starts from a known state.
 */
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine;
using SprotoType;

public class BattleScene:SingletonTemplate<BattleScene> {

	public List<long> m_items = new List<long>();

	/// <summary>
	/// Reset empties this queue, so any attack sequence still waiting when the battle ends is
	/// dropped rather than played.
	/// </summary>
	public Queue<AttackSeqInfo> m_BattleAttackSeq = new Queue<AttackSeqInfo> ();

	public List<DotHotInfo> m_DotHotList = new List<DotHotInfo> ();

	public Dictionary<long, Role> m_roleInfos = new Dictionary<long, Role> ();

	public Dictionary<long, bool> m_canSendCmdList = new Dictionary<long, bool> ();

	public Dictionary<long, BattleRoleInfo> m_callBattleRoleInfos = new Dictionary<long, BattleRoleInfo> ();

	public Dictionary<long, GameObject> m_battleRoleGo = new Dictionary<long, GameObject> ();

	/// <summary>
	/// CleaSsendPlayOverSc stops each scheduler before the map is cleared; null entries are allowed
	/// and are simply removed.
	/// </summary>
	public Dictionary<long, Scheduler> m_sendPlayOverSc = new Dictionary<long, Scheduler>();
	
	/// <summary>
	/// Result of one hit on one target: the Ride fields hold the mount's share of damage, heal and
	/// flag alongside the role's own values.
	/// </summary>
	public class DamgeInfo
	{
		public List<long> m_NewFlag = new List<long> ();

		public long m_DefenseBattleNo = 0;

		public long m_Damage = 0;

		public long m_DamageType = 0;

		public long m_ReflexDamage = 0;

		public long m_Flag = 0;

		public long m_Heal = 0;

		public long m_MpRecover = 0;

		public long m_SpRecover = 0;
		
		public long m_RideDamage = 0;

		public long m_RideHeal = 0;

		public long m_RideFlag = 0;

		public long m_StealHp = 0;

		public long m_StealMp = 0;

		public long m_StealRideHp = 0;

		public bool m_StealCrit = false;

		public bool m_StealFlag = false;

		public long m_ShieldAbsorb = 0;

		public List<BuffInfoEx> m_AfterBuffInfo = null;

        public Dictionary<long,Battle_BattleCmdSeq.request.BattleMonsterCallInfo> m_MonsterCallInfo = null;

		public BattleRoleInfo m_RoleCallInfo = null;

		public List<Battle_BattleCmdSeq.request.BattleEventInfo> m_AllEventInfos = null;

        public Battle_BattleCmdSeq.request.BattlePassiveSeq m_beatBackSkillSeq = null;

		public long m_EquipItemId = 0;

		public long m_AttackNoReflexDamage = 0;

		public long m_AttackNoFlag = 0;

		public long m_AttackNoRideFlag = 0;

		public bool m_ProtectRoleStatus = false;

		public bool m_SelfRever = false;

		public bool m_isProtected = false;
		// 是否受到反弹伤害
		public bool m_BeatBackFlg = false;
		// 反弹伤害量
		public long m_BeatBackDamge = 0;
		// 是否反弹人物死亡
		public bool m_BeatBackDie = false;
		// 反弹是否人物击飞
		public bool m_BeatBackFly= false;
		// 反弹骑宠伤害量
		public long m_BeatBackRideDamge = 0;
		// 反弹是否骑宠死亡
		public bool m_BeatBackRideDie = false;

		public bool m_isLastRemoteAttack = false;

		public bool m_isLastRemote= false;

		public List<BuffInfo> m_defRoleBuff;

		public bool m_hitPetDieToBagFlg;

		public bool m_livePetToBagFlg;
	}


	/// <summary>
	/// Pairs the damage on a defender with the damage on the role protecting it; either one may be
	/// null.
	/// </summary>
	public class AttackDamageInfo
	{
		public DamgeInfo m_DefenseDamageInfo = null;

		public DamgeInfo m_ProtectDamageInfo = null;
	}
	public class AttackSeqInfo
	{
		public int m_ReadyEffect;

		public int m_BeforeEffect;

		public int m_AfterEffect;

		public BattleTarget m_BattleTarget;
		
		public Battle_BattleCmdSeq.request.BattleSeqSkillInfo m_SkillInfo = null;

		public List<long> m_AttackBattleNos = new List<long>();

		public List<AttackDamageInfo> m_AttackDamageInfo = new List<AttackDamageInfo>();
	}
	/// <summary>
	/// Unlike DamgeInfo, the amounts here are int rather than long.
	/// </summary>
	public class DotHotInfo
	{
		public List<long> newFlag = new List<long> ();
		public int battleNo;
        public int damgeType;
        public int damge;
        public int heal;
        public BattleFlag flag;
        public int rideDamage;
        public int rideHeal;
	}
	public BattleMode mode;

	public bool initFlag = false;//是否已经初始化的标识

	public long m_battleIndex = 0;//战斗场景的唯一ID

	public long m_cmdTimeOut = 0;

	public long m_turn = 0;

	public long m_win;//战斗结果

	public long m_exp;   //怪物经验

	public bool m_isEnd = false;//是否已经结束

	public long m_PlayTimeOut=0;

	public bool m_groupPhysicalOnce = false;

	public bool isWatchBattle = false;

	public bool isWatchVideo = false;

	public long watchCount = 0;

	public BattleField m_battleField = BattleField.NONE;

	public int m_battleFieldTurn;

	public long m_battleFieldPower;//场景强度

	public BattleBorder m_upborderType = BattleBorder.NONE;//边界类型

	public int m_upborderTurn;

	public int m_upborderPower;

	public BattleBorder m_downborderType = BattleBorder.NONE;

	public int m_downborderTurn;

	public int m_downborderPower;

	public bool m_banAuto = false;

	public Vector3 m_OffsetPos = new Vector3 (0, 0, 0);//偏移量(第一次进战场的起点坐标)

	public int m_battleMap;//战斗的场景地图
	public long battleType;//战斗类型

	public bool initFinishFlag;

	/// <summary>
	/// SetBattleSceneData must run first; the Vector2 converts implicitly to a Vector3 with z = 0,
	/// so a main role at (12.5, 3) gives an offset of (12.5, 3, 0).
	/// </summary>
	public void Init(Battle_BattleInit.request req){
		SetBattleSceneData (req);
		m_OffsetPos = new Vector2 (Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.x, Singleton<MainLogic>.Instance.m_MainRoleScript.m_curPos.y);
	}

	/// <summary>
	/// Base teardown runs before Reset, so Reset still sends play-over messages for any qualifying
	/// roles.
	/// </summary>
	public override void UnInit ()
	{
		base.UnInit ();

		Reset ();
	}
	/// <summary>
	/// Copies only the fields of req.battleScene; longs are narrowed with (int) and enum casts,
	/// which keep only the low 32 bits in an unchecked context, and m_win, m_exp and m_OffsetPos
	/// are not touched here.
	/// </summary>
	void SetBattleSceneData(Battle_BattleInit.request req){

		m_battleIndex = req.battleScene.battleIndex;

		m_cmdTimeOut = req.battleScene.cmdTimeOut;

		m_PlayTimeOut = req.battleScene.playTimeOut;

		m_turn = req.battleScene.turn;

		m_battleField = (BattleField)req.battleScene.battleField;

		m_battleFieldTurn = (int)req.battleScene.battleFieldTurn;

		m_battleFieldPower = req.battleScene.battleFieldPower;

		// These two flags are set to the opposite of the values Reset leaves, which marks the
		// battle as live.
		m_isEnd = false;

		initFlag = true;

		mode = (BattleMode)req.battleScene.mode;

		isWatchBattle = req.battleScene.isWatch;

		battleType = req.battleScene.battleType;

		m_upborderPower = (int)req.battleScene.upborderPower;

		m_upborderTurn = (int)req.battleScene.upborderTurn;

		m_upborderType = (BattleBorder)req.battleScene.upborderType;

		m_downborderPower = (int)req.battleScene.downborderPower;

		m_downborderTurn = (int)req.battleScene.downborderTurn;

		m_downborderType = (BattleBorder)req.battleScene.downborderType;

		m_banAuto = req.battleScene.banAuto;

		Debug.Log ("req.battleScene.battleMap:" + req.battleScene.battleMap);

		m_battleMap = (int)req.battleScene.battleMap;

	}
	/// <summary>
	/// 只初始化战斗场景内的一些变量
	/// </summary>
	public void Reset(){
		// Runs before the maps are cleared, although it reads only Role.hadLoginRid and role data,
		// not this scene's collections.
		SendPlayOver ();

		m_canSendCmdList.Clear ();

		m_battleRoleGo.Clear ();

		m_roleInfos.Clear ();

		m_callBattleRoleInfos.Clear ();

		m_BattleAttackSeq.Clear ();

		m_DotHotList.Clear ();

		m_battleField = BattleField.NONE;

		// The turn counter restarts at 1, not 0; mode, borders and map are not reset here and are
		// left for the next Init to overwrite.
		m_turn = 1;

		m_isEnd = true;

		m_battleIndex = 0;

		isWatchBattle = false;

		initFlag = false;

		// Hides the pooled role objects; clearing m_battleRoleGo above only drops this scene's
		// references to them.
		SingletonTemplate<BattleRolePoolMange>.Instance.hideBattleRoleGo ();

		CleaSsendPlayOverSc ();
		
	}

	/// <summary>
	/// 退出界面的时候告诉服务器自己玩完了 结束战斗
	/// </summary>
	void SendPlayOver(){

		// Only roles found by MultiDataMgr whose status is OUT_BATTLE receive messages, play-over
		// first and escape-over second; null lookups are skipped.
		foreach(KeyValuePair<long,bool> item in Role.hadLoginRid)
		{
			var role = MultiDataMgr<Role>.GetEx(item.Key);

			if(role != null && role.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
			{
				ClientSendProtocolMsg.SendBattleBattlePlayOver(item.Key);
				
				ClientSendProtocolMsg.SendBattleBattleEscapeOver(item.Key);
			}
		}
	}

	void CleaSsendPlayOverSc()
	{
		foreach (KeyValuePair<long,Scheduler> item in m_sendPlayOverSc)
		{
			if (item.Value != null)
			{
				item.Value.StopScheduler();
			}
		}
		m_sendPlayOverSc.Clear ();
	}

}
