/*
 * Serializable trail record with IDs, a useful flag, a prefab name string and three float lists
 * (spawnTimeval, scale, durationTime), each starting empty.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class TrailDefine
    {
        public long ID;
        public long name = 0;
        public long des = 0;
        public long iconId = 0;
        public long attrId = 0;
        public List<float> spawnTimeval = new List<float>();
        public bool useful = false;
        public string prefebName = "";
        public List<float> scale = new List<float>();
        public List<float> durationTime = new List<float>();
    }
}
