/*
 * Serializable config for mall group names: a long main name and a subGroup list whose rows each
 * pair an Id with a long name.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class shopMallSubGroup 
    {
        public int Id;
        public long name;
    }
    
    [Serializable]
    public class ShopMallNameDefine 
    {
            //ID
            public int ID;      
            //主分组名
            public long name;
            //子类分组名
            public List<shopMallSubGroup> subGroup = new List<shopMallSubGroup>();
            
    }
}
