/*
 * Serializable config for a skin keyed by a long ID, with long name, icon and attrId values and
 * isRideImage and useful flags.
 */
using System;

namespace Data
{
    [Serializable]
    public class SkinDefine 
    {
            //ID
            public long ID;      
            //name
            public long name;
            //icon
            public long icon;
            //是否是图片皮肤
            public bool isRideImage;
            //attrId
            public long attrId;
            //有效时间
            public bool useful;
            
    }
}
