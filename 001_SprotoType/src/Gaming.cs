/*
 * Runs the in-game scene state. On entry it announces that play has started, builds the main game
 * handler, sets up the UI canvases, cameras and time scale, and resumes any pending navigation.
 * Each frame, OnExecute polls the mouse through CheckRaycastHit. A left click near another role
 * becomes a selection broadcast, a left click on a map tile moves the main role, and a right click
 * on a tile turns the main role toward it. On exit it announces that play has ended and closes the
 * game UI group.
 */
using SprotoType;
using System.Collections.Generic;
using UnityEngine;

public class Gaming : IState
{
    public int GetStateId
    {
        get
        {
            return (int)SceneState.Gaming;
        }
    }

    /// <summary>
    /// Taken once, when the state object is built, and used by CheckSelectAllPos. The other
    /// handlers fetch the map logic singleton on each call.
    /// </summary>
    MapLogic m_MapLogic = Singleton<MapLogic>.Instance;

    public void OnEnter(StateEvent data)
    {
        Debug.Log("Gaming OnEnter");
        // Listeners are told that play has begun; OnExit sends false on the same event.
        EventManager.OnGaming.BroadcastMessage(true);

        //主城里创建游戏类
        SingletonTemplate<GameMainHandler>.CreateInstance();

        //关闭战斗UI页面
        SingletonMono<BattleUIMgr>.Instance.SetBattleUICanvas(false);
        //初始化人物头顶UI页面
        SingletonMono<RoleUIMgr>.Instance.SetRoleUICanvas(true);

        //初始化本地key-value对
        LocalStore.InitAll();

        //显示页面
        UITool.ShowMainScene();
        SingletonMono<GameUIManager>.Instance.OpenUI<UIRollTipsRadioScreen>();

        // The loading screen stays up for one second after entry, covering the main scene while it
        // is shown and the camera is reset below.
        Scheduler.DaleyScheduler(1f, () =>
        {
            SingletonMono<GameUIManager>.Instance.CloseUI<UILoadingScreen>();
        });

        SingletonMono<CameraMgr>.Instance.SwicthMode(CameraMode.Main);
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();

        // The game speed is reset to the configured normal value on every entry.
        Time.timeScale = Common.m_Configs.GetConfig().normalSpeed;

        //检查是否要继续寻路
        Singleton<MainLogic>.Instance.CheckNavigate();
    }

    public void OnExecute(StateEvent data)
    {
        CheckRaycastHit();
    }

    public void OnExit(StateEvent data)
    {
        //触发游戏外界面开启
        EventManager.OnGaming.BroadcastMessage(false);

        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Game);
    }

    /// <summary>
    /// 检查是否选中玩家
    /// </summary>
    private void CheckSelectRole()
    {
        // A zero vector means no left-button release this frame, so the method does nothing.
        Vector3 mPos = Mouse.IsLeftButtonUp(SingletonMono<CameraMgr>.Instance.ObjCamera);
        if (mPos == Vector3.zero) return;
        Vector2 worldPos = Singleton<MapLogic>.Instance.WorldToMap(mPos);

        // Every other role within one map unit of the click is collected. For example, a click at
        // (2.5, 4) picks a role at (3, 4.5), whose distance is about 0.71.
        Dictionary<GameObject, bool> selectRoles = new Dictionary<GameObject, bool>();

        foreach (RoleNormalEvent roleNormalEvent in SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps.Values)
        {
            if (Vector2.Distance(worldPos, roleNormalEvent.m_curPos) < 1)
            {
                selectRoles[roleNormalEvent.gameObject] = true;
            }
        }

        // The dictionary is broadcast even when it is empty.
        EventManager.OnShowSelectRole.BroadcastMessage(selectRoles);
        selectRoles.Clear();
    }

    /// <summary>
    /// 检查是否选中Tile，如果选中就通知Role去消息
    /// </summary>
    private void CheckSelectTile()
    {
        // Unlike role selection, this reacts to the button press, read through the tile camera.
        Vector3 mPos = Mouse.IsLeftButtonDown(SingletonMono<CameraMgr>.Instance.TileCamera);
        if (mPos == Vector3.zero) return;
        Vector2 worldPos = Singleton<MapLogic>.Instance.WorldToMap(mPos);
        List<GameObject> go = new List<GameObject>();

        // Tiles are keyed by x, then y, so a tile sits at (outer key, inner key). The scan stops
        // at the tile whose cell holds the click, within half a cell on each axis. A click at
        // (3.4, 5.2) matches tile (3,5).
        foreach (var tilesAtX in Singleton<MapLogic>.Instance.m_TileGameObject)
        {
            bool findFlag = false;
            foreach (var tile in tilesAtX.Value)
            {
                Vector2 tilePos = new Vector2(tilesAtX.Key, tile.Key);
                if (Mathf.Abs(worldPos.x - tilePos.x) <= 0.5f && Mathf.Abs(worldPos.y - tilePos.y) <= 0.5f)
                {
                    go.Add(tile.Value.gameObject);
                    findFlag = true;
                    break;
                }
            }
            if (findFlag)
            {
                break;
            }
        }

        // A matched tile moves the role only while it is idle and not transferring. A click that
        // matches no tile goes to CheckSelectAllPos instead.
        if (go != null && go.Count > 0)
        {
            if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.ROLE_STATUS_IDLE && !Singleton<Role>.Instance.isTransfering)
            {
                go[0].GetComponent<MapTilePrefab>().MoveRole(true);
            }
            go.Clear();
        }
        else
        {
            CheckSelectAllPos(worldPos);
        }
    }

    private void CheckSelectAllPos(Vector3 mPos)
    {
        // Free movement to any clicked point is allowed only on maps flagged for self-NPC mode,
        // and only under the same idle, not-transferring condition used for tile clicks.
        if (!m_MapLogic.m_CurMapInfo.isSelfNPCMode)
        {
            return;
        }
        if (Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.ROLE_STATUS_IDLE && !Singleton<Role>.Instance.isTransfering)
        {
            m_MapLogic.MoveRoleBySelfNPCMod(mPos);
        }
    }

    /// <summary>
    /// 检查是否选中UI角色
    /// </summary>
    private void CheckSelectUIRole()
    {
        // Clicks through the UI role camera are hit-tested with a zero-direction 2D raycast, so
        // every collider under the point is returned. Each one carrying a UIRoleNormalEvent gets
        // ClickRole.
        Vector3 mPos = Mouse.IsLeftButtonUp(SingletonMono<CameraMgr>.Instance.UIRoleCamera);
        if (mPos == Vector3.zero) return;

        RaycastHit2D[] hit2D = Physics2D.RaycastAll(mPos, Vector2.zero);
        if (hit2D.Length == 0)
        {
            return;
        }

        foreach (RaycastHit2D rayHit in hit2D)
        {
            if (rayHit.collider != null)
            {
                UIRoleNormalEvent uiRoleNormalEvent = rayHit.collider.GetComponent<UIRoleNormalEvent>();
                if (uiRoleNormalEvent != null)
                {
                    uiRoleNormalEvent.ClickRole();
                }
            }
        }
    }

    private void CheckRightMouse()
    {
        // A right-button release uses the same tile scan as CheckSelectTile. A matched tile only
        // turns the main role and never moves it.
        Vector3 mPos = Mouse.IsRightButtonUp(SingletonMono<CameraMgr>.Instance.TileCamera);
        if (mPos == Vector3.zero) return;
        Vector2 worldPos = Singleton<MapLogic>.Instance.WorldToMap(mPos);
        List<GameObject> go = new List<GameObject>();

        foreach (var tilesAtX in Singleton<MapLogic>.Instance.m_TileGameObject)
        {
            bool findFlag = false;
            foreach (var tile in tilesAtX.Value)
            {
                Vector2 tilePos = new Vector2(tilesAtX.Key, tile.Key);
                if (Mathf.Abs(worldPos.x - tilePos.x) <= 0.5f && Mathf.Abs(worldPos.y - tilePos.y) <= 0.5f)
                {
                    go.Add(tile.Value.gameObject);
                    findFlag = true;
                    break;
                }
            }
            if (findFlag)
            {
                break;
            }
        }

        if (go != null && go.Count > 0)
        {
            ChangeMainRoleDir(go[0].GetComponent<MapTilePrefab>().m_Pos);
        }
    }

    /// <summary>
    /// Role selection, left-click tile handling and right-click turning are each checked once per
    /// frame, in that order.
    /// </summary>
    private void CheckRaycastHit()
    {
        CheckSelectRole();
        CheckSelectTile();
        
        CheckRightMouse();
    }

    /// <summary>
    /// 改变主角方向
    /// </summary>
    private void ChangeMainRoleDir(Vector3 pos)
    {
        // The facing is derived from the role's current map position toward the target tile.
        DirEnum nowDir = Singleton<BattleLogic>.Instance.GetDirWithPos(new Vector3(Singleton<Role>.Instance.roleAttr.nowPos.x, Singleton<Role>.Instance.roleAttr.nowPos.y), pos);

        // If the facing has not changed, the method returns, so no redraw or server message is
        // sent.
        if ((int)nowDir == Singleton<Role>.Instance.roleAttr.dir) return;

        Singleton<Role>.Instance.roleAttr.dir = (int)nowDir;

        Singleton<MainLogic>.Instance.m_MainRoleScript.ChangeDir();

        // The local attribute and the role's visuals are updated before the server is told of the
        // new direction.
        ClientSendProtocolMsg.SendRoleDirChange((int)nowDir);

    }
}
