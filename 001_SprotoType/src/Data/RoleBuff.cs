/*
 * Serializable config for a role buff keyed by ID: a mutex value, an icon, names and descriptions,
 * two RoleBuffInfo blocks and an attrInfo list of long ids.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    /// <summary>
    /// One RoleBuffInfo shape backs both buffInfo and expBuffInfo; each is its own instance created
    /// with the define, so changing one leaves the other as it is.
    /// </summary>
    [Serializable]
    public class RoleBuffInfo 
    {
        public int addeExp;
        public int noWalkEnemyRate;
        public int luckType;
        public bool isAfkTime;
        public int addBaseExp;
        public bool isBreathe;
    }
    
    [Serializable]
    public class RoleBuffDefine 
    {
            //ID
            public long ID;      
            //mutex
            public int mutex;
            /// <summary>
            /// icon starts as an empty string.
            /// </summary>
            public string icon = "";
            //nameCn
            public string nameCn = "";
            //desCn
            public string desCn = "";
            //nameTn
            public string nameTn = "";
            //desTn
            public string desTn = "";
            //buffInfo
            public RoleBuffInfo buffInfo = new RoleBuffInfo();
            //expBuffInfo
            public RoleBuffInfo expBuffInfo = new RoleBuffInfo();
            //attrInfo
            public List<long> attrInfo = new List<long>();
    }
}
