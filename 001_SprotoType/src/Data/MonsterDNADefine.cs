using System;
using System.Collections.Generic;

namespace Data{
    /// <summary>
    /// 宠物搬运tdna 寻宠搬运
    /// </summary>
    [Serializable]
    public class MonsterDNADefine
    {
        public int ID;          //队列的编号
        public int priority;            //！ 出现概率
        /// <summary>
        /// Starts empty; each entry is a pet ID in this queue.
        /// </summary>
        public List<long> petID = new List<long>{};      //! 宠物Id. 表像是用片儿
        
    }
}
