/*
 * Serializable config for a role level activity: the info row holds item, level, trans, point,
 * overDate, pet and bigReward ints, and the define keeps a rankStr int list and a
 * roleLevelActivityInfo string list, both empty at first.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class RoleLevelActivityInfo 
    {
        public int itemId;
        public int itemNum;
        public int level;
        public int trans;
        public int rolePoint;
        public int overDate;
        public int petId;
        public int bigReward;
    }
    
    [Serializable]
    public class RoleLevelActivityDefine 
    {
            //ID
            public long ID;     
            //rankStr
            public List<int> rankStr = new List<int>();
            //roleLevelActivityInfo
            public List<string> roleLevelActivityInfo = new List<string>();
    }
}
