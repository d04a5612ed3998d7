using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//攻击回调显示
public delegate void AttackBattleRoleCallBack(GameObject attackGo, List<GameObject> defenseGos, BattleScene.DamgeInfo damgeInfo = null);
//防御回调显示
public delegate void DefenseBattleRoleCallBack(GameObject battleRoleGo);
//点击事件回调
public delegate void ClickBattleRoleCallBack(GameObject battleRoleGo);
//战斗进入提示框回调
public delegate void BattleDialogCallback();
//伤害值dot回调
public delegate void BuffDotHotCallBack(GameObject battleRoleGo , BuffDotHotCallBack cb);
//召唤兽回调事件
public delegate void BattleMonsterCallCallback();
//捕捉完成
public delegate void BattleCaptureOverCallback(GameObject attackGo, GameObject defenseGo);
//进入战斗场景回调
public delegate void BattleEnterSceneCallback(long battlePos);
//自我效果回调
public delegate void SelfEffectBattleRoleCallBack(GameObject attackGo, GameObject defenseGo = null);
//移动回调
public delegate IEnumerator MoveBattleRoleCallBack(GameObject attackGo, GameObject defenseGo);
//返回回调
public delegate void MoveBackBattleRoleCallBack(GameObject battleRoleGo, bool moveBackDie);
//击退回调
public delegate void HurtBackBattleRoleCallBack(GameObject attackGo, GameObject defenseGo, BattleScene.DamgeInfo damgeInfo);
//逃跑回调
public delegate void EscapeBattleRoleCallBack(GameObject battleRoleGo, bool isEscape);
//技能名显示完成
public delegate void SkillNameBattleRoleCallBack(GameObject battleRoleGo);
//技能失败提示完成
public delegate void SkillFailReasonCallBack(GameObject battleRoleGo);
//伤害治疗数字显示完成
public delegate void PlayBattleDamageHealCallback();
//召回宠物完成
public delegate void RoleCallPetBackCallback(GameObject battleRoleGo);
//换装备完成
public delegate void RoleEquipCallback();
//抖动完成
public delegate void NoNoCallback(GameObject battleRoleGo);
//击飞完成
public delegate void NormalCallback(object data);
//加载角色图回调
public delegate void LoadCharSpriteCallBack(bool ret, long imageId);
//加载地图图回调
public delegate void LoadMapSpriteCallBack(bool ret, long imageId);
//对象池取出回调
public delegate void PopGoCallback(GameObject go, object data);
//对象池放回回调
public delegate void PushGoCallback(GameObject go);
