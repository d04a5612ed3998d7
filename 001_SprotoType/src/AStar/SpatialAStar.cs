/*
 * Runs A* path searches on a fixed rectangular grid with eight-way movement, addressing cells as
 * [x, y] with x along the first array dimension. The constructor wraps each non-null grid cell in
 * a PathNode once and allocates every working set once. Each Search call clears those sets and
 * writes G, H and F onto the same PathNode objects. Search pops the lowest-F node from the heap,
 * gets candidate neighbours from StoreNeighborNodes, relaxes their costs and records each best
 * predecessor in m_CameFrom. When the goal is popped, ReconstructPath walks those links back. All
 * search state lives in instance fields, so calls on one instance must not overlap.
 */
using System.Collections.Generic;
using System;

namespace AStar
{
    /// <summary>
    /// Plain coordinate pair naming the start and goal cells passed to Search.
    /// </summary>
    public class AStarPoint
    {
        public int X;
        public int Y;

        public AStarPoint() { }
        public AStarPoint(int _X, int _Y)
        {
            X = _X;
            Y = _Y;
        }
    }

    // A*寻路算法
    public class SpatialAStar<TPathNode, TUserContext> where TPathNode : IPathNode<TUserContext>
    {

        /// <summary>
        /// Grid-shaped set of PathNode in which membership means a non-null entry at the node's own
        /// X, Y, so Contains and both indexers cost O(1). Add and Remove change Count without
        /// checking the slot first, so callers test Contains before Add to keep Count right. Search
        /// ends its loop on Count through IsEmpty.
        /// </summary>
        private class OpenCloseMap
        {
            private PathNode[,] m_Map;
            public int Width
            {
                get;
                private set;
            }

            public int Height
            {
                get;
                private set;
            }

            public int Count
            {
                get;
                private set;
            }

            public PathNode this[int x, int y]
            {
                get { return m_Map[x, y]; }
            }

            /// <summary>
            /// Looks up by the given node's coordinates and returns whatever is stored at that
            /// cell, which in Search is the same object that was added.
            /// </summary>
            public PathNode this[PathNode Node]
            {
                get { return m_Map[Node.X, Node.Y]; }
            }

            public bool IsEmpty
            {
                get { return Count == 0; }
            }

            public OpenCloseMap(int inWidth, int inHeight)
            {
                m_Map = new PathNode[inWidth, inHeight];
                Width = inWidth;
                Height = inHeight;
            }

            public void Add(PathNode inValue)
            {
                ++Count;
                m_Map[inValue.X, inValue.Y] = inValue;
            }

            public bool Contains(PathNode inValue)
            {
                return m_Map[inValue.X, inValue.Y] != null;
            }

            public void Remove(PathNode inValue)
            {
                --Count;
                m_Map[inValue.X, inValue.Y] = null;
            }

            /// <summary>
            /// Visits every cell, so each clear costs Width × Height.
            /// </summary>
            public void Clear()
            {
                Count = 0;
                for (int x = 0; x < Width; ++x)
                {
                    for (int y = 0; y < Height; ++y)
                    {
                        m_Map[x, y] = null;
                    }
                }
            }
        }


        /// <summary>
        /// Per-cell search record. G is the cost from the start along the best route found so far,
        /// H is the heuristic estimate to the goal, and F = G + H is the heap key. Index is the
        /// node's slot in the priority queue and becomes -1 once the node is popped.
        /// </summary>
        public class PathNode : IPathNode<TUserContext>, IComparer<PathNode>, IIndexedObject
        {
            public TPathNode UserContext { get; internal set; }

            public double G { get; internal set; }
            public double H { get; internal set; }
            public double F { get; internal set; }

            public int Index { get; set; }

            public bool IsWalkable(TUserContext inContext = default(TUserContext))
            {
                return UserContext.IsWalkable(inContext);
            }

            public int X { get; internal set; }
            public int Y { get; internal set; }

            /// <summary>
            /// Orders nodes by F alone, and ties return 0.
            /// </summary>
            public int Compare(PathNode x, PathNode y)
            {
                if (x.F < y.F)
                    return -1;
                else if (x.F > y.F)
                    return 1;
                else
                    return 0;
            }

            public PathNode(int inX, int inY, TPathNode inUserContext)
            {
                X = inX;
                Y = inY;
                UserContext = inUserContext;
            }

            /// <summary>
            /// Exists only to serve as the IComparer handed to the priority queue; Compare never
            /// reads its own coordinates or user context.
            /// </summary>
            public static readonly PathNode Comparer = new PathNode(0, 0, default(TPathNode));
        }

        public TPathNode[,] SearchSpace { get; private set; }

        private OpenCloseMap m_ClosedSet;
        private OpenCloseMap m_OpenSet;
        private PriorityQueue<PathNode> m_OrderedOpenSet;

        private PathNode[,] m_CameFrom;

        private OpenCloseMap m_RuntimeGrid;
        private PathNode[,] m_SearchSpace;
        private TUserContext m_UserContext;

        public int Width
        {
            get;
            private set;
        }

        public int Height
        {
            get;
            private set;
        }

        /// <summary>
        /// inGrid.GetLength(0) gives the width (x range) and GetLength(1) the height (y range).
        /// </summary>
        public SpatialAStar(TPathNode[,] inGrid)
        {
            SearchSpace = inGrid;
            Width = inGrid.GetLength(0);
            Height = inGrid.GetLength(1);

            // initialize temporary structures reused between searches
            m_SearchSpace = new PathNode[Width, Height];
            m_ClosedSet = new OpenCloseMap(Width, Height);
            m_OpenSet = new OpenCloseMap(Width, Height);
            m_CameFrom = new PathNode[Width, Height];
            m_RuntimeGrid = new OpenCloseMap(Width, Height);
            m_OrderedOpenSet = new PriorityQueue<PathNode>(PathNode.Comparer);

            for (int x = 0; x < Width; ++x)
            {
                for (int y = 0; y < Height; ++y)
                {
                    // Null cells get no PathNode. Search returns null when the start or goal is
                    // such a cell, and neighbour lists carry null for them, which Search skips.
                    // They therefore act as walls even when allCanMove is true.
                    if (inGrid[x, y] != null)
                        m_SearchSpace[x, y] = new PathNode(x, y, inGrid[x, y]);
                }
            }
        }

        /// <summary>
        /// Cost of one diagonal step, computed once.
        /// </summary>
        static private readonly double SQRT_2 = Math.Sqrt(2);

        //heuristic function h(x) — estimates the cost to reach goal
        protected virtual double Heuristic(PathNode inStart, PathNode inEnd)
        {
            // Straight-line distance; for example, (0,0) to (3,4) gives √(9 + 16) = 5. Each step
            // costs at least its own straight-line length, so this never exceeds the cost of a
            // real eight-way path to the goal.
            return Math.Sqrt((inStart.X - inEnd.X) * (inStart.X - inEnd.X) + (inStart.Y - inEnd.Y) * (inStart.Y - inEnd.Y));
        }

        /// <summary>
        /// Step cost between adjacent cells. |dx| + |dy| is 1 for a straight step (cost 1), 2 for a
        /// diagonal step (cost √2 ≈ 1.414) and 0 for the same cell. Any other sum throws, so only
        /// neighbours produced by StoreNeighborNodes may be passed in.
        /// </summary>
        protected virtual double NeighborDistance(PathNode inStart, PathNode inEnd)
        {
            int x = Math.Abs(inStart.X - inEnd.X);
            int y = Math.Abs(inStart.Y - inEnd.Y);
            switch (x + y)
            {
                case 1: return 1;
                case 2: return SQRT_2;
                case 0: return 0;
            }
            throw new ApplicationException();
        }

        /// <summary>
        /// 寻找路线，返回的LinkedList为路径点，包括起始点和终点
        /// </summary>
        public LinkedList<TPathNode> Search(AStarPoint inStartNode, AStarPoint inEndNode, TUserContext inUserContext, bool allCanMove = false)
        {
            // Out-of-range start or goal coordinates return null instead of throwing.
            if (inStartNode.X >= m_SearchSpace.GetLength(0) || inStartNode.Y >= m_SearchSpace.GetLength(1)
                || inEndNode.X >= m_SearchSpace.GetLength(0) || inEndNode.Y >= m_SearchSpace.GetLength(1)
                || inStartNode.X < 0 || inStartNode.Y < 0 || inEndNode.X < 0 || inEndNode.Y < 0)
            {
                return null;
            }

            PathNode lStartNode = m_SearchSpace[inStartNode.X, inStartNode.Y];
            PathNode lEndNode = m_SearchSpace[inEndNode.X, inEndNode.Y];
            if (lStartNode == null || lEndNode == null)
            {
                return null;
            }

            // When start equals goal, the result is a one-element path and no search runs.
            if (lStartNode == lEndNode)
            {
                return new LinkedList<TPathNode>(new[] { lStartNode.UserContext });
            }

            List<PathNode> lNeighborNode = new List<PathNode>();

            // Resets state left by the previous call. m_UserContext must be set before
            // StoreNeighborNodes runs, because it reads that field for its diagonal checks.
            m_ClosedSet.Clear();
            m_OpenSet.Clear();
            m_RuntimeGrid.Clear();
            m_OrderedOpenSet.Clear();
            m_UserContext = inUserContext;

            // Predecessor links must be cleared, because ReconstructPath stops only at a null
            // link. A stale link from an earlier search would otherwise extend the path.
            for (int x = 0; x < Width; ++x)
            {
                for (int y = 0; y < Height; ++y)
                {
                    m_CameFrom[x, y] = null;
                }
            }

            // The start gets G = 0 and F = H; for example, toward goal (2,0) from (0,0), F = 2.
            lStartNode.G = 0;
            lStartNode.H = Heuristic(lStartNode, lEndNode);
            lStartNode.F = lStartNode.H;
            m_OpenSet.Add(lStartNode);
            m_OrderedOpenSet.Push(lStartNode);
            m_RuntimeGrid.Add(lStartNode);

            int count = 0;

            // m_OpenSet and the heap gain and lose the same nodes, so an empty open set also means
            // an empty heap.
            while (!m_OpenSet.IsEmpty)
            {
                PathNode x = m_OrderedOpenSet.Pop();

                // When the goal is popped, the path is rebuilt from the goal's predecessor back to
                // the start and the goal is appended, giving start through goal inclusive.
                if (x == lEndNode)
                {
                    var lRet = ReconstructPath(m_CameFrom, m_CameFrom[lEndNode.X, lEndNode.Y]);
                    lRet.AddLast(lEndNode.UserContext);
                    return lRet;
                }

                // A closed node is never reopened, so its G is final.
                m_OpenSet.Remove(x);
                m_ClosedSet.Add(x);

                lNeighborNode = StoreNeighborNodes(x, allCanMove);//获取附近的路点

                for (int i = 0; i < lNeighborNode.Count; ++i)
                {
                    var lNeighborTempNode = lNeighborNode[i];
                    if (lNeighborTempNode == null)
                    {
                        continue;
                    }

                    // allCanMove admits unwalkable cells too; null cells were already skipped
                    // above.
                    if (lNeighborTempNode.UserContext.IsWalkable(inUserContext) || allCanMove)
                    {
                        if (!m_ClosedSet.Contains(lNeighborTempNode))
                        {
                            count++;

                            bool lTentativeIsBetter;
                            // m_RuntimeGrid holds the same PathNode objects as m_SearchSpace, so
                            // this reads the G written for x earlier in this search. Continuing
                            // the (0,0) to (2,0) example: (1,0) gets G = 1, H = 1, F = 2, while
                            // (1,1) gets G ≈ 1.41, H ≈ 1.41, F ≈ 2.83, so (1,0) is popped next.
                            double lNewGScore = m_RuntimeGrid[x].G + NeighborDistance(x, lNeighborTempNode);
                            bool lNeedUpdate = false;

                            // A first sighting adds the node to the open set and pushes it. A node
                            // already open is improved only when the new route gives a lower G.
                            if (!m_OpenSet.Contains(lNeighborTempNode))
                            {
                                m_OpenSet.Add(lNeighborTempNode);
                                lTentativeIsBetter = true;
                                lNeedUpdate = true;
                            }
                            else if (lNewGScore < m_RuntimeGrid[lNeighborTempNode].G)
                            {
                                lTentativeIsBetter = true;
                            }
                            else
                            {
                                lTentativeIsBetter = false;
                            }
                            if (lTentativeIsBetter)
                            {
                                // Records x as the predecessor, so ReconstructPath later follows
                                // the cheapest route found.
                                m_CameFrom[lNeighborTempNode.X, lNeighborTempNode.Y] = x;
                                if (!m_RuntimeGrid.Contains(lNeighborTempNode))
                                    m_RuntimeGrid.Add(lNeighborTempNode);

                                m_RuntimeGrid[lNeighborTempNode].G = lNewGScore;
                                m_RuntimeGrid[lNeighborTempNode].H = Heuristic(lNeighborTempNode, lEndNode);
                                m_RuntimeGrid[lNeighborTempNode].F = m_RuntimeGrid[lNeighborTempNode].G + m_RuntimeGrid[lNeighborTempNode].H;
                                // New nodes are pushed. Nodes already queued keep their heap slot
                                // in Index, and Update moves them after their F has dropped.
                                if (lNeedUpdate)
                                    m_OrderedOpenSet.Push(lNeighborTempNode);
                                else
                                    m_OrderedOpenSet.Update(lNeighborTempNode);
                            }
                        }
                    }
                }
            }
            // The open set ran out without reaching the goal, so no path exists.
            return null;
        }

        /// <summary>
        /// Builds the list of user cells from the start up to current_node.
        /// </summary>
        private LinkedList<TPathNode> ReconstructPath(PathNode[,] came_from, PathNode current_node)
        {
            var lRet = new LinkedList<TPathNode>();
            ReconstructPathRecursive(came_from, current_node, lRet);
            return lRet;
        }

        /// <summary>
        /// Recurses down to the start, the node with no predecessor, before adding anything, so
        /// cells are appended in start-to-end order on the way back. Recursion depth equals path
        /// length.
        /// </summary>
        private void ReconstructPathRecursive(PathNode[,] came_from, PathNode current_node, LinkedList<TPathNode> result)
        {
            var lTempNode = came_from[current_node.X, current_node.Y];
            if (lTempNode != null)
            {
                ReconstructPathRecursive(came_from, lTempNode, result);
                result.AddLast(current_node.UserContext);
            }
            else
            {
                result.AddLast(current_node.UserContext);
            }
            return;
        }

        /// <summary>
        /// Collects candidate neighbours row by row: the y - 1 row first, then the same row, then
        /// the y + 1 row, each left to right and clipped at grid edges. Orthogonal neighbours are
        /// added as stored, even when null. A diagonal is added only if at least one of the two
        /// orthogonal cells beside it exists and is walkable for m_UserContext, or allCanMove is
        /// set. A move can therefore cut past one blocked corner but not pass between two. Search
        /// checks the neighbour's own walkability.
        /// </summary>
        private List<PathNode> StoreNeighborNodes(PathNode inAround, bool allCanMove)
        {
            List<PathNode> lRet = new List<PathNode>();

            int x = inAround.X;
            int y = inAround.Y;

            if (x > 0 && y > 0)
            {
                // For example, from (3,3) the cell (2,2) is offered when (2,3) or (3,2) is
                // walkable.
                if ((m_SearchSpace[x - 1, y] != null && (m_SearchSpace[x - 1, y].UserContext.IsWalkable(m_UserContext) || allCanMove))
                    || (m_SearchSpace[x, y - 1] != null && (m_SearchSpace[x, y - 1].UserContext.IsWalkable(m_UserContext) || allCanMove)))
                {
                    lRet.Add(m_SearchSpace[x - 1, y - 1]);
                }
            }

            if (y > 0)
            {
                lRet.Add(m_SearchSpace[x, y - 1]);
            }

            if (x < Width - 1 && y > 0)
            {
                if ((m_SearchSpace[x + 1, y] != null && (m_SearchSpace[x + 1, y].UserContext.IsWalkable(m_UserContext) || allCanMove))
                    || (m_SearchSpace[x, y - 1] != null && (m_SearchSpace[x, y - 1].UserContext.IsWalkable(m_UserContext) || allCanMove)))
                {
                    lRet.Add(m_SearchSpace[x + 1, y - 1]);
                }
            }

            if (x > 0)
            {
                lRet.Add(m_SearchSpace[x - 1, y]);
            }
            if (x < Width - 1)
            {
                lRet.Add(m_SearchSpace[x + 1, y]);
            }

            if (x > 0 && y < Height - 1)
            {
                if ((m_SearchSpace[x - 1, y] != null && (m_SearchSpace[x - 1, y].UserContext.IsWalkable(m_UserContext) || allCanMove))
                    || (m_SearchSpace[x, y + 1] != null && (m_SearchSpace[x, y + 1].UserContext.IsWalkable(m_UserContext) || allCanMove)))
                {
                    lRet.Add(m_SearchSpace[x - 1, y + 1]);
                }
            }

            if (y < Height - 1)
            {
                lRet.Add(m_SearchSpace[x, y + 1]);
            }

            if (x < Width - 1 && y < Height - 1)
            {
                if ((m_SearchSpace[x + 1, y] != null && (m_SearchSpace[x + 1, y].UserContext.IsWalkable(m_UserContext) || allCanMove))
                    || (m_SearchSpace[x, y + 1] != null && (m_SearchSpace[x, y + 1].UserContext.IsWalkable(m_UserContext) || allCanMove)))
                {
                    lRet.Add(m_SearchSpace[x + 1, y + 1]);
                }
            }
            return lRet;
        }
    }
}
