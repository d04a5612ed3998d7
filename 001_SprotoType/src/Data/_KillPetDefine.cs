/*
 * Serializable hunt table: KillPetDefine holds three KillPetInfo lists under one long ID, so all
 * three share one entry layout of star, reheat, point, pet id and counts, each list starting
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Data{
    /// <summary>
    /// 物品猎杀任务的数量定义，对应物品最大猎杀等级
    /// </summary>
    [Serializable]
    public class KillPetInfo
    {
        /// <summary>
        /// The only float field in the entry; the other counts are int or long.
        /// </summary>
        public float snum;
        public int      star;               //！ 星星等级
        public int      reheat;             //！ 精绘
        public int point;                   //!<  阈值 
        public long petId;                  //！ 捕猎目标
        public int petNum;                   //! 猎物数量........
        public int targetNum;                  //! 同类别物品的数量（猎杀种数量）...
    }
    [Serializable]
    public class KillPetDefine
    {
        public long ID;                     //猎物等级
        public List<KillPetInfo> killInfo = new List<KillPetInfo>();  //其他属性信息
        public List<KillPetInfo> killForAllInfo = new List<KillPetInfo>();  //其他属性信息
        public List<KillPetInfo> reheatForAllInfo = new List<KillPetInfo>();  //其他属性信息
    }
}
