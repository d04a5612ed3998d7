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
