/*
 * Coordinates the main role's scene: it tracks the main role object and script, exposes the
 * other-role dictionaries owned by AOIHandler, and drives map switching. SceneTransfer marks a
 * transfer as in progress, stops any earlier map-building and camera coroutines, and starts
 * MapLogic.MapCreate. OnDrawMainMapOKHandle then rebuilds the other roles from
 * Role.Instance.otherRoles, places the main role, and schedules the end of the transfer and a
 * later pool cleanup. The remaining methods refresh, show, hide, move or unload roles through
 * these shared maps.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class MainLogic
{
    public static MainLogic Instance { get { return Singleton<MainLogic>.Instance; } }
    /// <summary>
    /// Both role maps forward to AOIHandler, so changes made here change AOIHandler's state and the
    /// reverse; the code expects them to hold the same keys.
    /// </summary>
    public Dictionary<long, GameObject> m_OtherRoleGoMaps
    {
        get
        {
            return AOIHandler.Instance.m_OtherRoleGoMaps;
        }
    }

    public Dictionary<long, RoleNormalEvent> m_OtherRoleScriptMaps
    {
        get
        {
            return AOIHandler.Instance.m_OtherRoleScriptMaps;
        }
    }

    public RoleNormalEvent m_MainRoleScript;
    public GameObject m_MainRoleGo;
    private MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    public bool isOpenMiniMap = false;
    /// <summary>
    /// Handle of the running MapCreate coroutine, kept so that a new transfer can stop the old one
    /// before starting its own.
    /// </summary>
    private Coroutine m_createMapCoroutine;

    /// <summary>
    /// 某坐标点内最上面的角色层级。
    /// </summary>
    public int SearchHeightSortIndex(int x, int y)
    {
        // Starts at 0, so the result is 0 when no other role stands on the tile or none has a
        // positive sortIndex. For example, roles at (3,4) with sortIndex 2 and 5 give 5. The main
        // role is not checked.
        int highSortIndex = 0;

        foreach (RoleNormalEvent itemScript in m_OtherRoleScriptMaps.Values)
        {
            if (itemScript.m_curPos.x == x 
                && itemScript.m_curPos.y == y 
                && itemScript.sortIndex > highSortIndex)
            {                
                highSortIndex = itemScript.sortIndex;
            }
        }

        return highSortIndex;
    }

    public void ChangeScreenResolution(int width, int height, bool fullScreen = false)
    {
        Screen.SetResolution(width, height, fullScreen);
        // 解决移动端横竖屏切换地图漂移的问题，原因是Brocked状态的相机视口大小是原始的
        SingletonMono<CameraMgr>.Instance.ResetCameraOrthographicSize();
    }

    public void MoveCamera(Transform followTrans)
    {
        CameraFollow.m_FollowGo = followTrans;
    }

    public void RefreshAllOtherRoles()
    {
        foreach (var item in m_OtherRoleScriptMaps)
        {
            // Looks up the object by the script map's key, so every key in the script map must
            // also exist in the object map. The object is activated before its role is refreshed.
            m_OtherRoleGoMaps[item.Key].SetActive(true);
            item.Value.RefreshRole();
        }
    }

    public void RefreshMainRole()
    {
        if (m_MainRoleScript != null)
            m_MainRoleScript.RefreshRole();
    }

    public void SceneTransfer(bool cleanSameMapRoleObj = false)
    {
        if (Role.Instance.isMainRole == false) return;
        // 在同场景切换都没动作
        // 收到的地图数据正常处理。
        if (!Role.Instance.roleAttr.isWarp && !cleanSameMapRoleObj) { return; }
        // Stays true until the first delayed callback in OnDrawMainMapOKHandle clears it.
        Role.Instance.isTransfering = true;
        SingletonMono<GameUIManager>.Instance.CloseUI<UIMapTransferScreen>();
        if (m_MainRoleGo != null)
        {
            // Kills any DOTween tweens on the main role's transform before the map is rebuilt.
            m_MainRoleGo.transform.DOKill();
        }

        // Stopping the previous MapCreate and the camera's coroutine first means only one map
        // build runs, even when transfers arrive back to back.
        if (m_createMapCoroutine != null)
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.Geming, m_createMapCoroutine);
            m_createMapCoroutine = null;
        }

        if (SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine != null)
        {
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.Geming, SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine);
            SingletonMono<CameraMgr>.Instance.m_ExcessiveCoroutine = null;
        }

        m_createMapCoroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.Geming, Singleton<MapLogic>.Instance.MapCreate(cleanSameMapRoleObj));
    }

    public void OnDrawMainMapOKHandle(bool cleanSameMapRoleObj = false)
    {
        Debug.Log("OnDrawMainMapOKHandle");
        // Other roles are cleared and then recreated from the entries in Role.Instance.otherRoles.
        AOIHandler.Instance.ClearAllOtherRoles(cleanSameMapRoleObj, false);
        foreach (var item in Role.Instance.otherRoles)
        {
            AOIHandler.Instance.UpdateOtherRole(item.Key, Role.Instance, true);
        }
        SingletonMono<GameMusicMgr>.Instance.PlayMapBGM();
        RoleLogic.Instance.ShowStaticNpc();

        // Runs after a delay: it ends the transfer flag set by SceneTransfer and closes the
        // loading screen.
        Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, 1, 0, delegate ()
        {
            Role.Instance.isTransfering = false;
            SingletonMono<GameUIManager>.Instance.CloseUI<UILoadingScreen>();
        }).SetDaley(1).StartScheduler();

        // Scheduled with a larger delay than the callback above, so GoManager and the object pool
        // are released after the loading screen has closed.
        Scheduler.Get(SingletonMono<CoroutineMgr>.Instance, 1, 0, delegate ()
        {
            GoManager.Instance.Release();
            PoolManager.Instance.ClearGoPool();
        }).SetDaley(5).StartScheduler();

        // m_MainRoleScript is used without a null check, so the main role must exist before this
        // handler runs.
        m_MainRoleScript.InitRolePos();
        RoleLogic.Instance.ShowStaticNpc();
        Singleton<MainLogic>.Instance.m_MainRoleScript.RefreshRole(false);
        Singleton<MainLogic>.Instance.m_MainRoleScript.resetInitPosFlg(false);
    }

    /// <summary>
    /// 场景复位：复位隐藏掉的角色（摄像头监控的地方隐藏了）
    /// </summary>
    public void ClientRestoreRoleImage()
    {
        // GetIntValue falls back to 0 when the setting is absent, so roles are restored unless
        // ClientHideRole is stored as non-zero. Only entries of type RoleType.ROLE are
        // re-initialised.
        if (LocalStore.GetIntValue("ClientHideRole", 0) == 0 && m_OtherRoleScriptMaps != null)
        {
            foreach (var item in m_OtherRoleScriptMaps.Values)
            {
                if (item.m_Role.roleAttr.roleType == (int)RoleType.ROLE)
                {
                    item.Init(item.m_Role);
                }
            }
        }
    }

    public void CheckNavigate()
    {
        GoNavigateDelay();
    }

    private void GoNavigateDelay()
    {
        // Navigation resumes only when a main role exists and its role is flagged as navigating.
        if (m_MainRoleScript != null && m_MainRoleScript.m_Role.isNavigate)
        {
            RoleNavigate.Instance.GoNavigate();
        }
    }

    ///<summary>
    ///更改主角位置,当不使用寻路 直接走到此坐标点
    /// </summary>
    public bool MainRoleMove(Vector3 _pos)
    {
        // Returns the result of ChangePos; m_MainRoleScript must already be set.
        return  m_MainRoleScript.ChangePos(_pos);     
    }

    ///<summary>
    /// 取消自动寻路
    /// </summary>
    public void CancleXunRoad() {
        if(m_MainRoleScript != null)
        {
            m_MainRoleScript.CanCleNavigate();
        }
    }

    public void SetAllRoleActive(bool flag)
    {
        // Unity's bool conversion also skips a main role object that has been destroyed.
        if (m_MainRoleGo) m_MainRoleGo.SetActive(flag);

        foreach (KeyValuePair<long, GameObject> kvp in m_OtherRoleGoMaps)
        {
            if (kvp.Value != null) kvp.Value.SetActive(flag);
        }
    }

    public void Clear()
    {
        if (m_MainRoleGo != null)
        {
            m_MainRoleGo.GetComponent<RoleNormalEvent>().UnLoad();
            GoManager.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, m_MainRoleGo);
            m_MainRoleGo = null;
        }

        // Each object's script is unloaded before the object goes back to GoManager under the role
        // prefab key. The maps are cleared afterwards because they are AOIHandler's own
        // dictionaries.
        foreach (var item in m_OtherRoleGoMaps)
        {
            item.Value.GetComponent<RoleNormalEvent>().UnLoad();
            GoManager.Instance.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, item.Value);
        }

        m_OtherRoleGoMaps.Clear();
        m_OtherRoleScriptMaps.Clear();
    }
}
