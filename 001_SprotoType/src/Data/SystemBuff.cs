/*
 * Serializable shapes for a system buff: a type value with begin and over ints, and a define that
 * holds only an ID.
 */
using System;

namespace Data
{
    [Serializable]
    public class systemBuffType 
    {
        public systemBuffTypeValue type;
        public int begin;
        public int over;
    }
    
    [Serializable]
    public class SystemBuffDefine 
    {
            public int ID;    
            
    }
}
