// Stands in for Best HTTP's BestHTTP.PlatformSupport.Memory.BufferPool. The stand-in's responses
// are plain arrays that the garbage collector reclaims, so a released buffer needs no pooling.
namespace BestHTTP.PlatformSupport.Memory
{
    public static class BufferPool
    {
        public static void Release(byte[] buffer) { }
    }
}
