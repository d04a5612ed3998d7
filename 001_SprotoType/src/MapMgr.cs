/*
 * Reads map image offsets and warp points from the shared config tables. Each warp is looked up by
 * one long key packed from the map id and tile coordinates.
 */
using SprotoType;
using System.Collections.Generic;
using Data;

public class MapMgr
{
	/// <summary>
	/// Key is mapId*1,000,000 + x*1,000 + y, so map 5 at (12, 34) gives 5012034; keys stay distinct
	/// only while x and y are in 0..999.
	/// </summary>
	private long GetKey(int mapId, int x, int y){ return mapId * 1000000L + x * 1000L + y; }
	public MapOffsetDefine GetMapImageInfo(int mapId)
	{
		return Common.m_Configs.GetMapOffsetByID(mapId);
	}
	public bool CheckWarpPoint(int mapId, int x, int y)
	{
        MapWarpDefine warp = Common.m_Configs.GetMapWarpByID(GetKey(mapId, x, y));
		// A warp marked isNotUse counts the same as no warp.
		return warp != null && !warp.isNotUse;
	}
	public void GetNextWarpPoint(int mapId, int x, int y, ref int toMapId, ref int toX, ref int toY)
	{
        MapWarpDefine warp = Common.m_Configs.GetMapWarpByID(GetKey(mapId, x, y));
		// With no warp at this tile, the ref targets keep whatever values the caller passed in.
		if (warp != null)
		{
			toMapId = warp.tMap;
			toX = warp.tX;
			toY = warp.tY;
		}
	}
	public void InitNpcWall()
	{
	}
    public Dictionary<int, Dictionary<int, List<int>>> m_npcWallListSave = new Dictionary<int, Dictionary<int, List<int>>>();
}
