/*
 * Serializable config keyed by ID that sets a skin count with maxLimit, names a fullSkinAttrID and
 * lists skin ids in skinArr, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    [Serializable]
    public class PetSkinNumberDefine 
    {
            //ID
            public int ID;  
            //皮肤数量 
            public int maxLimit;
            //完整属性
            public int fullSkinAttrID;
            //皮肤表
            public List<int> skinArr = new List<int>();
            //描述      
            public string descCn = "";
            //描述      
            public string descTn = "";
    }
}
