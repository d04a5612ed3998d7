/*
 * Serializable config for one privilege keyed by ID, with a long type and value and two name
 * strings that start empty.
 */
using System;

namespace Data
{
    [Serializable]
    public class PrivilegeDefine 
    {
            //ID
            public long ID;  
            //type
            public long type;  
            //value
            public long value;  
            //nameCn
            public string nameCn = "";
            //nameTn
            public string nameTn = "";
    }
}
