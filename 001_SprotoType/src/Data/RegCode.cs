/*
 * Serializable shapes for a reg code entry: an item id with its count, and a define with no
 * fields.
 */
using System;

namespace Data
{
    [Serializable]
    public class RegCodeInfo 
    {
        public long itemId;
        public int itemNum;
    }
    
    [Serializable]
    public class RegCodeDefine 
    {
          
    }
}
