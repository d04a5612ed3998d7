/*
 * Holds one serializable record of plain public fields: an ID, a numeric explan value, two name
 * strings, a flag and three lists of taskexinfo entries.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class TaskExplanDefine
    {
        public long ID;
        public long explan = 0;
        public string nameCn = "";
        public string nameTn = "";
        public bool is182Task = false;
        public List<Data.taskexinfo> reward = new List<Data.taskexinfo>();
        public List<Data.taskexinfo> needinfo = new List<Data.taskexinfo>();
        public List<Data.taskexinfo> marketNeed = new List<Data.taskexinfo>();
    }
}
