/*
 * Interface for objects that expose a settable integer Index.
 */
namespace AStar
{
    public interface IIndexedObject
    {
        int Index { get; set; }
    }
}
