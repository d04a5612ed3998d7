/*
 * Drives the map panel. It shows the current map name and the role's position, opens the transfer
 * screen, toggles a mini-map view and zooms its camera. OnInit binds the buttons, starts a
 * scheduler that calls OnUpdate, and subscribes to map-draw events. OnDestroy stops that
 * scheduler, unsubscribes and closes the mini-map camera, so the two methods must stay paired.
 * OnUpdate polls the module state and the role's position instead of waiting for events.
 */
using UnityEngine;
using Framework;
using UnityEngine.UI;
using TMPro;

public class MapPanelScreen : SubScreenBase
{
    private MapPanelCtrl m_Ctrl;
    private Scheduler scheduler;
    /// <summary>
    /// Caches the last shown map and position so the label is rebuilt only on change; all three
    /// start at zero.
    /// </summary>
    private int mapId;
    private int mapX;
    private int mapY;

    public MapPanelScreen(UISubCtrlBase _ctrl, ScreenParameter parameter) : base(_ctrl, parameter)
    {
        m_Ctrl = ctrl as MapPanelCtrl;

    }

    protected override void OnInit()
    {
        base.OnInit();
        m_Ctrl.btnOpen.onClick.AddListener(OnClickOpen);
        m_Ctrl.btnSmallMap.onClick.AddListener(OnClickSmallMap);
        m_Ctrl.btnAdd.onClick.AddListener(OnClickADD);
        m_Ctrl.btnSub.onClick.AddListener(OnClickjian);
        m_Ctrl.smallMap.SetActive(false);
        scheduler = Scheduler.Get(CoroutineMgr.Instance, -1, 0.5f, OnUpdate).StartScheduler();
        EventManager.OnMapDrawOk.AddEventListener(OnMapDrawOk);
        m_Ctrl.txtMapName.text = MapLogic.Instance.m_CurMapInfo.mapName;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        scheduler.StopScheduler();
        EventManager.OnMapDrawOk.RemoveListener(OnMapDrawOk);
        CameraMgr.Instance.closeMiniMapCam();
    }

    private void OnMapDrawOk(long mapId)
    {
        m_Ctrl.txtMapName.text = MapLogic.Instance.m_CurMapInfo.mapName;
    }

    private void OnClickOpen()
    {
        SingletonMono<GameUIManager>.Instance.OpenUI<UIMapTransferScreen>(null, true);
    }

    public void OnClickADD()
    {
        // Zooms in by shrinking the orthographic size one step, keeping it at least 1: from 1 it
        // drops to 0 and is reset to 1.
        CameraMgr.Instance.MiniCamera.orthographicSize--;
        if (CameraMgr.Instance.MiniCamera.orthographicSize <= 0)
        {
            CameraMgr.Instance.MiniCamera.orthographicSize = 1;
        }
    }

    public void OnClickjian()
    {
        // Zooms out one step, capped at 20: from 20 it becomes 21 and is set back to 20.
        CameraMgr.Instance.MiniCamera.orthographicSize++;
        if (CameraMgr.Instance.MiniCamera.orthographicSize > 20)
        {
            CameraMgr.Instance.MiniCamera.orthographicSize = 20;
        }
    }

    private void OnClickSmallMap()
    {
        m_Ctrl.smallMap.SetActive(!m_Ctrl.smallMap.activeSelf);
        if (m_Ctrl.smallMap.activeSelf)
        {//如果是激活地图状态，显示和给地图上摄像机渲染
            MiniMapManager.Instance.SetRawImage(m_Ctrl.raw);
            CameraMgr.Instance.SwicthMode(CameraMode.MiniMap);
        }
        else
        {//如果是需隐藏地图状态，切回主摄像机
            CameraMgr.Instance.SwicthMode(CameraMode.Main);
        }
    }

    private void OnUpdate()
    {
        // Checked on every tick, so the transfer button follows changes to the module's enabled
        // state.
        m_Ctrl.btnOpen.interactable = ModuleManager.Instance.IsModuleEnable(ModuleType.Transfer);

        // While nowPos is null the label keeps its old text.
        if (Role.Instance.roleAttr.nowPos != null)
        {
            if (mapId != MapLogic.Instance.m_CurMapInfo.mapId || mapX != Role.Instance.roleAttr.nowPos.x ||
                mapY != Role.Instance.roleAttr.nowPos.y)
            {
                m_Ctrl.txtMapPos.text =
                    $"{MapLogic.Instance.m_CurMapInfo.mapId}:{Role.Instance.roleAttr.nowPos.x},{Role.Instance.roleAttr.nowPos.y}";
                mapId = MapLogic.Instance.m_CurMapInfo.mapId;
                mapX = (int)Role.Instance.roleAttr.nowPos.x;
                mapY = (int)Role.Instance.roleAttr.nowPos.y;
            }
        }
    }
}
