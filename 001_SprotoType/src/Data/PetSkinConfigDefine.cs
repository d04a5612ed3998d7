/*
 * Serializable config for one pet skin keyed by ID: its image, attribute id, names, icon,
 * descriptions and two int lists, propertyArr and removeNeedItem. Strings and lists start empty,
 * so a new skin has no properties and no removal needs.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    
    [Serializable]
    public class PetSkinConfigDefine 
    {
            //ID
            public int ID;  
            //皮肤形象
            public int skinImage;
            //皮肤属性ID
            public int skinAttrID;
            //皮肤名字 
            public string nameCn = "";
            //皮肤名字 
            public string nameTn = "";
            //皮肤图标 
            public string skinIcon = "";
            //属性表
            public List<int> propertyArr = new List<int>();
            //卸载需求 
            public List<int> removeNeedItem = new List<int>();
            //描述      
            public string descCn = "";
            //描述      
            public string descTn = "";
    }
}
