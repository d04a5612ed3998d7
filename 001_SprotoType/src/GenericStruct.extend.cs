/*
 * Holds one pet's change details: ids, gained experience, level change, former name and
 * allegiance.
 */
using System;
using SprotoType;
using Data;
using Random = UnityEngine.Random;

public class PetInfoChange
{
	public long petId; // 精灵编号
	public long petIndex;      //精灵索引
	public long addExp;
	public bool isUp;  //是否升降级  击杀npc时要用
	public string beforeName;  //精灵改名前名字
	public long allegiance;
}
