/*
 * Serializable config for a ride appearance keyed by ID. RideDefine holds a special rideInfo
 * change with its own image, learning, vip and visibility settings, a rule value, one int per role
 * named in its comment, names, a rideAttrList of rideInfo rows, a rideType wrapper and a manorRide
 * int list. The nested objects and lists are created with the define.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class rideType 
    {
        public rideTypeDef type;
    }
    
    /// <summary>
    /// Pairs two roleDef values, reRole and LastRole, with an int attrValue and an attrName that
    /// starts empty; the same shape serves both specilChange and each rideAttrList row.
    /// </summary>
    [Serializable]
    public class rideInfo 
    {
        public roleDef reRole;
        public roleDef LastRole;
        public int attrValue;
        public string attrName = "";
    }
    
    [Serializable]
    public class RideDefine 
    {
            //外观ID
            public int ID;    
            //特殊人物外形表现
            public rideInfo specilChange = new rideInfo();
            /// <summary>
            /// specilChangeImg is a separate int kept beside the specilChange object.
            /// </summary>
            public int specilChangeImg;
            //该骑具是否需要学习
            public bool needlearn;
            //只有至尊会员才能穿戴
            public int vipLevel;
            //是否显示该骑具(外观)
            public bool nosee;
            //变形是否按照规则
            public int rule;
            //式夏
            public int douding;
            //菲扎
            public int saiyaren;
            //布可
            public int bianzinan;
            //库嘉
            public int kuge;
            //梅富特
            public int xiongp;
            //吉尔
            public int panzi;
            //时夏
            public int doudingnv;
            //菲扎娜
            public int xiongpinv;
            //捷莉亚
            public int maozinv;
            //蒂亚玛特
            public int duanfajianv;
            //雪
            public int shotaonv;
            //阿露安娜
            public int lamei;
            //名称
            public string nameCn = "";
            //名称
            public string nameTn = "";
            //骑具属性
            public List<rideInfo> rideAttrList = new List<rideInfo>();
            //骑具分类
            public rideType rideType = new rideType();
            /// <summary>
            /// manorRide holds int values and starts empty.
            /// </summary>
            public List<int> manorRide = new List<int>();
    }
}
