/*
 * Serializable week/hour/min/min1 entry type, plus a define class that has no fields.
 */
using System;

namespace Data
{
    [Serializable]
    public class MapTeamRandCreateInfo {
        public int week;
        public int hour;
        public int min;
        public int min1;
    }
    [Serializable]
    public class MapTeamRandCreateDefine
    {
    }
}
