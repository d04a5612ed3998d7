/*
 * Serializable config for a suit keyed by ID: SuitDefine holds a name id, a list of suitEffect
 * rows and an allSuit int list.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    /// <summary>
    /// Each effect names a skillId and skillLevel together with a suitDes id and a suitCount.
    /// </summary>
    [Serializable]
    public class suitEffect 
    {
        public int skillId;
        public int skillLevel;
        public long suitDes;
        public int suitCount;
    }
    
    [Serializable]
    public class SuitDefine 
    {
            //ID
            public int ID;     
            //name
            public long name;
            //suitskill
            public List<suitEffect> effect = new List<suitEffect>();
             //配置了所有套装ID
            public List<int> allSuit = new List<int>();
    }
}
