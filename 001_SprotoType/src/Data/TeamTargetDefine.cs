/*
 * Serializable record pairing an int ID with a numeric name value.
 */
namespace Data
{
    [System.Serializable]
    public class TeamTargetDefine
    {
        public int ID;
        public long name = 0;
    }
}
