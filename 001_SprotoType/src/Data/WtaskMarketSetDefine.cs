/*
 * Serializable record of an ID, a list of int task IDs, a task type and a lanId.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class WtaskMarketSetDefine
    {
        public long ID;
        public List<int> taskList = new List<int>();
        public int taskType;
        public long lanId = 0;
    }
}
