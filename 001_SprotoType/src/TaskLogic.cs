/*
 * Task queries and the task update handler. Task ids encode a group, a type and a step. Dividing
 * by 100000 gives the group, dividing by 100000000 the group type, and the remainder of 100000 the
 * step, so 123400005 is group 1234, type 1, step 5. Checks read task configs and the current
 * Role's level, trans, items, pets and taskInfos map. OnTaskInfoResponse keeps that map in sync
 * with server updates for each role.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using SprotoType;
using Data;
using PathCreation;


/// <summary>
/// 任务系统逻辑类
/// </summary>
public class TaskLogic
{
	public static TaskLogic Instance { get { return Singleton<TaskLogic>.Instance; } }
	/// <summary>
	/// Both instances are fetched once at construction and used for the item and pet counts in
	/// CheckTaskFinishCondition.
	/// </summary>
	ItemLogic m_ItemLogic = Singleton<ItemLogic>.Instance;
	PetLogic m_PetLogic = Singleton<PetLogic>.Instance;

    /// <summary>
    /// 检查任务是否能接
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public bool CheckTaskAcceptCondition(long taskId)
    {
        // An unknown task id can never be accepted.
        TaskDefine task = Common.m_Configs.GetTaskByID(taskId);
        if (null == task)
            return false;
        
        Role role = Singleton<Role>.Instance;

        // Only level and trans are checked for acceptance, and every condition must pass both.
        foreach(taskCondition condition in task.condition)
        {
            if (condition.level > role.roleAttr.level)
                return false;
            if (condition.trans > role.roleAttr.trans)
                return false;
        }
        // Each prerequisite must be in the role's finished list via CheckTaskFinish; an empty
        // prerequisite list passes.
        foreach(int t in task.finishTasks)
        {
            if (!CheckTaskFinish(t))
                return false;
        }
        return true;
    }

    /// <summary>
    /// 检查任务是否能完成,且只针对做没有关闭自动寻路的怪物任务是有效的，已经关闭自动寻路的返回false，用客户端自己计算的数量来比较
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public bool CheckTaskFinishCondition(long taskId)
    {
        Role role = Singleton<Role>.Instance;
        // Only the first held task with this id is judged; a task that is not held returns false.
        foreach (KeyValuePair<long, TaskInfo> pair in role.taskInfos)
        {
            if (pair.Value.taskId == taskId)
            {
                if (pair.Value.taskStatus == (int)TaskStatus.FINISH)
                    return true;
                TaskDefine taskDef = Common.m_Configs.GetTaskByID(taskId);
                if (null == taskDef)
                {
                    return false;
                }
                // Every condition must hold. The role level is checked against both level and
                // roleLevel, then item count, pet count by id or by image with level, trans and
                // point limits, and taskSchedule against monsterNum. A zero item, pet, image or
                // monster id skips that check.
                foreach (taskCondition condition in taskDef.condition)
                {
                    if (condition.level > role.roleAttr.level)
                    {
                        return false;
                    }
                    if (condition.roleLevel > role.roleAttr.level)
                    {
                        return false;
                    }
                    if (condition.itemId > 0 && m_ItemLogic.GetItemCount((long)condition.itemId, 0) < condition.itemNum)
                    {
                        return false;
                    }
                    if(condition.petId > 0 && m_PetLogic.GetPetCount(condition.petId, condition.petLevel, condition.petTrans, condition.petPoint, 0, 0, 0) < condition.petNum)
                    {
                        return false;
                    }
                    if (condition.petImage > 0 && m_PetLogic.GetPetCountByImageId(0, condition.petImage, condition.petLevel, condition.petTrans, condition.petPoint, 0, 0) < condition.petNum)
                    {
                        return false;
                    }
                    if (condition.monsterId > 0 && pair.Value.taskSchedule < condition.monsterNum)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 检查系统任务是否已完成
    /// </summary>
    /// <param name="taskGroup"></param>
    /// <returns></returns>
    public bool CheckTaskFinish(long taskGroup)
    {
        Role role = Singleton<Role>.Instance;
        // A null finished list means no group is finished.
        if (null == role.roleAttr.finishTasks)
            return false;
        if (role.roleAttr.finishTasks.IndexOf(taskGroup) >= 0)
            return true;
        else
            return false;
    }

    /// <summary>
    /// 检查系统任务是否已开始
    /// </summary>
    /// <param name="taskGroup"></param>
    /// <returns></returns>
    public bool CheckOnTask(long taskGroup)
    {
        foreach (KeyValuePair<long, TaskInfo> pair in Singleton<Role>.Instance.taskInfos)
        {
            // Any task of the group whose status is not WAIT counts as started.
            if (GetTaskGroup((int)pair.Key) == taskGroup)
            {
                if (pair.Value.taskStatus != (int)TaskStatus.WAIT)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool isCanResetTask(long taskGroup)
    {
        // A group can be reset when its explanation config has at least one needinfo entry.
        TaskExplanDefine ped = Common.m_Configs.GetTaskExplanByID(taskGroup);
        if (ped.needinfo.Count > 0)
            return true;
        else
            return false;
    }
    
    

    /// <summary>
    /// 指定系统的任务是否进行中
    /// </summary>
    /// <param name="taskGroup"></param>
    /// <returns></returns>
    public bool CheckTaskDoing(long taskGroup)
    {
        foreach (KeyValuePair<long, TaskInfo> pair in Singleton<Role>.Instance.taskInfos)
        {
            if (GetTaskGroup((int)pair.Key) == taskGroup)
            {
                // Only ACCEPT counts here, unlike CheckOnTask, which takes any status but WAIT.
                if (pair.Value.taskStatus == (int)TaskStatus.ACCEPT)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 指定系统的任务是否等待接取
    /// </summary>
    /// <param name="taskGroup"></param>
    /// <returns></returns>
    public bool CheckTaskWaiting(long taskGroup)
    {
        foreach (KeyValuePair<long, TaskInfo> pair in Singleton<Role>.Instance.taskInfos)
        {
            if (GetTaskGroup((int)pair.Key) == taskGroup)
            {
                if (pair.Value.taskStatus == (int)TaskStatus.WAIT)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 获取任务组id
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public long GetTaskGroup(long taskId)
    {
        return taskId/100000;
    }

    /// <summary>
    /// 获取任务组的任务类型
    /// </summary>
    /// <param name="taskGroup"></param>
    /// <returns></returns>
    public long GetTaskGroupType(long taskId)
    {
        return taskId / 100000000;
    }

    /// <summary>
    /// 获取任务步骤，任务步骤大于1才是可以关闭的任务
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public int GetTaskStep(int taskId)
    {
        return taskId % 100000;
    }

    public MessageRouteArg OnTaskInfoResponse(Sproto.SprotoTypeBase _req, long rid)
    {
        Task_TaskInfo.request rst = _req as Task_TaskInfo.request;

        MessageRouteArg route = new MessageRouteArg();
        // Collects each incoming status in order, including statuses that were not stored.
        route.updateMode = new List<long>();
        route.rid = rid;

        Role role = MultiDataMgr<Role>.GetEx(rid);
        Debug.Log("req.taskInfo:" + rst.taskInfo.Count);
        foreach (KeyValuePair<long, TaskInfo> pair in rst.taskInfo)
        {
            // Known tasks are removed on FINISH or GIVEUP and replaced otherwise. Unknown tasks
            // are added only as ACCEPT, WAIT or UPDATE, so a FINISH for a task never held is
            // ignored.
            if (role.taskInfos.ContainsKey(pair.Key))
            {
                if (pair.Value.taskStatus == (int)TaskStatus.FINISH || pair.Value.taskStatus == (int)TaskStatus.GIVEUP)
                {
                    role.taskInfos.Remove(pair.Key);
                }
                else
                {
                    role.taskInfos[pair.Key] = pair.Value;
                }
            }
            else if (pair.Value.taskStatus == (int)TaskStatus.ACCEPT || pair.Value.taskStatus == (int)TaskStatus.WAIT || pair.Value.taskStatus == (int)TaskStatus.UPDATE)
            {
                role.taskInfos[pair.Key] = pair.Value;
            }
            // Videos and slice chats are only looked up once loginOk is set.
            if(role.loginOk)
            {
                TaskDefine taskDef = Common.m_Configs.GetTaskByID(pair.Key);
                // Status 1 selects the begin video and chat, and status 2 the end ones. When
                // several tasks match in one message, the last one overwrites the earlier ones.
                if (null != taskDef && 1 == pair.Value.taskStatus)
                {
                    if (!string.IsNullOrEmpty(taskDef.taskBeginVideo))
                    {
                        route.taskBeginVideo = taskDef.taskBeginVideo;
                    }
                    if(taskDef.taskBeginSliceChat > 0)
                    {
                        // route.rid is overwritten with the NPC id, so after a slice chat it no
                        // longer holds the role id.
                        route.rid = (long)taskDef.startNpc;
                        route.sliceChatId = taskDef.taskBeginSliceChat;
                    }
                   
                }
                if (null != taskDef && 2 == pair.Value.taskStatus)
                {
                    if (!string.IsNullOrEmpty(taskDef.taskEndVideo))
                    {
                        route.taskEndVideo = taskDef.taskEndVideo;
                    }
                    if (taskDef.taskEndSliceChat > 0)
                    {
                        route.rid = (long)taskDef.endNpc;
                        route.sliceChatId = taskDef.taskEndSliceChat;
                    }
                }
            }  
            route.updateMode.Add(pair.Value.taskStatus);
        }

        Debug.Log("role.taskInfos:" + role.taskInfos.Count);

        return route;
    }
    /// <summary>
    /// 根据筑坛ID查询自己是否有可见此筑坛类型的影藏任务,并且影藏任务需求已完成
    /// </summary>
    /// <returns>The finish guild build.</returns>
    /// <param name="buildType">Guild build type.</param>
    public bool CheckTaskFinishGuildBuild(long buildType){
        // Finds the build type's NPC, then looks for a held task that ends at that NPC, is
        // finished or meets its finish conditions, and has a matching buildType. Each continue
        // just moves on to the next task.
        long npcId = Common.m_Configs.GetFamilyBybuildType((guildBuildType)buildType).npcId;
        foreach (KeyValuePair<long, TaskInfo> pair in Singleton<Role>.Instance.taskInfos)
        {
            TaskDefine taskDef = Common.m_Configs.GetTaskByID(pair.Key);
            if (taskDef != null && taskDef.endNpc == npcId)
            {
                if (pair.Value.taskStatus == (int)TaskStatus.FINISH || CheckTaskFinishCondition((int)pair.Key))
                {
                    if (pair.Value.buildType == buildType)
                    {
                        return true;
                    }else
                    {
                        continue;
                    }
                }else
                {
                    continue;
                }
            }else
            {
                continue;
            }
        }
		return false;
	}

    public bool IsMainTask(long taskGroupId)
    {
        // With the flag off, any group below 6000 is main. With it on, the group's first task
        // decides through isImportant (group 1234 gives 123400001), and a missing config means not
        // main.
        if (!Common.m_Configs.GetConfig().newTaskCheckFlg)
        {
            if (taskGroupId < 6000)
                return true;
            else
                return false;
        }

        long firstTaskId = taskGroupId * 100000 + 1;
        TaskDefine def = Common.m_Configs.GetTaskByID(firstTaskId);
        if(null != def && def.isImportant)
    {
            return true;
        }
        return false;
    }

}
