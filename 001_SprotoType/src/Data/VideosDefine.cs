/*
 * Serializable record of a long ID, a numeric name value and an int type.
 */
namespace Data
{
    [System.Serializable]
    public class VideosDefine
    {
        public long ID;
        public long name = 0;
        public int type;
    }
}
