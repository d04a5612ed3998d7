/*
 * Serializable config linking a mainGroup and showGroup to a subGroupInfo list of ints that starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    [Serializable]
    public class ShopBoothGroupDefine 
    {
            //ID
            public int ID;      
            //mainGroup
            public int mainGroup;
            //showGroup
            public int showGroup;
            //subGroupInfo
            public List<int> subGroupInfo = new List<int>();
    }
}
