/*
 * Turns the server's battle command sequences into AttackSeqInfo entries queued on BattleScene for
 * playback. Dispatch walks each sequence and converts every defender and protector damage record
 * with SetDamageInfo. It recurses on passive-skill sequences so they land in the queue in play
 * order: before-passive skills go ahead of the attack that carries them, and spurt, beat-back and
 * after-passive skills go right after it. Passive sequences arrive wrapped in BattlePassiveSeq and
 * are unwrapped to their inner BattleSequence before recursion.
 */
using UnityEngine;
using System.Collections.Generic;
using Sproto;
using SprotoType;

public class BattleSeqDispatch : SingletonTemplate<BattleSeqDispatch>
{
	public override void Init()
	{
		base.Init();
	}
	public override void UnInit()
	{
		base.UnInit();
	}
	/// <summary>
	/// Unwraps each passive entry in order. An empty list gives an empty result.
	/// </summary>
	List<SprotoType.Battle_BattleCmdSeq.request.BattleSequence> UnPackPassiveSkillData(List<SprotoType.Battle_BattleCmdSeq.request.BattlePassiveSeq> _passiveSeqs)
	{
		List<SprotoType.Battle_BattleCmdSeq.request.BattleSequence> _binary = new List<Battle_BattleCmdSeq.request.BattleSequence>();
		for (int i = 0; i < _passiveSeqs.Count; i++)
		{
			var _tempSequnce = UnPackPassiveOne(_passiveSeqs[i]);
			_binary.Add(_tempSequnce);
		}
		return _binary;

	}
	/// <summary>
	/// Returns the passiveSkillBinary field as it is, which is already a BattleSequence object.
	/// </summary>
	SprotoType.Battle_BattleCmdSeq.request.BattleSequence UnPackPassiveOne(SprotoType.Battle_BattleCmdSeq.request.BattlePassiveSeq _passiveSeq)
	{
		SprotoPack m_SprotoPack = new SprotoPack();
		return _passiveSeq.passiveSkillBinary;
	}
	/// <summary>
	/// Copies a field only when its Has flag is set, so absent fields keep the DamgeInfo defaults.
	/// battleNo is the one field copied without a check.
	/// </summary>
	BattleScene.DamgeInfo SetDamageInfo(SprotoType.Battle_BattleCmdSeq.request.BattleDamageInfo _damageInfo)
	{
		BattleScene.DamgeInfo _d = new BattleScene.DamgeInfo();

		_d.m_DefenseBattleNo = _damageInfo.battleNo;

		if (_damageInfo.HasDamage)
			_d.m_Damage = _damageInfo.damage;
		if (_damageInfo.HasDamageType)
			_d.m_DamageType = _damageInfo.damageType;
		if (_damageInfo.HasReflexDamage)
			_d.m_ReflexDamage = _damageInfo.reflexDamage;
		if (_damageInfo.HasFlag)
			_d.m_Flag = _damageInfo.flag;
		if (_damageInfo.HasNewFlag)
			_d.m_NewFlag = _damageInfo.newFlag;
		if (_damageInfo.HasHeal)
			_d.m_Heal = _damageInfo.heal;
		if (_damageInfo.HasMpRecover)
			_d.m_MpRecover = _damageInfo.mpRecover;
		if (_damageInfo.HasSpRecover)
			_d.m_SpRecover = _damageInfo.spRecover;
		if (_damageInfo.HasRideDamage)
			_d.m_RideDamage = _damageInfo.rideDamage;
		if (_damageInfo.HasRideHeal)
			_d.m_RideHeal = _damageInfo.rideHeal;
		if (_damageInfo.HasRideFlag)
			_d.m_RideFlag = _damageInfo.rideFlag;

		// A present stealInfo sets m_StealFlag even when none of its own fields are set.
		if (_damageInfo.stealInfo != null)
		{
			if (_damageInfo.stealInfo.HasStealHp)
				_d.m_StealHp = _damageInfo.stealInfo.stealHp;
			if (_damageInfo.stealInfo.HasStealMp)
				_d.m_StealMp = _damageInfo.stealInfo.stealMp;
			if (_damageInfo.stealInfo.HasStealCrit)
				_d.m_StealCrit = _damageInfo.stealInfo.stealCrit;
			if (_damageInfo.stealInfo.HasStealRideHp)
				_d.m_StealRideHp = _damageInfo.stealInfo.stealRideHp;
			_d.m_StealFlag = true;
		}
		// A shield absorb of zero or less is left unset.
		if (_damageInfo.HasShieldAbsorb && _damageInfo.shieldAbsorb > 0)
			_d.m_ShieldAbsorb = _damageInfo.shieldAbsorb;

		if (_damageInfo.HasAfterBuff)
			_d.m_AfterBuffInfo = _damageInfo.afterBuff;

		if (_damageInfo.HasMonsterCallInfo)
			_d.m_MonsterCallInfo = _damageInfo.monsterCallInfo;

		if (_damageInfo.HasAllEventInfos)
			_d.m_AllEventInfos = _damageInfo.allEventInfos;

		if (_damageInfo.HasRoleCallInfo)
			_d.m_RoleCallInfo = _damageInfo.roleCallInfo;

		if (_damageInfo.HasEquipItemId)
			_d.m_EquipItemId = _damageInfo.equipItemId;
		// These source fields go to targets with different names: attackNoRideReflexDamage to
		// m_AttackNoReflexDamage, and attackNoFlyFlg to m_AttackNoFlag.
		if (_damageInfo.HasAttackNoRideReflexDamage)
			_d.m_AttackNoReflexDamage = _damageInfo.attackNoRideReflexDamage;
		if (_damageInfo.HasAttackNoRideFlag)
			_d.m_AttackNoRideFlag = _damageInfo.attackNoRideFlag;
		if (_damageInfo.HasAttackNoFlyFlg)
			_d.m_AttackNoFlag = _damageInfo.attackNoFlyFlg;

		if (_damageInfo.HasProtectRoleStatus)
			_d.m_ProtectRoleStatus = _damageInfo.protectRoleStatus;
		if (_damageInfo.HasSelfRever)
			_d.m_SelfRever = _damageInfo.selfRever;

		if (_damageInfo.HasIsProtected)
			_d.m_isProtected = _damageInfo.isProtected;

		if (_damageInfo.HasBeatBackDamge)
			_d.m_BeatBackDamge = _damageInfo.beatBackDamge;
		if (_damageInfo.HasBeatBackDie)
			_d.m_BeatBackDie = _damageInfo.beatBackDie;
		if (_damageInfo.HasBeatBackFly)
			_d.m_BeatBackFly = _damageInfo.beatBackFly;

		if (_damageInfo.HasBeatBackFlg)
			_d.m_BeatBackFlg = _damageInfo.beatBackFlg;

		if (_damageInfo.HasBeatBackRideDamge)
			_d.m_BeatBackRideDamge = _damageInfo.beatBackRideDamge;

		if (_damageInfo.HasBeatBackRideDie)
			_d.m_BeatBackRideDie = _damageInfo.beatBackRideDie;

		// Both remote flags start false here, whatever the server sent.
		_d.m_isLastRemoteAttack = false;
		_d.m_isLastRemote = false;

		if (_damageInfo.HasDefRoleBuff)
			_d.m_defRoleBuff = _damageInfo.defRoleBuff;

		if (_damageInfo.HasLivePetToBagFlg)
			_d.m_livePetToBagFlg = _damageInfo.livePetToBagFlg;

		if (_damageInfo.HasHitPetDieToBagFlg)
			_d.m_hitPetDieToBagFlg = _damageInfo.hitPetDieToBagFlg;


		return _d;
	}
	public void Dispatch(List<SprotoType.Battle_BattleCmdSeq.request.BattleSequence> _seq)
	{
		List<SprotoType.Battle_BattleCmdSeq.request.BattleSequence> _passiveSequenc = new List<Battle_BattleCmdSeq.request.BattleSequence>();

		// Each recursive Dispatch builds its own _passiveSequenc, so nested calls do not disturb
		// the list collected in this loop.
		for (int i = 0, iMax = _seq.Count; i < iMax; i++)
		{
			BattleScene.AttackSeqInfo _attackInfo = new BattleScene.AttackSeqInfo();
			_attackInfo.m_AttackBattleNos = _seq[i].attackNos;
			_attackInfo.m_SkillInfo = _seq[i].skillInfo;

			// Before-passive sequences are dispatched first, so their entries are queued ahead of
			// this attack's entry.
			if (_attackInfo.m_SkillInfo.HasBeforePassiveSkillSeq)
			{
				var sequence = UnPackPassiveSkillData(_attackInfo.m_SkillInfo.beforePassiveSkillSeq);
				Dispatch(sequence);
			}

			if (_seq[i].damageInfos != null)
			{
				if (_seq[i].damageInfos != null)
				{
					for (int j = 0, jMax = _seq[i].damageInfos.Count; j < jMax; j++)
					{
						// One AttackDamageInfo is made per defender, so a damage group with
						// several defenders adds several entries to the same attack.
						for (int _num = 0, _numMax = _seq[i].damageInfos[j].defenseDamages.Count; _num < _numMax; _num++)
						{
							BattleScene.AttackDamageInfo _at = new BattleScene.AttackDamageInfo();
							var _attackNo = _seq[i].damageInfos[j].defenseDamages[_num].battleNo;
							_at.m_DefenseDamageInfo = SetDamageInfo(_seq[i].damageInfos[j].defenseDamages[_num]);

							// protectDamages is indexed in step with defenseDamages. A protector
							// battleNo of 0 means this defender has no protector, so
							// m_ProtectDamageInfo stays unset.
							if (_seq[i].damageInfos[j].protectDamages != null && _seq[i].damageInfos[j].protectDamages[_num].battleNo != 0)
							{
								_at.m_ProtectDamageInfo = SetDamageInfo(_seq[i].damageInfos[j].protectDamages[_num]);
							}

							_attackInfo.m_AttackDamageInfo.Add(_at);

							//不能在这里执行，不然播放动画速度会特别快，之前的追击动作还没播放完。
							if (_seq[i].damageInfos[j].defenseDamages[_num].HasSpurtSkillSeq)
							{
								for (int l = 0, lMax = _seq[i].damageInfos[j].defenseDamages[_num].spurtSkillSeq.Count; l < lMax; l++)
								{
									_passiveSequenc.Add(this.UnPackPassiveOne(_seq[i].damageInfos[j].defenseDamages[_num].spurtSkillSeq[l]));
								}
							}

							//反击
							if (_seq[i].damageInfos[j].defenseDamages[_num].HasBeatBackSkillSeq)
							{
								_passiveSequenc.Add(this.UnPackPassiveOne(_seq[i].damageInfos[j].defenseDamages[_num].beatBackSkillSeq));
							}
							//全部角色播完攻击动作会播放被动技动作
							//将后你的被动技能播放完，再处理下一个攻击的的人
							if (_seq[i].damageInfos[j].defenseDamages[_num].afterPassiveSkillSeq != null)
							{
								for (int l = 0, lMax = _seq[i].damageInfos[j].defenseDamages[_num].afterPassiveSkillSeq.Count; l < lMax; l++)
								{
									_passiveSequenc.Add(UnPackPassiveOne(_seq[i].damageInfos[j].defenseDamages[_num].afterPassiveSkillSeq[l]));
								}
							}

							if (_seq[i].damageInfos[j].protectDamages != null && _seq[i].damageInfos[j].protectDamages[_num].afterPassiveSkillSeq != null)
							{
								for (int l = 0, lMax = _seq[i].damageInfos[j].protectDamages[_num].afterPassiveSkillSeq.Count; l < lMax; l++)
								{
									_passiveSequenc.Add(UnPackPassiveOne(_seq[i].damageInfos[j].protectDamages[_num].afterPassiveSkillSeq[l]));
								}
							}
						}
					}
				}

			}
			// The attack is queued before its collected passives are dispatched. With a
			// before-passive P and a defender after-passive Q, the queue gets P, then the attack,
			// then Q. Within the collected list, each defender adds its spurts, then its
			// beat-back, then its own after-passives, then its protector's after-passives.
			SingletonTemplate<BattleScene>.Instance.m_BattleAttackSeq.Enqueue(_attackInfo);

			if (_passiveSequenc.Count > 0)
			{
				Dispatch(_passiveSequenc);
			}
			// Cleared for each top-level entry, so passives play only after the attack that
			// produced them.
			_passiveSequenc.Clear();
		}
	}
}
