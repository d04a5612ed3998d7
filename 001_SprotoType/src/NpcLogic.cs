/*
 * Builds the menu entries shown when the player talks to an NPC, and offers small NPC helpers.
 * GetNpcMenu picks entries by case. A pet-pickup NPC gets the configured pickup script. An
 * ordinary NPC gets its acceptable tasks and hand-ins, plus its fixed scripts only when nothing
 * can be handed in there. An NPC with an extra type gets the script from its attack-city or
 * dig-treasure record. Scripts added in the NPC's attributes come next, and a default entry comes
 * last. Item, task and pet requirements are checked through the logic singletons held in fields.
 */
using UnityEngine;
using System.Collections.Generic;
using Data;
using SprotoType;

/// <summary>
/// One menu entry: the NPC, the script to run, the related task (0 if none), and, for special NPCs,
/// the extra type and id copied from the NPC's attributes.
/// </summary>
public class NpcMenuButtonInfo
{
	public long npcId;
	public long scriptId;
	public long taskId;
	public long serverScirptId;
	public bool isPetNpc;  //是捡宠物的NPC，单独提出来处理
	public long npcExtraId;
	public long npcExtraType;
	public NpcMenuButtonInfo(long _npcId = 0, long _scriptId = 0, long _taskId = 0, long _serverScirptId = 0, bool _isPetNpc=false, long _npcExtraType=0, long _npcExtraId=0)
	{
		npcId = _npcId;
		scriptId = _scriptId;
		taskId = _taskId;
		serverScirptId = _serverScirptId;
        isPetNpc = _isPetNpc;
		npcExtraId = _npcExtraId;
		npcExtraType = _npcExtraType;
	}
}
public class NpcLogic  {

	/// <summary>
	/// Logic singletons fetched once per instance and used by the task and script checks.
	/// </summary>
	private ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
	private TaskLogic m_TaskLogic = Singleton<TaskLogic>.Instance;
	private PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

	/// <summary>
	/// Appends first the tasks this NPC offers that the player may take, then the player's current
	/// tasks that end at this NPC and meet their finish condition; returns true only if at least
	/// one hand-in entry was added.
	/// </summary>
	bool GetTaskScriptFromNpc(long _npcId, ref List<NpcMenuButtonInfo> _acceptScriptIds)
	{
		NpcDefine npcDefine = Common.m_Configs.GetNpcByID(_npcId);
		if (npcDefine != null && npcDefine.beginTask != null) {
			foreach (Data.taskBegin iter in npcDefine.beginTask) {
				// Finished and in-progress checks use the task's group, while the accept check
				// uses the task id itself.
				long taskGroupId = m_TaskLogic.GetTaskGroup(iter.taskId);
				if (!m_TaskLogic.CheckTaskFinish(taskGroupId) && !m_TaskLogic.CheckOnTask(taskGroupId) && m_TaskLogic.CheckTaskAcceptCondition(iter.taskId)) {
					//npc身上是否有可接取的任务脚本
					_acceptScriptIds.Add(new NpcMenuButtonInfo(_npcId, iter.scriptId, iter.taskId, iter.scriptId));
				}
			}
		}
		bool hasTaskComplete = false;
		if (Singleton<Role>.Instance.taskInfos != null) {
			foreach (KeyValuePair<long, TaskInfo> iter in Singleton<Role>.Instance.taskInfos) {
				TaskDefine taskDefine = Common.m_Configs.GetTaskByID(iter.Value.taskId);
				// Definitions with an ID of 0 or less are skipped.
				if (taskDefine != null && taskDefine.ID > 0 && taskDefine.endNpc == _npcId && m_TaskLogic.CheckTaskFinishCondition(taskDefine.ID)) {
					//任务交接
					hasTaskComplete = true;
					_acceptScriptIds.Add(new NpcMenuButtonInfo(_npcId, taskDefine.endScript, taskDefine.ID, taskDefine.endScript));
				}
			}
		}
		return hasTaskComplete;
	}
	/// <summary>
	/// A script passes unless a requirement fails: holding the item, having finished the task, or
	/// owning one pet of the given id, level and point. A requirement of 0 or less is ignored, and
	/// a missing script or script body passes.
	/// </summary>
	bool CheckScriptCondition(int scriptId)
	{
		NpcScriptDefine npcScript = Common.m_Configs.GetNpcScriptByID(scriptId);
		if (npcScript != null && npcScript.script != null)
		{
			if (npcScript.script.itemId > 0 && !m_ItemLogic.CheckItemNum(npcScript.script.itemId))
            {
				return false;
			}
			if (npcScript.script.taskId > 0 && !m_TaskLogic.CheckTaskFinish(npcScript.script.taskId))
            {
				return false;
			}
			if (npcScript.script.petId > 0 && !m_PetLogic.CheckPetCount(npcScript.script.petId, 1, npcScript.script.petLevel, npcScript.script.petPoint))
            {
				return false;
			}
		}
		return true;
	}
	
	public List<NpcMenuButtonInfo> GetNpcMenu(long _npcId, bool addDefault = true, bool isPetNpc = false, RoleAttr npcAttr = null)
	{
		List<NpcMenuButtonInfo> result = new List<NpcMenuButtonInfo>();
        // For a pet-pickup NPC npcAttr is never read, so it may be null; otherwise it must be set,
        // as it is read here without a check.
        if (!isPetNpc)
        {
            if (npcAttr.npcExtraType == (long)NPCExtraType.NONE)
            {
                // Accept entries already added stay in the list; the fixed scripts are appended
                // after them only when no hand-in was found.
                if (!GetTaskScriptFromNpc(_npcId, ref result))
                {
                    NpcDefine npc = Common.m_Configs.GetNpcByID(_npcId);
                    if (npc != null)
                    {
                        foreach (int scriptId in npc.script)
                        {
                            result.Add(new NpcMenuButtonInfo(_npcId, scriptId, 0, scriptId));
                        }
                    }
                }
            }
			else
            {
                // Other extra types add no entry here but still receive the added scripts and
                // default entry below.
                if (npcAttr.npcExtraType == (long)NPCExtraType.NEW_ATTACK_CITY)
                {
                    AttackCityNewDefine attackCityNew = Common.m_Configs.GetAttackCityNewByID(npcAttr.npcExtraId);
                    if (attackCityNew != null)
                    {
                        result.Add(new NpcMenuButtonInfo(_npcId, attackCityNew.npcScId, 0, attackCityNew.npcScId, false, npcAttr.npcExtraType, npcAttr.npcExtraId));
                    }
                }
                else if (npcAttr.npcExtraType== (long)NPCExtraType.DIG_TREASURE)
                {
                    DigTreasureDefine digTreasure = Common.m_Configs.GetDigTreasureByID(npcAttr.npcExtraId);
                    if (digTreasure != null)
                        result.Add(new NpcMenuButtonInfo(_npcId, digTreasure.npcScId, 0, digTreasure.npcScId, false, npcAttr.npcExtraType, npcAttr.npcExtraId));
                }

                Debug.Log("npcAttr.npcExtraType:" + npcAttr.npcExtraType);
            }

            // Added scripts carry the NPC's extra type and id, so they follow the same special-NPC
            // path as the entry above.
            if (npcAttr.HasAddScriptList)
            {
                for (int i = 0; i < npcAttr.addScriptList.Count; ++i)
                {
                    Debug.Log("npcAttr.addScriptList:" + npcAttr.addScriptList[i]);
                    result.Add(new NpcMenuButtonInfo(_npcId, npcAttr.addScriptList[i], 0, npcAttr.addScriptList[i], false, npcAttr.npcExtraType, npcAttr.npcExtraId));
                }
            }
        }
		else
        {
			int scriptId = Common.m_Configs.GetConfig().pickupPet;
			result.Add(new NpcMenuButtonInfo(_npcId, scriptId, 0, scriptId, true));//如果是抓宠npc
		}
        if (addDefault)
        {
            // Always the final entry when addDefault is set, with script id 999999999 and server
            // script 0.
            result.Add(new NpcMenuButtonInfo(_npcId, 999999999L, 0, 0));
        }
		return result;
	}
	//---------------检查前方是否有NPC
	public bool CheckFrontNpc(Vector3 _pos, long _dir)
	{
        // Checks position only: the NPC counts as in front when the player is within 2 units of
        // _pos on both axes. For example, a player at (10,5) and an NPC at (12,3) pass, while an
        // NPC at (13,5) does not.
        if (Mathf.Abs(Singleton<Role>.Instance.roleAttr.nowPos.y - _pos.y) <= 2 && Mathf.Abs(Singleton<Role>.Instance.roleAttr.nowPos.x - _pos.x) <= 2)
        {
            return true;
        }
        return false;
	}
	public string GetNpcName(int npcId)
	{
		NpcDefine _temp = Common.m_Configs.GetNpcByID(npcId);
		// Unknown ids give an empty string; known ones are named through DataManager using the
		// definition's ID.
		if(_temp != null)
		{
			return SingletonTemplate<DataManager>.Instance.GetNpcNameById(_temp.ID);
		}
		return string.Empty;
	}
}
