/*
 * Serializable config for a ranking view: RankDefine pairs a mainRank and a subRank, each a type
 * enum with an int rankName, and a list of column entries. Both rank objects and the list are
 * created with the define, so none starts null.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class subRank 
    {
        public subRankType rankType;
        public int rankName ;
    }
    
    [Serializable]
    public class mainRank 
    {
        public mainRankType rankType;
        public int rankName ;
    }
    
    [Serializable]
    public class rankInfo 
    {
        public long name;
        public int width;
    }
    
    [Serializable]
    public class RankDefine 
    {
            //ID
            public int ID;  
            //主排行类型
            public mainRank mainRank = new mainRank();
            //子排行类型
            public subRank subRank = new subRank();
            //小标题名和宽度
            public List<rankInfo> rankInfo = new List<rankInfo>(); 
    }
}
