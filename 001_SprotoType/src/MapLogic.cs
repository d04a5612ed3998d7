/*
 * Loads an isometric tile map from a binary blob, builds tile and building objects in a window
 * around the role, and keeps a pathfinding grid in step with them. A load (the MapCreate or
 * MapCreateByTool coroutine, or the synchronous ReadMapInfo) first clears the previous map. It
 * then parses width, height and two 16-bit layers into MapInfo and sizes m_TilePoint. Next,
 * FindVertex computes the window that InitMapMesh fills through NewTile and NewBuilding. As the
 * role walks, MapMove shifts that window one column or row at a time, returning far objects to the
 * pool and creating new ones at the leading edge. Tiles, buildings, warp points, NPC walls and ban
 * cells all write wall flags into the shared m_TilePoint grid, so the order they run in decides a
 * cell's final walkability; Clear resets everything while m_isCleaning blocks creation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using DG.Tweening;

// 地图处理
public class MapLogic
{
    /// <summary>
    /// Forwards to the shared Singleton&lt;MapLogic&gt; instance, so every caller works on the same
    /// loaded map state.
    /// </summary>
    public static MapLogic Instance { get { return Singleton<MapLogic>.Instance; } }
    /// <summary>
    /// Static, so it is shared by every load: FindVertex loads this many tiles beyond each screen
    /// half, and MapMove unloads edge rows and columns once the role is farther than this from
    /// them. MapCreateByTool overwrites it with the larger map dimension, and that value stays for
    /// later loads.
    /// </summary>
    public static int m_OutTileCheck = 30; //外部加载多少块
    public static int m_SearchSize = 30;
    public static int m_GCTimes = 0;
	//地图信息
	public class MapInfo
	{
		/// <summary>
		/// Holds one parsed map; mapId is the requested map even when the tile data came from a
		/// remapped id, so name, background and ban lookups use the requested id.
		/// </summary>
		public int mapId;		//地图ID
		public string mapName;	//地图名字
		public int width;		//宽
		public int height;		//高
		/// <summary>
		/// Both grids are indexed [x, y] with x below width and y below height; only ids above 99
		/// produce objects, apart from empty tiles made for zero ids in self-NPC mode.
		/// </summary>
		public int[,] mapTile;	//地图背景图块
		public int[,] mapBuilding; //建筑图块
		/// <summary>
		/// MinX..MaxX and MinY..MaxY bound the loaded window of tile indices; FindVertex sets them
		/// and MapMove shifts them, clamped to 0 and to width - 1 or height - 1.
		/// </summary>
		public int MaxX;	//当前显示图块第一行
		public int MaxY;	//当前显示图块最后一行
		public int MinX;	//第一列
		public int MinY;	//显示最后一列
        public int mapBg; //大地图背景ID
        public int fightBg; //战斗背景ID
        /// <summary>
        /// When true, tiles whose id is 0 still get an empty tile object in NewTile;
        /// MapCreateByTool forces it on, and MoveRoleBySelfNPCMod moves the role only when it is
        /// set.
        /// </summary>
        public bool isSelfNPCMode; //是否自己处理过npc阻挡的地图
        public string mapTxName; //地图音乐
        public bool isBanSpeedUp; //是否禁止
        /// <summary>
        /// Maps x to the y values of cells that must be walls; filled from config without
        /// duplicates, applied by SetBanPos, checked inside building footprints, and emptied by
        /// Clear.
        /// </summary>
        public Dictionary<int, List<int>> banPosList = new Dictionary<int, List<int>>();
    }
	
	
	public int m_LastMap = 0;	//上次地图ID
	/// <summary>
	/// Half tile sizes in pixel units; MapToWorld and WorldToMap divide by 100 to get world units,
	/// and FindVertex walks the screen in steps of twice these values.
	/// </summary>
	private float m_TileX = 32f; 	//图块宽度的一半
	private float m_TileY = 23f; 	//图块高度的一半
	/// <summary>
	/// Seconds per world unit of path length, used by CacleMoveTime.
	/// </summary>
	private float m_MoveSpeed = 0.33f; //180 除以 545 移动速度
	private MapMgr m_MapMgr = Singleton<MapMgr>.Instance;
	//AssetBundle的管理类
	private AssetBundleMgr m_AssetBundleMgr = Singleton<AssetBundleMgr>.Instance;
	//-----------------------------------  用于寻路的临时变量     -----------------------
    private int m_UpFromX;
	/// <summary>
	/// Corner indices of the four quadrants that FindVertex computes around the role and
	/// InitMapMesh then fills; each From/To pair bounds one quadrant in x and in y.
	/// </summary>
	private int m_UpFromY;
	private int m_LeftFromX;
	private int m_LeftFromY;
	private int m_RightFromX;
	private int m_RightFromY;
	private int m_BottomFromX;
	private int m_BottomFromY;
	private int m_UpToX;
	private int m_UpToY;
	private int m_LeftToX;
	private int m_LeftToY;
	private int m_RightToX;
	private int m_RightToY;
	private int m_BottomToX;
	private int m_BottomToY;

	// 存储路径 用二重数组实现
	public bool m_readMapOk = false;
	/// <summary>
	/// Sized width by height at each load. A cell stays null until a tile, building, NPC wall or
	/// ban entry creates its node, and CheckPointValid reports null cells as invalid. Clear sets
	/// the grid to null.
	/// </summary>
	public AStarPathNode[,] m_TilePoint;
	
	//加载了的地图块
	public Dictionary<int, Dictionary<int, MapTilePrefab>> m_TileGameObject = new Dictionary<int, Dictionary<int, MapTilePrefab>>();
	//传送点
	private Dictionary<int, Dictionary<int, GameObject>> m_WarpPointGameObject = new Dictionary<int, Dictionary<int, GameObject>>();
	//加载了的建筑物
	public Dictionary<int, Dictionary<int, MapBuildingPrefab>> m_BuildingGameObject = new Dictionary<int, Dictionary<int, MapBuildingPrefab>>();
	private List<ObjInfo> m_BuildingRoleOrder = new List<ObjInfo>();
	
	/// <summary>
	/// Pool that NewTile and NewBuilding take objects from and DeleteTile and DeleteBuilding return
	/// them to.
	/// </summary>
	GoManager m_GoManager = Singleton<GoManager>.Instance;

    /// <summary>
    /// Delayed call to UnloadCharAsset, started after a coroutine load succeeds; every load stops a
    /// pending one before it starts work.
    /// </summary>
    private Scheduler m_Scheduler;

    /// <summary>
    /// True only while Clear runs; NewTile, NewBuilding and MapMove return at once while it is set.
    /// </summary>
    private bool m_isCleaning;

    /// <summary>
    /// Replaced by every load and set to null when a layer read comes up short; Clear keeps the
    /// object but drops its grids.
    /// </summary>
    public MapInfo m_CurMapInfo;
    /// <summary>
    /// Keyed by x, each list holds the y values of NPC wall cells; loads empty it only when the
    /// target map differs from m_LastMap, so a reload of the same map keeps it.
    /// </summary>
    public Dictionary<long,List<long>> m_npcWallList = new Dictionary<long, List<long>>(); //<x,<y>>
    /// <summary>
    /// 地图坐标与世界坐标的转换
    /// </summary>
    /// <param name="_x"></param>
    /// <param name="_y"></param>
    /// <returns></returns>
    public Vector3 MapToWorld(float _x , float _y){
        // Isometric projection: screen x grows with x+y and screen y with x−y, both scaled by
        // 1/100, with y lowered a further 0.23. Example (10, 4): x = 14·32/100 = 4.48, y = (6·23 −
        // 23)/100 = 1.15.
        return new Vector3(((_x)+(_y))*m_TileX/100f , (((_x)-(_y))*m_TileY - 23)/100f);
    }

    /// <summary>
    /// 屏幕坐标转地图坐标算法
    /// </summary>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    public Vector3 WorldToMap(Vector3 worldPos)
    {
        // Solves the projection for x and y, without its 0.23 downward shift. Example: world
        // (4.48, 1.38) gives x = (4.48·23 + 1.38·32)/14.72 = 10 and y = (103.04 − 44.16)/14.72 =
        // 4.
        var x = (worldPos.x * m_TileY + worldPos.y * m_TileX) / (2 * m_TileX * m_TileY /100f);
        var y = (worldPos.x * m_TileY - worldPos.y * m_TileX) / (2 * m_TileX * m_TileY /100f);
        return new Vector3(x, y);
    }

    /// <summary>
    /// 现实坐标轴转二维表数据坐标轴
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    private Vector2 staggeredCoordForPosition(Vector2 position)
    {
        //等轴图块的大小 宽高
        var tileSizeW = m_TileX;
        var tileSizeH = m_TileY;

        //计算实际到2D数组里面的位置
        int y1 = (int)(m_CurMapInfo.height - position.y / tileSizeH + position.x / tileSizeW - m_CurMapInfo.width / 2 / 100);
        // width / 2 / 100 is integer arithmetic, so a width of 300 contributes 1 and a width of
        // 150 contributes 0; the position itself is divided by the half tile sizes.
        int x = (int)(m_CurMapInfo.height - position.y / tileSizeH - position.x / tileSizeW  + m_CurMapInfo.width / 2 / 100);
        // The first component comes from the formula that adds position.x / tileSizeW, the second
        // from the one that subtracts it; the int casts truncate both toward zero.
        return new Vector2(y1 , x);
    }

    /// <summary>
    /// 数据制表转实际的世界坐标位置
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    private Vector2 positionForStaggeredCoord(Vector2 position)
    {
        var tileSizeW = m_TileX;
        var tileSizeH = m_TileY;
        
        /// Xw = (X + Y)W/2
        var wx = (position.x + m_CurMapInfo.width / 2 - m_CurMapInfo.height) * tileSizeW * tileSizeH;

        /// Yw = (-X + Y)H/2
        var wy = (-position.y + m_CurMapInfo.width / 2 + m_CurMapInfo.height) * tileSizeW * tileSizeH;
        // wx and wy both carry a factor of tileSizeW·tileSizeH, which these divisions cancel;
        // width / 2 is integer division here too, so an odd width drops half a tile.
        float y = (wx + wy) / 2/tileSizeH/100;
        float x = (wy - wx) / 2/tileSizeW/100;
        return new Vector2( y , x);
    }
    /// <summary>
    /// Each x step lowers the order by 100 and each y step raises it by 50; example (3, 2) gives
    /// −(300 − 100) = −200.
    /// </summary>
    public int GetSortingOrder(int x, int y)
    {
        return (-(x * 100 - y * 50));
    }
    /// <summary>
    /// Per-cell counter read by SortingOrderByLastPos; emptied at the start of every coroutine
    /// load.
    /// </summary>
    private Dictionary<Vector2Int, int> _sortMap = new Dictionary<Vector2Int, int>();
    private void SortingOrderByLastPos(Vector2Int lastpos)
    {
        // Only a cell with a positive count is handled: each call uses up one count and then calls
        // FalleOrder on every other role whose m_curPos equals that cell.
        if (_sortMap.ContainsKey(lastpos) && _sortMap[lastpos] > 0)
        {
            _sortMap[lastpos] -= 1;
            foreach (var obj in SingletonTemplate<AOIHandler>.Instance.m_OtherRoleScriptMaps)
            {
                var roleobj = obj.Value;
                if (roleobj.m_curPos.x == lastpos.x && roleobj.m_curPos.y == lastpos.y)
                {
                    roleobj.FalleOrder();
                }
            }
        }
    }
    public int GetSortingOrder(RoleNormalEvent role)
    {
        // The position is truncated to whole tiles first, and the y weight here is 51 against 50
        // in the integer overload. Example m_curPos (3.7, 2.2) becomes (3, 2), giving −(300 − 102)
        // = −198.
        Vector2Int intPos = new Vector2Int ( (int) role.m_curPos.x, (int) role.m_curPos.y);
        
        //计算出这个屏幕坐标点对应的Order值
        return (-(intPos.x * 100 - intPos.y * 51));
    }

    /// <summary>
    /// 计算移动的时间
    /// </summary>
    /// <param name="_endPos"></param>
    /// <param name="_startPos"></param>
    /// <returns></returns>
    public float CacleMoveTime(Vector3[] movePath ,Vector3 startPos){
        // Sums the straight segment lengths from startPos through each path point and scales the
        // total by m_MoveSpeed. Example: start (0,0,0) with path (3,4,0), (3,0,0) gives (5 +
        // 4)·0.33 = 2.97. An empty path returns 0.
        float endTime = 0f;
        for ( int i = 0 ; i < movePath.Length ; i++ ) {
            endTime += Mathf.Abs( Vector3.Distance(startPos,movePath[i])) * m_MoveSpeed;
            startPos = movePath[i];
        }
        return endTime;
    }
    
    /// <summary>
    /// 给图块中心偏移值
    /// </summary>
    /// <param name="go"></param>
    /// <param name="_x"></param>
    /// <param name="_y"></param>
    private void OffsetMapTileBuilding(MapTilePrefab go , int mapId ,int x ,int y){
         //获取当前的偏移
        Data.MapOffsetDefine _mapImageInfo = m_MapMgr.GetMapImageInfo(mapId);
        // The object goes to its projected tile point, shifted right by xoffset/100 and down by
        // yoffset/100; without an offset entry it keeps whatever position it already had.
        if(_mapImageInfo != null){
            Vector3 pos = MapToWorld(x, y);
            pos.x += (_mapImageInfo.xoffset / 100f);
            pos.y -= (_mapImageInfo.yoffset / 100f);
            go.gameObject.transform.position = pos;
        }
    }

    /// <summary>
    /// Same placement as above for tile objects; LoadTileSprite and the empty-tile branch of
    /// NewTile use this one.
    /// </summary>
    private void OffsetMapTile(MapTilePrefab go, int mapId, int x, int y)
    {
        //获取当前的偏移
        Data.MapOffsetDefine _mapImageInfo = m_MapMgr.GetMapImageInfo(mapId);
        if (_mapImageInfo != null)
        {
            Vector3 pos = MapToWorld(x, y);
            pos.x += (_mapImageInfo.xoffset / 100f);
            pos.y -= (_mapImageInfo.yoffset / 100f);
            go.gameObject.transform.position = pos;
        }
    }

    /// <summary>
    /// Building version of the same placement, called from LoadBuilding before the footprint is
    /// written into the grid.
    /// </summary>
    private void OffsetMapBuilding(MapBuildingPrefab go, int mapId, int x, int y)
    {
        //获取当前的偏移
        Data.MapOffsetDefine _mapImageInfo = m_MapMgr.GetMapImageInfo(mapId);
        if (_mapImageInfo != null)
        {
            Vector3 pos = MapToWorld(x, y);
            pos.x += (_mapImageInfo.xoffset / 100f);
            pos.y -= (_mapImageInfo.yoffset / 100f);
            go.gameObject.transform.position = pos;
        }
    }

    /// <summary>
    /// 寻找边界线
    /// </summary>
    /// <param name="roleX"></param>
    /// <param name="roleY"></param>
    private void FindVertex(int roleX , int roleY){
        //寻找边界线 最多显示x列，第一列为第一行，第0个TILE为第一列
        int _Maxx = m_CurMapInfo.width - 1 ; //第一列
        // Loops that grow an index stop at these highest valid indices; loops that shrink one stop
        // at 0.
        int _Maxy = m_CurMapInfo.height - 1 ; //最后一行
        
        
        //右上角处理 ，目标是获取屏幕顶点往上的10个图格的位置，
        m_UpFromX = roleX;
        m_UpFromY = roleY ;
        float _width =  Screen.width / 2 ;
        // Each step uses up one tile's screen width (2·m_TileX), and the walk goes m_OutTileCheck
        // tiles past the screen half. Example: Screen.width 1920 starts at 960 and stops after 45
        // steps (960 − 45·64 = −1920), unless the map edge comes first.
        while(_width > (-2 * m_TileX * m_OutTileCheck) && m_UpFromX < _Maxx){
            _width -= (m_TileX * 2);
            m_UpFromX += 1 ;
        }
        
        float _height = Screen.height / 2 ;
        // Same walk vertically at 2·m_TileY per step; Screen.height 1080 starts at 540 and stops
        // after 42 steps, since 540 − 42·46 = −1392 is the first value not above −1380.
        while(_height > (-2 * m_TileY * m_OutTileCheck) && m_UpFromY > 0 ){
            _height -= (m_TileY * 2);
            m_UpFromY -= 1 ;
        }
        // The up quadrant spans x from roleX up to m_UpFromX and y from m_UpFromY up to roleY;
        // InitMapMesh walks x downward and y upward between these pairs.
        m_UpToX = roleX;
        m_UpToY = roleY ;
        // Right edge of the loaded window, taken from the up quadrant.
        m_CurMapInfo.MaxX = m_UpFromX ;

        //左侧坐标
        //往下多一列
        m_LeftFromX = roleX;
        m_LeftFromY = roleY ;
        _height = Screen.height / 2 ;
        while(_height > (-2 * m_TileY * m_OutTileCheck) && m_LeftFromY > 0 ){
            _height -= (m_TileY * 2);
            m_LeftFromY -= 1 ;
        }
        
        
        //向下扩展一列
        m_LeftToX = roleX;
        m_LeftToY = roleY ;
        _width =  Screen.width / 2 ;
        while(_width > (-2 * m_TileX * m_OutTileCheck) && m_LeftToX > 0){
            _width -= (m_TileX * 2);
            m_LeftToX -= 1 ;
        }

        // The window's lowest x and lowest y both come from the left quadrant.
        m_CurMapInfo.MinX = m_LeftToX;
        m_CurMapInfo.MinY = m_LeftFromY;

        //底部两个点
        //往右极端 十格
        m_BottomFromX = roleX;
        m_BottomFromY = roleY ;

        // The bottom quadrant spans x from m_BottomToX up to roleX and y from roleY up to
        // m_BottomToY, the corner opposite the up quadrant.
        m_BottomToX = roleX;
        m_BottomToY = roleY ;
        _width =  Screen.width / 2 ;
        while(_width > (-2 * m_TileX * m_OutTileCheck) && m_BottomToX > 0){
            
                        _width -= (m_TileX * 2);
                        m_BottomToX -= 1 ;
         }
        _height = Screen.height / 2 ;
        while(_height > (-2 * m_TileY * m_OutTileCheck) && m_BottomToY < _Maxy ){
            _height -= (m_TileY * 2);
            m_BottomToY += 1 ;
        }
        // Highest loaded y index, taken from the bottom quadrant.
        m_CurMapInfo.MaxY = m_BottomToY;

        //右侧坐标
        m_RightFromX = roleX;
        // The right quadrant spans x from roleX to m_RightFromX and y from roleY to m_RightToY;
        // its x reach equals m_UpFromX because both walks use the same budget and bound.
        m_RightFromY = roleY ;
        _width =  Screen.width / 2 ;
        while(_width > (-2 * m_TileX * m_OutTileCheck) && m_RightFromX < _Maxx){
            _width -= (m_TileX * 2);
            m_RightFromX += 1 ;
        }
        m_RightToX = roleX;
        m_RightToY = roleY ;
        _height = Screen.height / 2 ;
        while(_height > (-2 * m_TileY * m_OutTileCheck) && m_RightToY < _Maxy ){
            _height -= (m_TileY * 2);
            m_RightToY += 1 ;
        }
    }
    
    /// <summary>
    /// 是否是有效的坐标点
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public bool CheckPointValid(int x, int y)
    {
        // Only upper bounds are tested, so callers must pass non-negative indices; a null grid
        // (before a load or after Clear) or an unfilled cell reads as invalid.
        if (m_TilePoint == null || x >= m_TilePoint.GetLength(0) || y >= m_TilePoint.GetLength(1))
            return false;
        return m_TilePoint[x, y] != null;
    }

    
    public bool OnDrawMainMap(bool force = false)
    {
        // Returns false and does nothing else.
        return false;
    }
    
    /// <summary>
    /// 加载场景
    /// </summary>
    public IEnumerator MapCreate(bool cleanSameMapRoleObj = false)
    {
        // The role's current map and tile decide which map is loaded and where FindVertex centres
        // the window.
        int roleMapId = (int)Singleton<Role>.Instance.roleAttr.map;
        int roleX = (int)Singleton<Role>.Instance.roleAttr.nowPos.x;
        int roleY = (int)Singleton<Role>.Instance.roleAttr.nowPos.y;
        if (m_Scheduler != null)
        {
            m_Scheduler.StopScheduler();
            m_Scheduler = null;
        }

        // The transition runs stage 1, waits 0.6 s, then runs stage 2 before any map state
        // changes; stage 3 is signalled only after a successful build.
        SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(1);
        yield return WaitForSecondsCache.GetWaitForSeconds(0.6f);
        SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(2);
        yield return null;

        // Stops the main role's tweens and pending move, so no tween keeps moving the role while
        // the old map is torn down.
        if (Singleton<MainLogic>.Instance.m_MainRoleGo != null) Singleton<MainLogic>.Instance.m_MainRoleGo.transform.DOKill();
        if (Singleton<MainLogic>.Instance.m_MainRoleScript != null)
            Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove();

        _sortMap.Clear();
        #region 读取NPC阻挡物
        // Compared before Clear resets m_LastMap to 0, so NPC walls survive only a reload of the
        // same map.
        if (roleMapId != m_LastMap)
        {
            foreach (var obj in m_npcWallList)
            {
                obj.Value.Clear();
            }
            m_npcWallList.Clear();
        }

        #endregion

        // Stays false from here until the new map is fully built, and on every failure path.
        m_readMapOk = false;

        // m_LastMap is 0 only before the first load or after a Clear; otherwise the old map is
        // cleared after waiting one frame.
        if (m_LastMap != 0)
        {
             yield return null;
            Clear();
        }

        int mapDataID = roleMapId;
        Data.MapChangeDefine mapChange = Common.m_Configs.GetMapChangeByID(roleMapId);
        // A positive changeId that differs from the map id redirects only where tile data is read
        // from; mapId, names, ban list and warp checks still use roleMapId.
        if (mapChange != null && mapChange.changeId != roleMapId) // 如果此地图需要映射到其他的地图
        {
            if (mapChange.changeId > 0)
                mapDataID = (int)mapChange.changeId;
        }

        
        // Scratch buffer for the 2-byte header fields; it is replaced by a layer-sized buffer once
        // width and height are known.
        byte[] _mapCommon = new byte[32];
        byte[] data = SingletonTemplate<MapAtlasManager>.Instance.GetMapData(mapDataID);
        
        #region 读取map数据(未优化)
        if (data != null)
        {
            //创建内存流
            using (MemoryStream ms = new MemoryStream(data))
            {
                //读取地图设置
                m_CurMapInfo = new MapInfo();
                m_CurMapInfo.mapId = roleMapId; 
                // The first 40 bytes of the blob are skipped before the header fields are read.
                ms.Seek(40, SeekOrigin.Begin);
                //读取地图参考数据
                Data.MapNameDefine mapNameConfig = Common.m_Configs.GetMapNameByID(m_CurMapInfo.mapId);
                // Without a name config the map gets background ids of 0, the fixed fallback name,
                // and no ban cells.
                if (mapNameConfig != null)
                {
                    m_CurMapInfo.mapBg = mapNameConfig.mapBg;
                    m_CurMapInfo.fightBg = mapNameConfig.fightBg;
                    m_CurMapInfo.isBanSpeedUp = mapNameConfig.banSpeedUp;
                    m_CurMapInfo.mapName = SingletonTemplate<DataManager>.Instance.GetMapName(m_CurMapInfo.mapId);
                    if (mapNameConfig.specilInfo != null)
                    {
                        m_CurMapInfo.isSelfNPCMode = mapNameConfig.specilInfo.selfAoiMode;
                    }
                    m_CurMapInfo.mapTxName = mapNameConfig.txName;
                    if (mapNameConfig.banPos != null)
                    {
                        // Builds an x → list-of-y map, skipping repeated pairs so each banned cell
                        // appears once.
                        foreach (var banpos in mapNameConfig.banPos)
                        {
                            if (!m_CurMapInfo.banPosList.ContainsKey(banpos.x))
                            {
                                m_CurMapInfo.banPosList[banpos.x] = new List<int> { banpos.y };
                            }
                            else
                            {
                                if (!m_CurMapInfo.banPosList[banpos.x].Contains(banpos.y))
                                    m_CurMapInfo.banPosList[banpos.x].Add(banpos.y);
                            }
                        }
                    }
                }
                else
                {
                    m_CurMapInfo.fightBg = 0;
                    m_CurMapInfo.mapBg = 0;
                    m_CurMapInfo.mapName = "未知地图";
                }

                // Width and height are each one big-endian 16-bit value; example bytes 0x00, 0xC8
                // give 200.
                ms.Read(_mapCommon, 0, 2);
                m_CurMapInfo.width = NetToHostOrderShort(_mapCommon, 0);
                ms.Read(_mapCommon, 0, 2);
                m_CurMapInfo.height = NetToHostOrderShort(_mapCommon, 0);
                m_CurMapInfo.mapTile = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                // Each layer holds width·height 16-bit values; a 200×150 map needs 60,000 bytes
                // per layer.
                _mapCommon = new byte[m_CurMapInfo.width * m_CurMapInfo.height * 2];

                int index = 0;
                // A short read sets m_CurMapInfo to null and ends the coroutine, with m_readMapOk
                // still false and the old map already cleared.
                if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                {
                    ms.Close();
                    Debug.Log("地图文件损坏!!");
                    m_CurMapInfo = null;
                    yield break;
                }
                //读取地图编号数组
                for (int i = 0; i < m_CurMapInfo.width; i++)
                {
                    for (int j = 0; j < m_CurMapInfo.height; j++)
                    {
                        // Layers are stored row by row with x varying fastest, so cell (i, j)
                        // starts at byte (j·width + i)·2; for width 200, cell (5, 3) starts at
                        // byte 1210.
                        index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                        m_CurMapInfo.mapTile[i, j] = index;
                    }

                }
                m_CurMapInfo.mapBuilding = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                {
                    ms.Close();
                    m_CurMapInfo = null;
                    Debug.Log("地图文件损坏!!");
                    yield break;
                }
                //读取地图编号数组
                for (int i = 0; i < m_CurMapInfo.width; i++)
                {
                    for (int j = 0; j < m_CurMapInfo.height; j++)
                    {
                        index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                        m_CurMapInfo.mapBuilding[i, j] = index;
                    }

                }
                // A fresh, all-null grid; it must exist before InitMapMesh, because loading tiles
                // and buildings writes nodes into it.
                m_TilePoint = new AStarPathNode[m_CurMapInfo.width, m_CurMapInfo.height];
            }
            //记录上次读取的地图
            m_LastMap = roleMapId;

            // m_LastMap is set just before this because NewWarpPoint checks warp points against
            // m_LastMap while InitMapMesh creates tiles.
            FindVertex(roleX, roleY);
            //地图地砖
            InitMapMesh();
            InitNpcWall();
            SingletonMono<CameraMgr>.Instance.ShowMapBg(m_CurMapInfo.mapBg, true);
            // Turns true only after the initial window is built and before the draw-done
            // broadcast, so listeners find a ready map.
            m_readMapOk = true;
            EventManager.OnMapDrawOk.BroadcastMessage(m_LastMap);
            // The raw blob is no longer needed once both layers are parsed into m_CurMapInfo.
            SingletonTemplate<MapAtlasManager>.Instance.ClearMapData();

            _mapCommon = null;
            // cleanSameMapRoleObj is passed through unchanged to MainLogic.
            Singleton<MainLogic>.Instance.OnDrawMainMapOKHandle(cleanSameMapRoleObj);

            SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(3);
            // The asset unload runs 10 s after a successful load, unless the next load stops it
            // first.
            m_Scheduler = Scheduler.DaleyScheduler(10f, UnloadCharAsset);
            yield return null;
            Debug.Log("加载地图成功!!");

        }
        #endregion
        else
        {
            // With no map data nothing is built and m_readMapOk stays false, though the old map
            // has already been cleared.
            _mapCommon = null;
            UnityEngine.Debug.LogError("创建地图失败mapData==null rolemap:" + roleMapId);
        }


    }

    public IEnumerator MapCreateByTool(bool cleanSameMapRoleObj = false)
    {
        // Same sequence as MapCreate with three differences: no map remapping, no ban cells read
        // from config, and the window grows to cover the whole map.
        int roleMapId = (int)Singleton<Role>.Instance.roleAttr.map;
        int roleX = (int)Singleton<Role>.Instance.roleAttr.nowPos.x;
        int roleY = (int)Singleton<Role>.Instance.roleAttr.nowPos.y;

        if (m_Scheduler != null)
        {
            m_Scheduler.StopScheduler();
            m_Scheduler = null;
        }

        SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(1);
        yield return WaitForSecondsCache.GetWaitForSeconds(0.6f);
        SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(2);
        yield return null;

        if (Singleton<MainLogic>.Instance.m_MainRoleGo != null) Singleton<MainLogic>.Instance.m_MainRoleGo.transform.DOKill();
        if (Singleton<MainLogic>.Instance.m_MainRoleScript != null)
            Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove();

        _sortMap.Clear();
        #region 读取NPC阻挡物
        if (roleMapId != m_LastMap)
        {
            foreach (var obj in m_npcWallList)
            {
                obj.Value.Clear();
            }
            m_npcWallList.Clear();
        }
        #endregion

        m_readMapOk = false;

        if (m_LastMap != 0)
        {
            yield return null;
            Clear();
        }
        byte[] _mapCommon = new byte[32];
        // Data is read straight from roleMapId, with no change-map lookup.
        byte[] data = SingletonTemplate<MapAtlasManager>.Instance.GetMapData(roleMapId);
        #region 读取map数据(未优化)
        if (data != null)
        {
            //创建内存流
            using (MemoryStream ms = new MemoryStream(data))
            {
                //读取地图设置
                m_CurMapInfo = new MapInfo();
                m_CurMapInfo.mapId = roleMapId;
                ms.Seek(40, SeekOrigin.Begin);
                //读取地图参考数据
                Data.MapNameDefine mapNameConfig = Common.m_Configs.GetMapNameByID(m_CurMapInfo.mapId);
                if (mapNameConfig != null)
                {
                    m_CurMapInfo.mapBg = mapNameConfig.mapBg;
                    m_CurMapInfo.fightBg = mapNameConfig.fightBg;
                    m_CurMapInfo.isBanSpeedUp = mapNameConfig.banSpeedUp;
                    m_CurMapInfo.mapName = SingletonTemplate<DataManager>.Instance.GetMapName(m_CurMapInfo.mapId);
                    if (mapNameConfig.specilInfo != null)
                    {
                        m_CurMapInfo.isSelfNPCMode = mapNameConfig.specilInfo.selfAoiMode;
                    }
                    m_CurMapInfo.mapTxName = mapNameConfig.txName;
                }
                else
                {
                    m_CurMapInfo.fightBg = 0;
                    m_CurMapInfo.mapBg = 0;
                    m_CurMapInfo.mapName = "未知地图";
                }

                ms.Read(_mapCommon, 0, 2);
                m_CurMapInfo.width = NetToHostOrderShort(_mapCommon, 0);
                ms.Read(_mapCommon, 0, 2);
                m_CurMapInfo.height = NetToHostOrderShort(_mapCommon, 0);
                m_CurMapInfo.mapTile = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                _mapCommon = new byte[m_CurMapInfo.width * m_CurMapInfo.height * 2];
                // Forced on, so every zero tile inside the map still gets an empty tile object.
                m_CurMapInfo.isSelfNPCMode = true;
                // Raising the static m_OutTileCheck to the larger dimension makes FindVertex
                // expand to the map edges and keeps MapMove from unloading anything, since no
                // in-map distance exceeds it; a 200×150 map sets it to 200. The value stays for
                // later loads.
                if (m_CurMapInfo.width > m_CurMapInfo.height)
                {
                    m_OutTileCheck = m_CurMapInfo.width;
                }
                else
                {
                    m_OutTileCheck = m_CurMapInfo.height;
                }

                int index = 0;
                if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                {
                    ms.Close();
                    Debug.Log("地图文件损坏!!");
                    m_CurMapInfo = null;
                    yield break;
                }
                //读取地图编号数组
                for (int i = 0; i < m_CurMapInfo.width; i++)
                {
                    for (int j = 0; j < m_CurMapInfo.height; j++)
                    {
                        index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                        m_CurMapInfo.mapTile[i, j] = index;
                    }

                }
                m_CurMapInfo.mapBuilding = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                {
                    ms.Close();
                    m_CurMapInfo = null;
                    Debug.Log("地图文件损坏!!");
                    yield break;
                }
                //读取地图编号数组
                for (int i = 0; i < m_CurMapInfo.width; i++)
                {
                    for (int j = 0; j < m_CurMapInfo.height; j++)
                    {
                        index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                        m_CurMapInfo.mapBuilding[i, j] = index;
                    }

                }
                m_TilePoint = new AStarPathNode[m_CurMapInfo.width, m_CurMapInfo.height];
            }
            //记录上次读取的地图
            m_LastMap = roleMapId;

            FindVertex(roleX, roleY);
            //地图地砖
            InitMapMesh();
            InitNpcWall();
            SingletonMono<CameraMgr>.Instance.ShowMapBg(m_CurMapInfo.mapBg, true);
            m_readMapOk = true;
            EventManager.OnMapDrawOk.BroadcastMessage(m_LastMap);
            SingletonTemplate<MapAtlasManager>.Instance.ClearMapData();

            _mapCommon = null;
            Singleton<MainLogic>.Instance.OnDrawMainMapOKHandle(cleanSameMapRoleObj);
            SingletonMono<CameraMgr>.Instance.ExcessiveSceneSwitch(3);

            m_Scheduler = Scheduler.DaleyScheduler(10f, UnloadCharAsset);
            
            yield return null;
            Debug.Log("加载地图成功!!");

        }
        #endregion
        else
        {
            _mapCommon = null;
            UnityEngine.Debug.LogError("创建地图失败mapData==null rolemap:" + roleMapId);
        }
    }
    
    /// <summary>
    /// Run by m_Scheduler; passes false to RoleCharImageMgr.UnloadCharAsset.
    /// </summary>
    void UnloadCharAsset()
    {
        SingletonTemplate<RoleCharImageMgr>.Instance.UnloadCharAsset(false);
    }
    /// <summary>
    /// x>0 表示右移
    /// y>0 表示下移
    /// </summary>
    /// <param name="xoffset"></param>
    /// <param name="yoffset"></param>
    /// <param name="roleX"></param>
    /// <param name="roleY"></param>
    public void MapMove(int xoffset, int yoffset,int roleX,int roleY)
    {
        // Ignored while Clear runs; otherwise it needs a loaded m_CurMapInfo.
        if (m_isCleaning)
            return;
        if (xoffset != 0)
        {
            // One column is handled per loop pass until curmove equals xoffset, so an xoffset of 3
            // handles three columns.
            int curmove = 0;
            while (curmove != xoffset)
            {
                // The trailing column is unloaded over MinY..MaxY only when the role is more than
                // m_OutTileCheck columns from it. Example: with m_OutTileCheck 30, MinX 10, roleX
                // 45 and xoffset 1, |45 − 10| = 35 > 30, so column 10 is pooled.
                if ((xoffset > 0 && Math.Abs(roleX - m_CurMapInfo.MinX) > m_OutTileCheck) || (xoffset < 0 && Math.Abs(roleX - m_CurMapInfo.MaxX) > m_OutTileCheck))
                {
                    for (int i = m_CurMapInfo.MinY; i <= m_CurMapInfo.MaxY; i++)
                    {
                        if (xoffset > 0)
                        {
                            DeleteTile(m_CurMapInfo.MinX + curmove, i);
                            DeleteBuilding(m_CurMapInfo.MinX + curmove, i);
                        }
                        else
                        {
                            DeleteTile(m_CurMapInfo.MaxX + curmove, i);
                            DeleteBuilding(m_CurMapInfo.MaxX + curmove, i);
                        }
                        
                    }
                }

                if (xoffset > 0)
                {
                    curmove++;
                }
                else
                {
                    curmove--;
                }

                // After the step, the leading column (MaxX + curmove, or MinX + curmove when
                // moving left) is created if it lies inside the map; NewTile and NewBuilding skip
                // cells already loaded.
                for (int i = m_CurMapInfo.MinY; i <= m_CurMapInfo.MaxY; i++)
                {
                    if (xoffset > 0)
                    {
                        if (m_CurMapInfo.MaxX + curmove < m_CurMapInfo.width)
                        {
                            NewTile(m_CurMapInfo.MaxX + curmove, i ,false);
                            NewBuilding(m_CurMapInfo.MaxX + curmove, i);
                        }
                    }
                    else
                    {
                        if (m_CurMapInfo.MinX + curmove >= 0)
                        {
                            NewTile(m_CurMapInfo.MinX + curmove, i ,false);
                            NewBuilding(m_CurMapInfo.MinX + curmove, i);
                        }
                    }
                }
            }
            // Bounds move once, after all steps. Continuing the example, MaxX becomes 61 and MinX
            // 11; with roleX 35 instead, |35 − 10| = 25, so nothing was unloaded and MinX stays
            // 10.
            if (curmove > 0 || Math.Abs(roleX - m_CurMapInfo.MaxX) > m_OutTileCheck)
            {
                m_CurMapInfo.MaxX += curmove;
                if (m_CurMapInfo.MaxX >= m_CurMapInfo.width) m_CurMapInfo.MaxX = m_CurMapInfo.width - 1;
            }
            if (curmove < 0 || Math.Abs(roleX - m_CurMapInfo.MinX) > m_OutTileCheck)
            {
                m_CurMapInfo.MinX += curmove;
                if (m_CurMapInfo.MinX < 0) m_CurMapInfo.MinX = 0;
            }
            
        }

        // The y pass mirrors the x pass over rows, and its loops span MinX..MaxX as already
        // updated by the x pass.
        if (yoffset != 0)
        {
            int curmove = 0;
            while (curmove != yoffset)
            {
                if ((yoffset > 0 && Math.Abs(roleY - m_CurMapInfo.MinY) > m_OutTileCheck) || (yoffset < 0 && Math.Abs(roleY - m_CurMapInfo.MaxY) > m_OutTileCheck))
                {
                    for (int i = m_CurMapInfo.MinX; i <= m_CurMapInfo.MaxX; i++)
                    {
                        if (yoffset > 0)
                        {
                            DeleteTile(i, m_CurMapInfo.MinY + curmove);
                            DeleteBuilding(i, m_CurMapInfo.MinY + curmove);
                        }
                        else
                        {
                            DeleteTile(i, m_CurMapInfo.MaxY + curmove);
                            DeleteBuilding(i, m_CurMapInfo.MaxY + curmove);
                        }
                    }
                }

                if (yoffset > 0)
                {
                    curmove++;
                }
                else
                {
                    curmove--;
                }

                for (int i = m_CurMapInfo.MinX; i <= m_CurMapInfo.MaxX; i++)
                {
                    if (yoffset > 0)
                    {
                        if (m_CurMapInfo.MaxY + curmove < m_CurMapInfo.height)
                        {
                            NewTile(i, m_CurMapInfo.MaxY + curmove ,false);
                            NewBuilding(i, m_CurMapInfo.MaxY + curmove);
                        }
                    }
                    else
                    {
                        if (m_CurMapInfo.MinY + curmove >= 0)
                        {
                            NewTile(i, m_CurMapInfo.MinY + curmove ,false);
                            NewBuilding(i, m_CurMapInfo.MinY + curmove);
                        }
                    }
                }
            }

            if (curmove > 0 || Math.Abs(roleY - m_CurMapInfo.MaxY) > m_OutTileCheck)
            {
                m_CurMapInfo.MaxY += curmove;
                if (m_CurMapInfo.MaxY >= m_CurMapInfo.height) m_CurMapInfo.MaxY = m_CurMapInfo.height - 1;
            }
            if (curmove < 0 || Math.Abs(roleY - m_CurMapInfo.MinY) > m_OutTileCheck)
            {
                m_CurMapInfo.MinY += curmove;
                if (m_CurMapInfo.MinY < 0) m_CurMapInfo.MinY = 0;
            }
        }
    }

    /// <summary>
    /// Makes a banned cell a wall, creating its node if none exists yet; NewTile calls this after
    /// loading the sprite, so it overrides a walkable tile.
    /// </summary>
    private void SetBanPos(int x, int y)
    {
        if (m_CurMapInfo.banPosList.ContainsKey(x) && m_CurMapInfo.banPosList[x].Contains(y))
        {
            
            Debug.Log("set:" + x + "#" + y);
            if (m_TilePoint[x, y] == null)
            {
                
                m_TilePoint[x, y] = new AStarPathNode(x, y, true);
            }
            else
                m_TilePoint[x, y].IsWall = true;
        }
    }

    /// <summary>
    /// A membership test plus a log line; LoadBuilding uses it to keep banned cells blocked inside
    /// building footprints.
    /// </summary>
    private bool CheckBanPos(int x, int y)
    {
        if (m_CurMapInfo.banPosList.ContainsKey(x) && m_CurMapInfo.banPosList[x].Contains(y))
        {
            Debug.Log(x + "#" + y);
            return true;
        }
        return false;
    }

    /// <summary>
    /// When mapId names another map, the stored grid is left alone, but the object at (x, y) is
    /// still rebuilt from the current grid.
    /// </summary>
    public void SetMapTile(int mapId, int x, int y , int tileId)
    {
        if(m_CurMapInfo.mapId == mapId)
            m_CurMapInfo.mapTile[x, y] = tileId;
        // The tile is deleted first because NewTile skips a cell that already has a tile object
        // unless isEmpty is set.
        DeleteTile(x, y);
        NewTile(x, y ,false);
    }

    public void SetMapBuilding(int mapId, int x, int y, int buildingId)
    {
        if (m_CurMapInfo.mapId == mapId)
            m_CurMapInfo.mapBuilding[x, y] = buildingId;
        DeleteBuilding(x, y);
        NewBuilding(x, y);
    }

    /// <summary>
    /// Rebuilds the cell as an empty tile object, positioned but given no sprite.
    /// </summary>
    public void RemoveMapTile(int mapId, int x, int y)
    {
        if (m_CurMapInfo.mapId == mapId)
            m_CurMapInfo.mapTile[x, y] = 0;
        DeleteTile(x, y);
        NewTile(x, y ,true);
    }

    /// <summary>
    /// Unlike RemoveMapTile, nothing replaces the building, and the path nodes its footprint set
    /// stay as they are.
    /// </summary>
    public void RemoveMapBuilding(int mapId, int x, int y)
    {
        if (m_CurMapInfo.mapId == mapId)
            m_CurMapInfo.mapBuilding[x, y] = 0;
        DeleteBuilding(x, y);
    }
    
    /// <summary>
    /// 地图
    /// </summary>
    /// <param name="map"></param>
    public bool ReadMapInfo(int _roleMapId = 0, int _roleX = 0, int _roleY = 0)
    {
        // Synchronous load used by InitMapInfo; any exception makes it return false.
        try
        {
            if (m_Scheduler != null)
            {
                m_Scheduler.StopScheduler();
            }
            int roleMapId = (int)Singleton<Role>.Instance.roleAttr.map;
            int roleX = (int)Singleton<Role>.Instance.roleAttr.nowPos.x;
            int roleY = (int)Singleton<Role>.Instance.roleAttr.nowPos.y;

            // A positive _roleMapId overrides both the map and the window centre; otherwise the
            // role's current map and tile are used.
            if (_roleMapId > 0)
            {
                roleMapId = _roleMapId;
                roleX = _roleX;
                roleY = _roleY;
                Debug.Log(_roleMapId + "#" + roleX + "#" + roleY);
            }
            #region 读取NPC阻挡物
            if (roleMapId != m_LastMap)
            {
                foreach (var obj in m_npcWallList)
                {
                    obj.Value.Clear();
                }
                m_npcWallList.Clear();
            }
            #endregion
            
            m_readMapOk = false;

            if (m_LastMap != 0)
            {
                // Unlike the coroutines, this clears the old map at once, with no frame wait and
                // no camera transition.
                Clear();
            }

            int mapDataID = roleMapId;
            Data.MapChangeDefine mapChange = Common.m_Configs.GetMapChangeByID(roleMapId);
            if (mapChange != null && mapChange.changeId != roleMapId) // 如果此地图需要映射到其他的地图
            {
                if (mapChange.changeId > 0)
                    mapDataID = (int)mapChange.changeId;
            }   
            
            byte[] _mapCommon = new byte[32];
            byte[] data = SingletonTemplate<MapAtlasManager>.Instance.GetMapData(mapDataID);

            #region 读取map数据(未优化)
            if (data != null)
            {
                //创建内存流
                using (MemoryStream ms = new MemoryStream(data))
                {

                    //读取地图设置
                    m_CurMapInfo = new MapInfo();
                    m_CurMapInfo.mapId = roleMapId; 
                    ms.Seek(40, SeekOrigin.Begin);
                    //读取地图参考数据
                    Data.MapNameDefine mapNameConfig = Common.m_Configs.GetMapNameByID(m_CurMapInfo.mapId);
                    if (mapNameConfig != null)
                    {
                        m_CurMapInfo.mapBg = mapNameConfig.mapBg;
                        m_CurMapInfo.fightBg = mapNameConfig.fightBg;
                        m_CurMapInfo.isBanSpeedUp = mapNameConfig.banSpeedUp;
                        m_CurMapInfo.mapName = SingletonTemplate<DataManager>.Instance.GetMapName(m_CurMapInfo.mapId);
                        if (mapNameConfig.specilInfo != null)
                        {
                            m_CurMapInfo.isSelfNPCMode = mapNameConfig.specilInfo.selfAoiMode;
                        }
                        m_CurMapInfo.mapTxName = mapNameConfig.txName;
                        if (mapNameConfig.banPos != null)
                        {
                            foreach (var banpos in mapNameConfig.banPos)
                            {
                                if (!m_CurMapInfo.banPosList.ContainsKey(banpos.x))
                                {
                                    m_CurMapInfo.banPosList[banpos.x] = new List<int> { banpos.y };
                                }
                                else
                                {
                                    if (!m_CurMapInfo.banPosList[banpos.x].Contains(banpos.y))
                                        m_CurMapInfo.banPosList[banpos.x].Add(banpos.y);
                                }
                            }
                        }

                    }
                    else
                    {
                        m_CurMapInfo.fightBg = 0;
                        m_CurMapInfo.mapBg = 0;
                        m_CurMapInfo.mapName = "未知地图";
                    }

                    ms.Read(_mapCommon, 0, 2);
                    m_CurMapInfo.width = NetToHostOrderShort(_mapCommon, 0);
                    ms.Read(_mapCommon, 0, 2);
                    m_CurMapInfo.height = NetToHostOrderShort(_mapCommon, 0);
                    m_CurMapInfo.mapTile = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                    _mapCommon = new byte[m_CurMapInfo.width * m_CurMapInfo.height * 2];

                    int index = 0;
                    // Short layer reads return false with m_CurMapInfo set to null.
                    if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                    {
                        ms.Close();
                        m_CurMapInfo = null;
                        return false;
                    }
                    //读取地图编号数组
                    for (int i = 0; i < m_CurMapInfo.width; i++)
                    {
                        for (int j = 0; j < m_CurMapInfo.height; j++)
                        {
                            index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                            m_CurMapInfo.mapTile[i, j] = index;
                        }

                    }
                    m_CurMapInfo.mapBuilding = new int[m_CurMapInfo.width, m_CurMapInfo.height];
                    if (ms.Read(_mapCommon, 0, m_CurMapInfo.width * m_CurMapInfo.height * 2) != m_CurMapInfo.width * m_CurMapInfo.height * 2)
                    {
                        ms.Close();
                        m_CurMapInfo = null;
                        return false;
                    }
                    //读取地图编号数组
                    for (int i = 0; i < m_CurMapInfo.width; i++)
                    {
                        for (int j = 0; j < m_CurMapInfo.height; j++)
                        {
                            index = NetToHostOrderShort(_mapCommon, (j * m_CurMapInfo.width + i) * 2);
                            m_CurMapInfo.mapBuilding[i, j] = index;
                        }
                    }
                    m_TilePoint = new AStarPathNode[m_CurMapInfo.width, m_CurMapInfo.height];
                }
                
                //记录上次读取的地图
                m_LastMap = roleMapId;
                // Same build order as MapCreate: m_LastMap first, then the window, then tiles and
                // buildings.
                FindVertex(roleX, roleY);
                InitMapMesh();
                InitNpcWall();
                SingletonMono<CameraMgr>.Instance.ShowMapBg(m_CurMapInfo.mapBg, true);
                m_readMapOk = true;
                EventManager.OnMapDrawOk.BroadcastMessage(m_LastMap);
                SingletonTemplate<MapAtlasManager>.Instance.ClearMapData();

                // Returns true after the window is built; unlike MapCreate it neither notifies
                // MainLogic nor schedules the asset unload.
                return true;
            }

            else
            {
                UnityEngine.Debug.LogError("创建地图失败mapData==null rolemap:" + roleMapId);
                _mapCommon = null;
                return false;
            }

            #endregion
        }
        catch (Exception)
        {
            return false;
        }
        
    }
    
    private void InitNpcWall()
    {
    }
    
    /// <summary>
    /// 网络字节序转UInt16 正负数处理 负数为intmax-x
    /// </summary>
    /// <returns></returns>
    public static int NetToHostOrderShort(byte[] net, int startIndex = 0)
    {
        // Swaps the two bytes in place, so the caller's buffer changes and reading the same offset
        // twice gives a different value. On a little-endian host, BitConverter then reads the pair
        // as big-endian: bytes 0x01, 0x2C give 0x012C = 300.
        byte temp = net[startIndex];
        net[startIndex] = net[startIndex + 1];
        net[startIndex + 1] = temp;
        // The result always lies between 0 and 65535; this code produces no negative values.
        return BitConverter.ToUInt16(net, startIndex);
    }

    /// <summary>
    /// 新建一个传送点
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private bool NewWarpPoint(int x , int y)
    {
        // Checked against m_LastMap, which must already hold the new map id during a load.
        if (m_MapMgr.CheckWarpPoint(m_LastMap, x, y))//根据传送点表，判读当前点是否是传送点。
        {
            GameObject warpPoint = SingletonMono<RoleUIMgr>.Instance.InitWarpPoint(x, y);//新建传送点物体
            // Warp objects are tracked by x and then y, so DeleteWarpPoint, LoadBuilding and
            // ShowMapBuildWarp can find them.
            warpPoint.SetParent(GameObjectMgr.MapRoot.transform);
            if (!m_WarpPointGameObject.ContainsKey(x))
            {
                m_WarpPointGameObject[x] = new Dictionary<int, GameObject>();
            }
            m_WarpPointGameObject[x][y] = warpPoint;//记录传送点物体的状态。
            return true;
        }

        return false;
    }

    private void LoadTileSprite(MapTilePrefab _MapTile, int tileMapId, int x, int y, bool warpFlg)
    {
        Data.MapOffsetDefine mapImgInfo = m_MapMgr.GetMapImageInfo(tileMapId);
        // Without an offset entry the tile gets no position, no sprite, no walk state and no path
        // node.
        if (mapImgInfo == null) return;

        OffsetMapTile(_MapTile, tileMapId, x, y);
        _MapTile.SetSprite(SingletonTemplate<MapAtlasManager>.Instance.GetMapTile(tileMapId));
        bool is_walkable;
        if (mapImgInfo.walkable != 0 || warpFlg)//虽然服务器上的阻挡标记是可以走的，但是传送点本身是选中区域是阻挡，加上传送点在客户端是用图片显示的，所以要优先处理传送点，让其能够阻挡人走动
        {
            is_walkable = true;
            _MapTile.WalkAble();
        }
        else
        {
            is_walkable = false;
            _MapTile.UnWalkAble();
        }

        // With no grid, the tile is shown as unwalkable and no node is stored.
        if (m_TilePoint == null)
        {
            _MapTile.UnWalkAble();
            return;
        }
            
        
        // A node is created only if the cell has none, so a node already set by a building
        // footprint keeps its wall flag.
        if (m_TilePoint[x, y] == null)
        {
            if (is_walkable)
                m_TilePoint[x, y] = new AStarPathNode(x, y, false);
            else
                m_TilePoint[x, y] = new AStarPathNode(x, y, true);
        }
    }

    private bool checkIsNpcPoint(int x, int y)
    {
        // Cells outside the grid, or whose node is still null, never count as NPC points.
        if (CheckPointValid(x,y) && m_npcWallList.ContainsKey(x) && m_npcWallList[x].Contains(y))
        {
            return true;
        }
        return false;
    }
    
    private void setNpcWall(int map,int x,int y)
    {
        // Only cells inside the grid that already have a path node pass this check.
        if (!CheckPointValid(x, y))
        {
            return;
        }
        if (m_npcWallList.ContainsKey(x) && m_npcWallList[x].Contains(y))
        {
            if (m_TilePoint[x, y] == null)
            {
                //不是常行点而是阻挡点
                m_TilePoint[x, y] = new AStarPathNode(x, y, true);
            }
            else
                m_TilePoint[x, y].IsWall = true;
        }
    }

    /// <summary>
    /// 新建一个图块
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    private bool NewTile(int x , int y , bool isEmpty = false)
    {
        // Cells outside the map, and calls made during Clear, create nothing.
        if (x >= m_CurMapInfo.width || y >= m_CurMapInfo.height || x < 0 || y < 0 || m_isCleaning)
            return false;

        int tileMapId = m_CurMapInfo.mapTile[x, y];
        // In self-NPC mode, a zero tile becomes an empty tile instead of being skipped.
        if (tileMapId == 0 && m_CurMapInfo.isSelfNPCMode)
            isEmpty = true;
        // A non-empty tile needs an id above 99 and no existing object at the cell, so ids 1–99,
        // and zero ids outside self-NPC mode, return false. An empty request creates a new object
        // even if the cell already has one.
        if (isEmpty || (tileMapId > 99 && (!m_TileGameObject.ContainsKey(x) || !m_TileGameObject[x].ContainsKey(y))))
        {        
            //可视区块区域中当前图块是无数据的区域，从对象池中取出图片
            MapTilePrefab _MapTile = m_GoManager.PopGameObject(AssetBundleEnum.MAP_TILE_PREFAB).GetComponent<MapTilePrefab>();
            _MapTile.gameObject.SetParent(GameObjectMgr.MapRoot.transform);//这里因为楼似乎是显示不完全，所以不能暂时不隐藏
            // m_Pos holds tile indices, not world coordinates.
            _MapTile.m_Pos = new Vector3(x, y);
            _MapTile.m_MapId = tileMapId;
            if (!m_TileGameObject.ContainsKey(x))
            {
                m_TileGameObject[x] = new Dictionary<int, MapTilePrefab>();
            }
            m_TileGameObject[x][y] = _MapTile;//将获取的地砖打上地图的标签
            // The warp lookup runs before the sprite is loaded so that LoadTileSprite can treat a
            // warp cell as walkable.
            bool checkWarp = NewWarpPoint(x, y);
            if(checkWarp) _MapTile.WalkAble();
            if (!isEmpty)
                LoadTileSprite(_MapTile, tileMapId, x, y, checkWarp);
            else
                OffsetMapTile(_MapTile, 100, x, y);

            // These run last, so NPC walls and ban cells can turn the node the tile just made back
            // into a wall.
            setNpcWall(m_CurMapInfo.mapId, x, y);
            SetBanPos(x, y);
            return true;
        }

        return false;
    }

    private void LoadBuilding(Data.MapOffsetDefine _mapImageInfo, MapBuildingPrefab mapBuilding, int buildingMapId, int x, int y)
    {
        // Needs both an offset entry and a grid; otherwise the building object keeps its old
        // position and gets no sprite.
        if (_mapImageInfo == null || m_TilePoint == null) return;
        
        OffsetMapBuilding(mapBuilding, buildingMapId, x, y);
        //设置建筑物覆盖的图块数
        int xland = _mapImageInfo.xland;
        int yland = _mapImageInfo.yland;
        int _x = 0;
        int _y = 0;
        //在对象上面设置材质球
        bool is_walkable = mapBuilding.SetSprite(SingletonTemplate<MapAtlasManager>.Instance.GetMapBuild(buildingMapId));
        // A false result from SetSprite clears the building id in mapBuilding, so a later
        // NewBuilding at this cell creates nothing.
        if (!is_walkable)
        {
            //图片没有找到可能已经不支持此地图了，清除相应的编号
            m_CurMapInfo.mapBuilding[x, y] = 0;
        }
        // A true value here, and in tempblock below, leaves a cell passable, since nodes get
        // IsWall = !tempblock. It is true when the offset entry's walkable is non-zero or
        // SetSprite returned false.
        bool is_block = (_mapImageInfo.walkable != 0 || !is_walkable);
        //在寻路图里面通过偏移来设置阻挡格和可行走格
        for (int m = 0; m < xland; m++)
        {
            // tempblock is reset for every cell, so a change made on one row stays on that row.
            bool tempblock = is_block;

            // The footprint runs xland cells toward larger x and yland cells toward smaller y from
            // the anchor. Example: xland 2, yland 3 at (10, 20) covers x 10–11 and y 20, 19, 18,
            // six cells in all; cells outside the grid are skipped.
            _x = x + m;
            for (int i = 0; i < yland; i++)
            {
                _y = y - i;
                tempblock = is_block;

                if (_x >= 0 && _y >= 0 && _x < m_TilePoint.GetLength(0) && _y < m_TilePoint.GetLength(1))
                {
                    //如果此处有传送点，将阻挡强改为不阻挡
                    if (!tempblock && m_WarpPointGameObject.ContainsKey(_x) && m_WarpPointGameObject[_x].ContainsKey(_y))
                    {
                        // A warp point on the cell makes an otherwise blocked footprint cell
                        // passable.
                        tempblock = true;
                    }
                    if (tempblock)
                    {
                        // NPC and ban cells inside a passable footprint are turned back into
                        // walls, so these checks take precedence over the warp rule above.
                        if (checkIsNpcPoint(_x, _y) || CheckBanPos(_x, _y))
                        {
                            tempblock = false;
                        }
                    }
                    //xland/yland是建筑物覆盖的图块数
                    if (m_TilePoint[_x, _y] == null)
                    {
                        // Unlike tiles, buildings overwrite an existing node's wall flag, so the
                        // last building written over a cell decides it.
                        m_TilePoint[_x, _y] = new AStarPathNode(_x, _y, !tempblock);
                    }
                    else
                        m_TilePoint[_x, _y].IsWall = !tempblock;
                    if (m_TileGameObject.ContainsKey(_x) && m_TileGameObject[_x].ContainsKey(_y) && m_TileGameObject[_x][_y] != null)
                    {
                         // The tile under the cell is marked walkable when the cell is passable or
                         // the building counts as a tile building; this code never marks a tile
                         // unwalkable.
                         if (tempblock || mapBuilding.isTileBuilding())
                        {
                            m_TileGameObject[_x][_y].WalkAble();
                        }
                    }
                }
            }
        }
    }
    //如果没有创建建筑物，则创建建筑物
    private bool NewBuilding(int x, int y)
    {
        if (x >= m_CurMapInfo.width || y >= m_CurMapInfo.height || x < 0 || y < 0 || m_isCleaning)
            return false;

        int buildingMapId = m_CurMapInfo.mapBuilding[x, y];
        // Cells holding either of these two ids never get a building object.
        if (buildingMapId == 14999 || buildingMapId == 15999)
        {
            return false;
        }
        // Ids of 99 or less, and cells that already hold a building, create nothing.
        if (buildingMapId > 99)
        {
            if (!m_BuildingGameObject.ContainsKey(x) || !m_BuildingGameObject[x].ContainsKey(y))
            {
                //建筑组件获取
                MapBuildingPrefab _MapBuilding = m_GoManager.PopGameObject(AssetBundleEnum.MAP_BUILDING_PREFAB).GetComponent<MapBuildingPrefab>();
                _MapBuilding.gameObject.SetParent(GameObjectMgr.MapRoot.transform);
                _MapBuilding.m_Pos = new Vector3(x, y);
                _MapBuilding.m_MapId = buildingMapId;

                //为了排序，获取编号对应的偏移属性值
                Data.MapOffsetDefine _mapImageInfo = m_MapMgr.GetMapImageInfo(buildingMapId);
                // Without an offset entry the land sizes are left unchanged; they are stored
                // before SetOrder, which runs after LoadBuilding.
                if (_mapImageInfo != null)
                {
                    _MapBuilding.m_xland = _mapImageInfo.xland;
                    _MapBuilding.m_yland = _mapImageInfo.yland;
                }

                if (!m_BuildingGameObject.ContainsKey(x))
                {
                    m_BuildingGameObject[x] = new Dictionary<int, MapBuildingPrefab>();
                }               
                
                m_BuildingGameObject[x][y] = _MapBuilding;
                LoadBuilding(_mapImageInfo, _MapBuilding, buildingMapId, x, y);
                _MapBuilding.SetOrder();
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// Clear passes remove = false because it is enumerating these dictionaries, and removing
    /// entries mid-enumeration would throw; Clear empties them afterwards.
    /// </summary>
    private void DeleteTile(int x , int y , bool remove = true)
    {
        if (m_TileGameObject.ContainsKey(x) && m_TileGameObject[x].ContainsKey(y))
        {
            m_GoManager.PushGameObject(AssetBundleEnum.MAP_TILE_PREFAB , m_TileGameObject[x][y].gameObject);
            if (remove)
            {
                m_TileGameObject[x].Remove(y);
                // An x entry with no y values left is dropped, so the outer dictionary holds only
                // occupied columns.
                if (m_TileGameObject[x].Count == 0)
                    m_TileGameObject.Remove(x);
            }
            
            // Any warp point on the same cell goes with the tile.
            DeleteWarpPoint(x, y);
        }
    }

    private void DeleteWarpPoint(int x, int y)
    {
        if (m_WarpPointGameObject.ContainsKey(x) && m_WarpPointGameObject[x].ContainsKey(y))
        {
            // Warp objects are hidden through RoleUIMgr rather than returned to the pool.
            SingletonMono<RoleUIMgr>.Instance.HideWarpPoint(x, y);
            m_WarpPointGameObject[x].Remove(y);
            if (m_WarpPointGameObject[x].Count == 0)
                m_WarpPointGameObject.Remove(x);
        }
    }

    private void DeleteBuilding(int x, int y , bool remove = true)
    {
        if (m_BuildingGameObject.ContainsKey(x) && m_BuildingGameObject[x].ContainsKey(y))
        {
            // Only the object goes back to the pool; path nodes written by its footprint stay in
            // m_TilePoint.
            m_GoManager.PushGameObject(AssetBundleEnum.MAP_BUILDING_PREFAB , m_BuildingGameObject[x][y].gameObject);
            if (remove)
            {
                m_BuildingGameObject[x].Remove(y);
                if (m_BuildingGameObject[x].Count == 0)
                    m_BuildingGameObject.Remove(x);
            }
        }
    }

    /// <summary>
    /// 初始化地砖
    /// </summary>
    private void InitMapMesh(){
        // Fills the four quadrants from FindVertex, each x from its larger bound downward and each
        // y from its smaller bound upward. The role's row and column fall in more than one
        // quadrant, and the ContainsKey checks stop a second object from being created there.
        for (int i = m_UpFromX ; i >= m_UpToX  ; i--){
            for (int j = m_UpFromY ; j <= m_UpToY ; j++){
                // Empty inner dictionaries are added even for columns where NewTile creates
                // nothing.
                if (!m_TileGameObject.ContainsKey(i))
                {
                    m_TileGameObject[i] = new Dictionary<int, MapTilePrefab>();
                }
                if (!m_TileGameObject[i].ContainsKey(j))
                {
                    NewTile(i,j ,false);
                }
                if (!m_BuildingGameObject.ContainsKey(i))
                    m_BuildingGameObject[i] = new Dictionary<int, MapBuildingPrefab>();
                if (!m_BuildingGameObject[i].ContainsKey(j))
                {
                    NewBuilding(i,j);
                }
            }
        }
        for (int i = m_LeftFromX ; i >= m_LeftToX  ; i--){
            for (int j = m_LeftFromY ; j <= m_LeftToY ; j++){
                if (!m_TileGameObject.ContainsKey(i))
                {
                    m_TileGameObject[i] = new Dictionary<int, MapTilePrefab>();
                }
                if (!m_TileGameObject[i].ContainsKey(j))
                {
                    NewTile(i,j ,false);
                }
                if (!m_BuildingGameObject.ContainsKey(i))
                    m_BuildingGameObject[i] = new Dictionary<int, MapBuildingPrefab>();
                if (!m_BuildingGameObject[i].ContainsKey(j))
                {
                    NewBuilding(i,j);
                }
            }
        }
        for (int i = m_RightFromX ; i >= m_RightToX  ; i--){
            for (int j = m_RightFromY ; j <= m_RightToY ; j++){
                if (!m_TileGameObject.ContainsKey(i))
                {
                    m_TileGameObject[i] = new Dictionary<int, MapTilePrefab>();
                }
                if (!m_TileGameObject[i].ContainsKey(j))
                {
                    NewTile(i,j ,false);
                }
                //建筑物加载
                if (!m_BuildingGameObject.ContainsKey(i))
                    m_BuildingGameObject[i] = new Dictionary<int, MapBuildingPrefab>();
                if (!m_BuildingGameObject[i].ContainsKey(j))
                {
                    NewBuilding(i,j);
                }
            }
        }
        for (int i = m_BottomFromX ; i >= m_BottomToX  ; i--){
            for (int j = m_BottomFromY ; j <= m_BottomToY ; j++){
                if (!m_TileGameObject.ContainsKey(i))
                {
                    m_TileGameObject[i] = new Dictionary<int, MapTilePrefab>();
                }
                if (!m_TileGameObject[i].ContainsKey(j))
                {
                    NewTile(i,j ,false);
                }
                if (!m_BuildingGameObject.ContainsKey(i))
                    m_BuildingGameObject[i] = new Dictionary<int, MapBuildingPrefab>();
                if (!m_BuildingGameObject[i].ContainsKey(j))
                {
                    NewBuilding(i,j);
                }
            }
        }
    }

    /// <summary>
    /// Discards ReadMapInfo's success flag.
    /// </summary>
    public void InitMapInfo(int map, int x, int y)
    {
        ReadMapInfo(map,x,y);
    }



    /// <summary>
    /// 清空地图
    /// </summary>
    public void Clear()
    {
        // Set first, so no NewTile, NewBuilding or MapMove call does work until the teardown ends.
        m_isCleaning = true;
        
        SingletonTemplate<UIRegister>.Instance.CloseUI(EUIType.Game);//将主界面关闭，因为其一般都是没有遮盖的，这样用于主界面上的框体不受影响。
        //清空TILE
        foreach (var _i in m_TileGameObject)
        {
            foreach (var _j in _i.Value)
            {
                // remove = false keeps the dictionary intact while it is being enumerated.
                DeleteTile(_i.Key, _j.Key,false);
            }
        }

        //清空建筑物
        foreach (var _i in m_BuildingGameObject)
        {
            foreach (var _j in _i.Value)
            {
                DeleteBuilding(_i.Key, _j.Key,false);
            }
        }

        // The MapInfo object survives with its window bounds and ids, but its grids and ban list
        // are emptied.
        if (m_CurMapInfo != null)
        {
            m_CurMapInfo.banPosList.Clear();
            m_CurMapInfo.mapTile = null;
            m_CurMapInfo.mapBuilding = null;
        }


        SingletonMono<RoleUIMgr>.Instance.ClearAllWarpPoint();
        SingletonTemplate<UIRoleAgenter>.Instance.HideAllUIRole();

        m_WarpPointGameObject.Clear();
        m_TileGameObject.Clear();
        m_BuildingGameObject.Clear();
        m_BuildingRoleOrder.Clear();
        // With the grid dropped, CheckPointValid returns false everywhere until the next load.
        m_TilePoint = null;

        // Resetting m_LastMap makes the next load skip its own call to Clear.
        m_LastMap = 0;

        m_readMapOk = false;

        m_AssetBundleMgr.Clear();
        m_isCleaning = false;
    }




    /// <summary>
    /// 显示或者隐藏建筑
    /// </summary>
    /// <param name="flag"></param>
    public void ShowMapBuildWarp(bool flag)
    {
        // Showing restores every tile and building and swaps the fight background for the map
        // background.
        if (flag)
        {
            foreach (var _loadBuilding in m_BuildingGameObject)
            {
                foreach (var inner in _loadBuilding.Value)
                {
                    inner.Value.gameObject.SetActive(true);
                }
            }

            foreach (var _loadTile in m_TileGameObject)
            {
                foreach (var _j in _loadTile.Value)
                {
                    _j.Value.gameObject.SetActive(true);
                }
            }

            SingletonMono<CameraMgr>.Instance.ShowFightBg(m_CurMapInfo.fightBg, false);
            SingletonMono<CameraMgr>.Instance.ShowMapBg(m_CurMapInfo.mapBg,true);
        }
        else
        {
            // With no battle background configured, map objects stay visible during battle.
            bool noFightBg = m_CurMapInfo.fightBg == 0;//若没有配置战斗背景，则地图不隐藏

            foreach (var _loadBuilding in m_BuildingGameObject)
            {
                 foreach (var inner in _loadBuilding.Value)
                {
                    inner.Value.gameObject.SetActive(noFightBg);
                }
            }

            foreach (var _loadTile in m_TileGameObject)
            {
                foreach (var _j in _loadTile.Value)
                {
                    _j.Value.gameObject.SetActive(noFightBg);
                }
            }

            if (!noFightBg)
            {
                // The battle's own map id takes priority; a value of 0 or less falls back to the
                // map's fightBg.
                int map = Singleton<BattleLogic>.Instance.getBattleMapId();
                Debug.Log("battleMap:"+map);
                if (map <= 0)
                {
                    map = m_CurMapInfo.fightBg;
                }
                SingletonMono<CameraMgr>.Instance.ShowFightBg(map,true);
            }
        }

        // Warp points follow flag directly, so they hide in battle even when tiles stay visible.
        foreach (var _loadWarp in m_WarpPointGameObject)
        {
            foreach (var _loadTile in _loadWarp.Value)
            {
                _loadTile.Value.SetActive(flag);
            }
        }
    }
    
    /// <summary>
    /// 是否是家族战地图
    /// </summary>
    /// <returns></returns>
    public bool isManorFightMap(long mapId)
    {
        // Linear scan of the configured list; the first matching entry returns true.
        foreach (var i in Common.m_Configs.GetConfig().manorFightMap)
        {
            if (i.map == mapId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否是随机PK地图
    /// </summary>
    /// <param name="mapId"></param>
    /// <returns></returns>
    public bool isRandomPkMap(long mapId)
    {
        // Compares against a single configured map id.
        return mapId == Common.m_Configs.GetConfig().randomPkMap;
    }

    public void MoveRoleBySelfNPCMod(Vector3 tpos)
    {
        bool isSelfNPCMode = m_CurMapInfo.isSelfNPCMode;
        // A team member in follow status, a role with forbidWalk set, or a role in the dizzy
        // status is never moved from here.
        if (Singleton<Role>.Instance.roleAttr.teamIndex > 0 && Singleton<Role>.Instance.roleAttr.teamStatus == (int)TeamStatus.MEMBER) //队伍为跟随状态 不允许移动
        {
            return;
        }
        if (Singleton<Role>.Instance.forbidWalk || Singleton<Role>.Instance.roleAttr.status == (long)RoleStatus.DIZZINESS)
        {
            return;
        }
        // The non-short-circuit & always calls Common.EnterUI(); the role moves only when that
        // returns false and the map is in self-NPC mode.
        if (!Common.EnterUI() & isSelfNPCMode)
        {
            Debug.Log(tpos);
            Singleton<MainLogic>.Instance.MainRoleMove(tpos);
        }

    }
}
