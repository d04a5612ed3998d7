/*
 * Holds serializable config for timed free uses: an info row with level, trans, freeTimes and
 * olTime, and a define keyed by ID.
 */
using System;

namespace Data
{
    [Serializable]
    public class NpcTimerFreeSetInfo 
    {
        public int level;
        public int trans;
        public int freeTimes;
        public int olTime;
    }
    [Serializable]
    public class NpcTimerFreeSetDefine 
    {
        
            //ID
            public long ID;      
    }
}
