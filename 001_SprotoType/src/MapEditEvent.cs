/*
 * Drives a map-editing scene: it loads every asset bundle, then lets an editor walk the main role
 * across a map by clicking tiles or warping to typed coordinates. The UI handlers (the *EditEnd
 * methods) only store parsed ids and coordinates. LoadMap spawns the role, so it must run before
 * MoveRole, WarpTo, tile or building edits. Tiles and buildings are placed or removed at the
 * role's current cell through MapLogic. Save serialises the current map's tile and building grids
 * into a binary file, and Screenshot captures the view with the role and UI hidden.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class MapEditEvent : MonoBehaviour
{


    /// <summary>
    /// Field initialisers run when Unity constructs the component, so these singletons are fetched
    /// before Awake.
    /// </summary>
    private Role m_MainRole = Singleton<Role>.Instance;
    private MapLogic m_MapLogic = Singleton<MapLogic>.Instance;
    private MainLogic m_MainLogic = Singleton<MainLogic>.Instance;
    private GoManager m_GoManager = Singleton<GoManager>.Instance;
    private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
    /// <summary>
    /// Tiles hit by this frame's click; it is filled by CheckCamreRaycast and emptied again in
    /// CheckRaycastHit every frame.
    /// </summary>
    private List<GameObject> m_RaycastMapTileList = new List<GameObject>();

    private long m_MapId = 0;
    private int m_TileId = 0;
    private int m_BuildingId = 0;

    private GameObject m_RoleGo = null;

    /// <summary>
    /// Static, so other code can see that the editor scene is active; Awake turns it on and nothing
    /// here turns it off.
    /// </summary>
    public static bool m_EditMapMode = false;

    private Camera m_TileCamera;

    private void Awake()
    {
        Common.InitConfigsData(true);
        Singleton<AssetBundleMgr>.Instance.Init(false);
        m_EditMapMode = true;
        this.m_TileCamera = GameObject.Find("TileCamera").GetComponent<Camera>();
    }

    // Use this for initialization
    void Start()
    {
        StartCoroutine(this.LoadAssert());
    }

    private void OnDisable()
    {

    }

    // Update is called once per frame
    void Update()
    {
        this.CheckRaycastHit();
    }

    /// <summary>
    /// Mouse.IsLeftButtonUp yields Vector3.zero when there is no click to handle, so nothing is
    /// collected on those frames.
    /// </summary>
    private void CheckCamreRaycast(Camera camera, bool noUICheck = false, bool onlyUIRole = false)
    {
        Vector3 hitPos = Mouse.IsLeftButtonUp(camera, noUICheck);
        if (hitPos != Vector3.zero)
        {
            // RaycastAll returns every collider under the point, so stacked objects can all be
            // hit; only objects named like instantiated MapTile prefabs are kept.
            RaycastHit2D[] hits = Physics2D.RaycastAll(hitPos, Vector3.forward);
            if (hits.Length == 0)
            {
                return;
            }
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider != null)
                {
                    string name = hit.transform.gameObject.name;
                    if (!onlyUIRole)
                    {
                        if (name.Equals("MapTile(Clone)"))
                        {
                            this.m_RaycastMapTileList.Add(hit.transform.gameObject);
                        }
                    }
                }
            }
        }
    }

    private void CheckRaycastHit()
    {
        this.CheckCamreRaycast(this.m_TileCamera);
        if (this.m_RaycastMapTileList.Count > 0)
        {
            // Only the first collected tile gets the move, and the argument false keeps the role's
            // walk restrictions in force.
            this.m_RaycastMapTileList[0].GetComponent<MapTilePrefab>().MoveRole(false);
        }
        this.m_RaycastMapTileList.Clear();
    }


    IEnumerator LoadAssert()
    {
        foreach (KeyValuePair<AssetBundleEnum, AssetBundleMgr.PrefabNameInfo> info in this.m_AssetBundleMgr.m_PrefabNames)
        {
            // The bundle is read starting AssetBundleMgr.offsetValue bytes into its file, which is
            // Unity's offset parameter for LoadFromFileAsync.
            ulong offset = 0 * (00) + AssetBundleMgr.offsetValue;
            AssetBundleCreateRequest asyncAssetBundle = AssetBundle.LoadFromFileAsync(Common.GetAssetBundleRealPath(info.Value.prefabName), 0, offset);
            // Bundles load one after another, each awaited before the next; the atlas prefab is
            // loaded only after all of them are stored.
            yield return asyncAssetBundle;
            AssetBundle bundle = asyncAssetBundle.assetBundle;
            this.m_AssetBundleMgr.PrefabAssetBundle[info.Key] = bundle;
        }
        this.m_AssetBundleMgr.LoadAtlasPrefab();
    }

    /// <summary>
    /// Teleports the role to map cell (x, y). It needs m_RoleGo, which LoadMap creates.
    /// </summary>
    public void MoveRole(long x, long y)
    {
        RoleNormalEvent roleEvent = this.m_RoleGo.GetComponent<RoleNormalEvent>();
        this.m_RoleGo.transform.position = m_MapLogic.MapToWorld(x, y);
        roleEvent.m_PrivotRolePos = this.m_RoleGo.transform.position;
        // The previous position is read before nowPos is overwritten, so MapMove gets both the
        // delta and the origin; moving from (2,3) to (5,1) calls MapMove(3, -2, 2, 3).
        int preX = (int)roleEvent.m_Role.roleAttr.nowPos.x;
        int preY = (int)roleEvent.m_Role.roleAttr.nowPos.y;
        m_MapLogic.MapMove((int)x - preX, (int)y - preY, preX, preY);
        roleEvent.m_Role.roleAttr.nowPos.x = x;
        roleEvent.m_Role.roleAttr.nowPos.y = y;
    }


    public void LoadMap()
    {
        // Nothing happens when no positive map id has been entered or when that map is already the
        // current one.
        if (this.m_MapId <= 0)
        {
            return;
        }
        if (this.m_MapLogic.m_CurMapInfo != null && this.m_MapId == this.m_MapLogic.m_CurMapInfo.mapId)
        {
            return;
        }
        if (this.m_RoleGo != null)
        {
            // The old role object goes back to the pool before a fresh one is popped for the new
            // map.
            this.m_GoManager.PushGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, this.m_RoleGo, null);
        }
        this.m_MainRole.roleAttr.map = m_MapId;
        // The role always starts at cell (0,0) of a newly loaded map.
        this.m_MainRole.roleAttr.nowPos = new SprotoType.RoleAttr.RolePos();
        this.m_MainRole.roleAttr.nowPos.x = 0;
        this.m_MainRole.roleAttr.nowPos.y = 0;
        this.m_MainRole.roleAttr.imageId = 100000;
        this.m_RoleGo = this.m_GoManager.PopGameObject(AssetBundleEnum.ROLE_NORMAL_PREFAB, this.m_GoManager.PopRoleCallback, "Role");
        this.m_RoleGo.GetComponent<RoleNormalEvent>().Init(m_MainRole);
        Singleton<MainLogic>.Instance.MoveCamera(this.m_RoleGo.transform);
        this.m_MapLogic.OnDrawMainMap(this);

    }


    public void LoadTile()
    {
        if (this.m_TileId <= 0)
        {
            return;
        }
        // The tile is set at the cell the role stands on; a non-positive tile id does nothing.
        this.m_MapLogic.SetMapTile((int)this.m_MapId, (int)this.m_MainRole.roleAttr.nowPos.x, (int)this.m_MainRole.roleAttr.nowPos.y, this.m_TileId);
    }


    public void LoadBuilding()
    {
        if (this.m_BuildingId <= 0)
        {
            return;
        }
        this.m_MapLogic.SetMapBuilding((int)this.m_MapId, (int)this.m_MainRole.roleAttr.nowPos.x, (int)this.m_MainRole.roleAttr.nowPos.y, this.m_BuildingId);
    }

    public void Screenshot()
    {
        GameObject.Find("MainCamera").GetComponent<CoroutineEvent>().StartCoroutine(this.StartScreenshot());
    }

    /// <summary>
    /// The role and the UI are hidden for a frame before the capture and shown again two frames
    /// later, so they are left out of the written image.
    /// </summary>
    IEnumerator StartScreenshot()
    {
        GameObject role = GameObject.Find("RoleNormal(Clone)");
        role.SetActive(false);
        GameObject uiRoot = GameObject.Find("MainCamera/UIRoot");
        uiRoot.SetActive(false);
        yield return null;
        ScreenCapture.CaptureScreenshot("Assets/Texture/MapBg/" + System.DateTime.Now.ToString("yyyy-MM-dd_HH：mm：ss") + ".jpg");
        yield return null;
        yield return null;
        uiRoot.SetActive(true);
        role.SetActive(true);
    }

    public void Save()
    {
        if (this.m_MapId <= 0)
        {
            return;
        }
        // The layout is a 44-byte header, then width*height 2-byte tile ids, then width*height
        // 2-byte building ids. A 3x2 map gives 44+3*2*4 = 68 bytes.
        byte[] mapArray = new byte[44 + this.m_MapLogic.m_CurMapInfo.width * this.m_MapLogic.m_CurMapInfo.height * 4];
        int index = 0;
        byte[] transferPoint = System.BitConverter.GetBytes((short)this.m_MapLogic.m_CurMapInfo.mapId);
        // BitConverter emits host byte order; reversing it gives big-endian on little-endian
        // hosts. The map id sits at byte 6 and width and height at bytes 40 and 42; other header
        // bytes stay zero.
        System.Array.Reverse(transferPoint);
        transferPoint.CopyTo(mapArray, 6);
        index = 40;
        byte[] width = System.BitConverter.GetBytes((short)this.m_MapLogic.m_CurMapInfo.width);
        System.Array.Reverse(width);
        width.CopyTo(mapArray, index);
        index += 2;
        byte[] height = System.BitConverter.GetBytes((short)this.m_MapLogic.m_CurMapInfo.height);
        System.Array.Reverse(height);
        height.CopyTo(mapArray, index);
        index += 2;
        for (int i = 0; i < this.m_MapLogic.m_CurMapInfo.mapTile.GetLength(0); i++)
        {
            for (int j = 0; j < this.m_MapLogic.m_CurMapInfo.mapTile.GetLength(1); j++)
            {
                byte[] data = System.BitConverter.GetBytes((short)this.m_MapLogic.m_CurMapInfo.mapTile[i, j]);
                System.Array.Reverse(data);
                // Dimension 0 is treated as x and dimension 1 as y, stored row by row: in a 3-wide
                // map, cell [2,1] lands at 44+(1*3+2)*2 = 54.
                data.CopyTo(mapArray, index + (j * this.m_MapLogic.m_CurMapInfo.width + i) * 2);
            }
        }
        // The building grid starts right after the tile grid, at 44+width*height*2.
        index += this.m_MapLogic.m_CurMapInfo.width * this.m_MapLogic.m_CurMapInfo.height * 2;
        for (int i = 0; i < this.m_MapLogic.m_CurMapInfo.mapBuilding.GetLength(0); i++)
        {
            for (int j = 0; j < this.m_MapLogic.m_CurMapInfo.mapBuilding.GetLength(1); j++)
            {
                byte[] data = System.BitConverter.GetBytes((short)this.m_MapLogic.m_CurMapInfo.mapBuilding[i, j]);
                System.Array.Reverse(data);
                data.CopyTo(mapArray, index + (j * this.m_MapLogic.m_CurMapInfo.width + i) * 2);
            }
        }
        using (FileStream fs = File.OpenWrite("Assets/MapData/" + this.m_MapLogic.m_CurMapInfo.mapId.ToString() + ".txt"))
        {
            fs.Write(mapArray, 0, mapArray.Length);
        }
    }

    public void RemoveBuilding()
    {
        this.m_MapLogic.RemoveMapBuilding((int)this.m_MapId, (int)this.m_MainRole.roleAttr.nowPos.x, (int)this.m_MainRole.roleAttr.nowPos.y);
    }

    public void RemoveTile()
    {
        this.m_MapLogic.RemoveMapTile((int)this.m_MapId, (int)this.m_MainRole.roleAttr.nowPos.x, (int)this.m_MainRole.roleAttr.nowPos.y);
    }

    public void MapEditEnd(string mapId)
    {
        if (string.IsNullOrEmpty(mapId))
        {
            return;
        }
        // Convert.ToInt64 throws on non-numeric text; an empty input keeps the previous id.
        this.m_MapId = System.Convert.ToInt64(mapId);
    }

    public void TileEditEnd(string tileId)
    {
        if (string.IsNullOrEmpty(tileId))
        {
            return;
        }
        this.m_TileId = System.Convert.ToInt32(tileId);
    }

    public void BuildingEditEnd(string buildingId)
    {
        if (string.IsNullOrEmpty(buildingId))
        {
            return;
        }
        this.m_BuildingId = System.Convert.ToInt32(buildingId);
    }


    private int m_WarpX;
    private int m_WarpY;

    /// <summary>
    /// The warp coordinates keep their last values until WarpTo uses them.
    /// </summary>
    public void PointXEditEnd(string x)
    {
        if (!string.IsNullOrEmpty(x))
        {
            this.m_WarpX = System.Convert.ToInt32(x);
        }
    }

    public void PointYEditEnd(string y)
    {
        if (!string.IsNullOrEmpty(y))
        {
            this.m_WarpY = System.Convert.ToInt32(y);
        }
    }

    public void WarpTo()
    {
        this.MoveRole(this.m_WarpX,this.m_WarpY);
    }

}
