/*
 * Turns a configured waypoint route into the list the main role walks, either for a task
 * (TaskNavigate) or for a treasure-dig item (ItemDigNavigate). SetNavigateData stores which of the
 * two to run and its ids, and GoNavigate later replays that choice; each navigate method also
 * writes those fields back when it starts a route. Both paths check the role's status, copy the
 * route, and cut it to start at the role's current map and the nearest point on it. They then drop
 * a first point that equals the current position, stop the earlier coroutine kept in the shared
 * field, and start the main role script's navigate routine on CoroutineMgr.
 */
using UnityEngine;
using Data;
using SprotoType;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 角色寻路
/// </summary>
public class RoleNavigate : SingletonTemplate<RoleNavigate>
{
    /// <summary>
    /// Handle of the navigation coroutine last started here; it is kept so the next route can stop
    /// it first, which leaves only one running.
    /// </summary>
    Coroutine coroutine;
    /// <summary>
    /// Tells GoNavigate whether to run the dig route (true) or the task route (false).
    /// </summary>
    bool m_isDig = false;
    long m_id = 0 ;//寻路功能编号或挖宝道具编号
    /// <summary>
    /// Key into the role's itemInfos for the dig item; SetNavigateData sets it to -1 when no value
    /// is given.
    /// </summary>
    long m_itemIndex ;// 挖宝道具标记 
    public override void Init()
    {
        base.Init();
    }
    public override void UnInit()
    {
        base.UnInit();
    }
    /// <summary>
    /// 设置寻路数据
    /// </summary>
    /// <param name="isDig"></param>
    /// <param name="id"></param>
    /// <param name="itemIndex"></param>
    public void SetNavigateData(bool isDig,long id,long itemIndex=-1)
    {
        // Only stores the values; nothing moves until GoNavigate is called.
        m_isDig = isDig;
        m_id = id;
        m_itemIndex = itemIndex;
    }
    public void setFindRoadImageAb()
    {
    }
    public void unloadFindRoadImageAb(){
    }
    /// <summary>
    /// 开始寻路
    /// </summary>
    public void GoNavigate()
    {
        if (m_isDig)
        {
            ItemDigNavigate(m_id,m_itemIndex);
        }
        else
        {
            TaskNavigate(m_id);
        }
    }
    /// <summary>
    /// 任务寻路
    /// </summary>
    /// <param name="taskId"></param>
    public void TaskNavigate(long taskId)
    {
        if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)//死亡状态不行进行组队目标寻路
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70900L),true);
            return;
        }
        // A map whose team-count-limit config sets noTaskNavigate blocks task routes; a map with
        // no such config entry is allowed.
        long mapId = Singleton<MapLogic>.Instance.m_CurMapInfo.mapId;
        TeamCountLimitDefine teamCountLimit = Common.m_Configs.GetTeamCountLimitByID((int)mapId);
        if (teamCountLimit != null && teamCountLimit.noTaskNavigate == true)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(71194L), true);//暂时不能使用目标寻路功能
            return;
        }
        // A missing task, or one with no waypoints, falls to the final else branch and only shows
        // a tip.
        TaskDefine task = Common.m_Configs.GetTaskByID(taskId);
        if (task != null&&task.taskNavigate!=null&& task.taskNavigate.Count>0)
        {
            int length = task.taskNavigate.Count;
            // If the role is already at the route's last point, no walking happens; instead the
            // end NPC is clicked when its id is above zero and it is present in the scene's role
            // map.
            if (Singleton<Role>.Instance.IsWhether(task.taskNavigate[length - 1].map, task.taskNavigate[length - 1].x, task.taskNavigate[length - 1].y))
            {
                if (task.endNpc > 0&& (Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps.ContainsKey(task.endNpc)))
                {
                    Singleton<MainLogic>.Instance.m_OtherRoleScriptMaps[task.endNpc].ClickRole(true);
                }
                return;
            }
            // The route is copied so the trimming below never alters the config list.
            List<taskNavigate> navigateData = new List<taskNavigate>(task.taskNavigate);
            Debug.Log("navigateData.Count:" + navigateData.Count);
            // Finds the first waypoint on the role's current map; if no waypoint is on it, the
            // whole route is kept.
            for (int i = 0; i < navigateData.Count; i++)
            {
                if (navigateData[i].map == Singleton<Role>.Instance.roleAttr.map)
                {
                    if (i > 0)
                    {
                        // Uses length, the original count, which still equals navigateData.Count
                        // here because nothing has been trimmed yet. Example: 4 points with the
                        // first match at i=1 gives GetRange(1, 3).
                        navigateData = navigateData.GetRange(i, length - i);
                    }
                    int index = 0;
                    float Minvalue = -1;
                    float value = 0;
                    // Picks the nearest point on the current map that IsWhether says the role has
                    // not reached; a Minvalue of -1 means none has been found yet, so the first
                    // candidate always wins.
                    for (int j = 0; j < navigateData.Count; j++)
                    {
                        value = Vector2.Distance(new Vector2(navigateData[j].x, navigateData[j].y), new Vector2(Singleton<Role>.Instance.roleAttr.nowPos.x, Singleton<Role>.Instance.roleAttr.nowPos.y));
                        if (navigateData[j].map == Singleton<Role>.Instance.roleAttr.map)
                        {
                            if (Singleton<Role>.Instance.IsWhether(navigateData[j].map, navigateData[j].x, navigateData[j].y) == false)
                            {
                                if (Minvalue == -1 || value < Minvalue)
                                {
                                    index = j;
                                    Minvalue = value;
                                }
                            }
                        }

                    }
                    // Index 0 keeps the list as it is; either way the outer loop ends after the
                    // first matching map. Example: a trimmed route [p1, p2, p3] all on this map,
                    // with p2 nearest, becomes [p2, p3].
                    if (index > 0)
                    {
                        navigateData = navigateData.GetRange(index, navigateData.Count - index);
                        break;
                    }
                    else
                    {
                        break;
                    }

                }
            }
            if(navigateData.Count == 0)
            {
                Debug.LogError("没有寻路目标位置！");
            }

            // A first point at the exact current position would be a zero-length step, so it is
            // removed.
            if(navigateData.Count > 0 && (navigateData[0].x == Singleton<Role>.Instance.roleAttr.nowPos.x && navigateData[0].y == Singleton<Role>.Instance.roleAttr.nowPos.y))
            {
                navigateData.RemoveAt(0);
            }
            // Stopping before starting keeps a single route active when a new one is requested
            // mid-walk.
            if (coroutine != null)
            {
                SingletonMono<CoroutineMgr>.Instance.StopCoroutine(coroutine);
            }
            // Recorded so that GoNavigate can restart this same task route.
            m_id = taskId;
            m_isDig = false;
            coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, Singleton<MainLogic>.Instance.m_MainRoleScript.BeginNavigate(navigateData, taskId, task.endNpc));

        }
        else
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(80073L),true);
        }
    }
    /// <summary>
    /// 挖宝寻路
    /// </summary>
    /// <param name="funcId"></param>
    /// <param name="itemIndex"></param>
    public void ItemDigNavigate(long funcId, long itemIndex)
    {
        // An item index that is not in the bag ends the call silently, with no tip.
        if (!Singleton<Role>.Instance.itemInfos.ContainsKey(itemIndex))
        {
            return;
        }
        if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.OUT_BATTLE)
        {
            UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(70900L), true);
            return;
        }
        ItemInfo itemInfo = Singleton<Role>.Instance.itemInfos[itemIndex];
        DigTreasureDefine diginfo = Common.m_Configs.GetDigTreasureByID(itemInfo.digTreasure);
        if (diginfo != null && diginfo.taskNavigate != null && diginfo.taskNavigate.Count > 0)
        {
            // A role whose teamStatus is MEMBER gets a tip and no route.
            if (Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER)
            {
                UITool.ShowRollTipMsgBox(LanguageUtil.GetLanguageMsgByID(30746L), true);
                return;
            }
            int length = diginfo.taskNavigate.Count;
            // When the role is already on the last point's map and exact coordinates, there is
            // nothing to do.
            if(diginfo.taskNavigate[length - 1].map == Singleton<Role>.Instance.roleAttr.map && diginfo.taskNavigate[length - 1].x == Singleton<Role>.Instance.roleAttr.nowPos.x && diginfo.taskNavigate[length - 1].y == Singleton<Role>.Instance.roleAttr.nowPos.y)
            {
                return;
            }
            // Builds a list as long as the config, filled with zero points, then overwrites only
            // the entries whose map is above zero; empty config slots stay as zero placeholders at
            // their index.
            List<taskNavigate> navigateData = new List<taskNavigate>();
            taskNavigate taskNavigateData;
            for(int i = 0; i < diginfo.taskNavigate.Count; i++)
            {
                taskNavigateData = new taskNavigate();
                taskNavigateData.x = 0;
                taskNavigateData.y = 0;
                taskNavigateData.map = 0;
                navigateData.Add(taskNavigateData);
            }
            // 部分配置不是从1开始填写
            for(int i = 0; i < diginfo.taskNavigate.Count; i++)
            {
                if(diginfo.taskNavigate[i].map > 0)
                {
                    taskNavigateData = new taskNavigate();
                    taskNavigateData.map = diginfo.taskNavigate[i].map;
                    taskNavigateData.x = diginfo.taskNavigate[i].x;
                    taskNavigateData.y = diginfo.taskNavigate[i].y;
                    navigateData[i] = taskNavigateData;
                }
            }
            //由于寻路相关问题 加入重复项过滤条件
            List<int> index = new List<int>();
            // Collects each index whose point equals the next one. The indices are removed from
            // the highest down so the earlier ones stay valid. Example: [Z, Z, A, A, B], with Z a
            // zero placeholder, gives indices 0 and 2 and leaves [Z, A, B].
            for (int i = 0; i < navigateData.Count - 1; i++)
            {
                if (navigateData[i].map == navigateData[i + 1].map && navigateData[i].x == navigateData[i + 1].x && navigateData[i].y == navigateData[i + 1].y)
                {
                    index.Add(i);
                }
            }
            for (int i = index.Count - 1; i >= 0; i--)
            {
                navigateData.RemoveAt(index[i]);
            }




            // Unlike the task route, this always trims from the first point on the current map and
            // takes the nearest point on that map without checking IsWhether; with no point on the
            // current map, the whole list is kept.
            for (int i = 0; i < navigateData.Count; i++)
            {
                if (navigateData[i].map == Singleton<Role>.Instance.roleAttr.map)
                {
                    navigateData = navigateData.GetRange(i, navigateData.Count - i);
                    int index_ = 0;
                    float Minvalue = -1;
                    float value = 0;
                    for (int j = 0; j < navigateData.Count; j++)
                    {
                        value = Vector2.Distance(new Vector2(navigateData[j].x, navigateData[j].y), new Vector2(Singleton<Role>.Instance.roleAttr.nowPos.x, Singleton<Role>.Instance.roleAttr.nowPos.y));
                        if (navigateData[j].map == Singleton<Role>.Instance.roleAttr.map)
                        {
                            if (Minvalue == -1 || value < Minvalue)
                            {
                                index_ = j;
                                Minvalue = value;
                            }

                        }

                    }
                    // index_ stays 0 when the first point is the nearest, so GetRange then keeps
                    // the whole trimmed list.
                    navigateData = navigateData.GetRange(index_, navigateData.Count - index_);
                    break;
                }
            }
           
            if(navigateData.Count > 0 && (navigateData[0].x == Singleton<Role>.Instance.roleAttr.nowPos.x && navigateData[0].y == Singleton<Role>.Instance.roleAttr.nowPos.y))
            {
                navigateData.RemoveAt(0);
            }
            if (coroutine != null)
            {
                SingletonMono<CoroutineMgr>.Instance.StopCoroutine(coroutine);
            }
            // These fields are set before the status check, so GoNavigate will replay this dig
            // even if the start below is skipped.
            m_itemIndex = itemIndex;
            m_isDig = true;
            m_id = funcId;
            if (Singleton<Role>.Instance.roleAttr.status != (long)RoleStatus.OUT_BATTLE)
            {
                // The item-use request is sent at the same moment the dig coroutine starts; the
                // coroutine is given the item's digTreasure id and its NPC id.
                ClientSendProtocolMsg.SendItemUse(itemIndex, 1, funcId);
                coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, Singleton<MainLogic>.Instance.m_MainRoleScript.BeginDigNavigate(navigateData, (int)itemInfo.digTreasure, itemInfo.digTreasureNpcId));
            }
        }
    }
}
