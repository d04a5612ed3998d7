/*
 * Generic interface asking a node whether it is walkable, given a context.
 */
namespace AStar
{
    public interface IPathNode<TUserContext>
    {
        bool IsWalkable(TUserContext inContext = default(TUserContext));
    }
}
