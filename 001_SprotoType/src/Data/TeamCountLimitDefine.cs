/*
 * Declares two serializable records made only of fields: TeamCountLimitInfo holds map, guild,
 * level and trans settings, and TeamCountLimitDefine holds an int ID and four flags.
 */
namespace Data
{
    [System.Serializable]
    public class TeamCountLimitInfo
    {
        public bool sameMap = false;
        public bool sameGuild = false;
        public int level = 0;
        public int trans = 0;
    }

    [System.Serializable]
    public class TeamCountLimitDefine
    {
        public int ID;
        public bool noTaskNavigate = false;
        public bool noExcape = false;
        public bool banPetBook = false;
        public bool banWatchVideo = false;
    }
}
