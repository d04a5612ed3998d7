/*
 * Per-level partner attribute row keyed by ID, which its comment marks as the level; each rate or
 * ability is a plain int that reads as 0 when unset.
 */
using System;

namespace Data
{
    [Serializable]
    public class PartnerAttrDefine 
    {
            //等级
            public int ID;
            //物理暴击率 
            public int physicalCrit;
            //封印命中率 
            public int sealHit;
            //封印抵抗率 
            public int sealResist;
            //治疗能力
            public int heal;
            //体力保持
            public int keepBody;
            //物理吸收 
            public int physicalVampire;
            //法术吸收 
            public int magicVampire;
    }
}
