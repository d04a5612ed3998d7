/*
 * Serializable tile record of IDs, display flags, an animation name and X/Y offsets, plus a list
 * of TileSkillInfo skill id and level pairs.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class TileSkillInfo
    {
        public int skillId;
        public int skillLevel;
    }

    [System.Serializable]
    public class TileDefine
    {
        public long ID;
        public long name = 0;
        public long des = 0;
        public bool useMask = false;
        public bool isShow = false;
        public string animaName = "";
        public long animaId = 0;
        public long attrId = 0;
        public long iconId = 0;
        public float offsetX = 0.0f;
        public float offsetY = 0.0f;
        /// <summary>
        /// Starts as an empty list, so a freshly constructed tile can be iterated without a null
        /// check.
        /// </summary>
        public List<Data.TileSkillInfo> tileSkill = new List<Data.TileSkillInfo>();
    }
}
