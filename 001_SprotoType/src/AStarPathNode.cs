using AStar;

/// <summary>
/// One map tile for the A* search: MapLogic.m_TilePoint holds one per tile, and
/// SpatialAStar walks every tile that is not a wall.
/// </summary>
public class AStarPathNode : IPathNode<object>
{
    public int X { get; private set; }
    public int Y { get; private set; }
    public bool IsWall { get; set; }

    public AStarPathNode(int x, int y, bool isWall = false)
    {
        X = x;
        Y = y;
        IsWall = isWall;
    }

    public bool IsWalkable(object inContext = null)
    {
        return !IsWall;
    }
}
