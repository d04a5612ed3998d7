/*
 * Plain data holders for map sprite loading: a waiting entry pairs the target info with a map id
 * and a callback.
 */
using UnityEngine;

public class MapSpriteWait
{
    public LoadMapSpriteInfo lmi;
    public int mapId;
    public LoadMapSpriteCallBack cb;
}

public class LoadMapSpriteInfo
{
    public SpriteRenderer sr;
    public GameObject go;
    public MapTilePrefab mp;
    public MapBuildingPrefab mbp;
    public int x;
    public int y;
    public LoadMapSpriteInfo(SpriteRenderer _sr, GameObject _go, MapTilePrefab _mp, MapBuildingPrefab _mbp, int _x, int _y)
    {
        sr = _sr;
        go = _go;
        mp = _mp;
        mbp = _mbp;
        x = _x;
        y = _y;
    }
}
