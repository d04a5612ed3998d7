/*
 * Serializable hunt table: each KillItemDefine holds a long ID and a list of KillItemInfo entries
 * giving points, an item id, an item count and a target count.
 */
using System;
using System.Collections.Generic;

namespace Data{
    /// <summary>
    /// 物品猎杀任务的数量定义，对应物品最大猎杀等级
    /// </summary>
    [Serializable]
    public class KillItemInfo {             //最大猎杀阈值
        public int     point;              //！ 上缴积分 
        public long		itemId;	            //道具ID
        public int		itemNum;		    //道具数
        public int targetNum;               //同类别物品的数量（猎杀种数量）
    }
    [Serializable]
    public class KillItemDefine
    {
        public long ID;                     //猎物等级
        public List<KillItemInfo> killInfo = new List<KillItemInfo>();  //其他属性信息
    }
}
