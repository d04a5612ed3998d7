/*
 * Serializable config for one-key buying: OneKeyBuyDefine keys a list of itemUpInfo children by
 * ID, and oneKeyInfo holds an item with its count and several rate and price values.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class oneKeyInfo
    {
        public long itemId;
        public long itemNum;
        public int rate;
        public int point;
        public int stone;
        public int gold;
        public int denar;
        public int lockdenar;
        public int active;
    }
    
    [Serializable]
    public class OneKeyBuyDefine 
    {
        
            //ID
            public long ID;  
            //children
            public List<itemUpInfo> Info = new List<itemUpInfo>();
    }
}
