using System.Linq;
using AStar;
using Xunit;

public class AStarTests
{
    // 5x5 grid; '#' is a wall.
    static SpatialAStar<AStarPathNode, object> Grid(params string[] rows)
    {
        var grid = new AStarPathNode[rows[0].Length, rows.Length];
        for (int y = 0; y < rows.Length; y++)
            for (int x = 0; x < rows[y].Length; x++)
                grid[x, y] = new AStarPathNode(x, y, rows[y][x] == '#');
        return new SpatialAStar<AStarPathNode, object>(grid);
    }

    [Fact]
    public void FindsAPathAroundAWall()
    {
        var astar = Grid(
            ".....",
            "####.",
            ".....",
            ".####",
            ".....");
        var path = astar.Search(new AStarPoint(0, 0), new AStarPoint(4, 4), null);

        Assert.NotNull(path);
        Assert.Equal((0, 0), (path.First.Value.X, path.First.Value.Y));
        Assert.Equal((4, 4), (path.Last.Value.X, path.Last.Value.Y));
        Assert.DoesNotContain(path, c => c.IsWall);
        // every step goes to a neighbouring cell
        var cells = path.ToList();
        for (int i = 1; i < cells.Count; i++)
            Assert.True(System.Math.Abs(cells[i].X - cells[i - 1].X) <= 1 && System.Math.Abs(cells[i].Y - cells[i - 1].Y) <= 1);
    }

    [Fact]
    public void ReportsNoPathWhenTheGoalIsWalledIn()
    {
        var astar = Grid(
            ".....",
            ".....",
            "..###",
            "..#..",
            "..#..");
        Assert.Null(astar.Search(new AStarPoint(0, 0), new AStarPoint(4, 4), null));
    }

    // Scattered walls make A* find cheaper routes to cells already queued, which moves them up the
    // open queue (PriorityQueue.Update); the path found must still be a shortest one: 8 diagonal
    // and 4 straight steps from corner to corner.
    [Fact]
    public void FindsAShortestPathAcrossScatteredWalls()
    {
        var astar = Grid(
            ".......#....#",
            "..#..........",
            ".....##......",
            "........#.#..",
            ".#.#..#.#...#",
            ".###.........",
            "......#..#...",
            "#.#.#...#....",
            "..#.....###..");
        var cells = astar.Search(new AStarPoint(0, 0), new AStarPoint(12, 8), null).ToList();

        double cost = 0;
        for (int i = 1; i < cells.Count; i++)
            cost += cells[i].X != cells[i - 1].X && cells[i].Y != cells[i - 1].Y ? System.Math.Sqrt(2) : 1;
        Assert.Equal(4 + 8 * System.Math.Sqrt(2), cost, 6);
    }
}
