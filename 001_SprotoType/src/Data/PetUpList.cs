/*
 * Serializable config tying an eatItemId to one PetUpListInfo of stat changes, created together
 * with the define.
 */
using System;

namespace Data
{
    /// <summary>
    /// Four stats each appear twice, once as a PVP value and once as a PVE value, so the two modes
    /// are set separately.
    /// </summary>
    [Serializable]
    public class PetUpListInfo 
    {
        public int physicalAttackPVPFix;
        public int hpMaxPVPFix;
        public int physicalDefensePVPFix;
        public int agilePVPFix;
        public int physicalAttackPVEFix;
        public int hpMaxPVEFix;
        public int physicalDefensePVEFix;
        public int agilePVEFix;
    }
    
    [Serializable]
    public class PetUpListDefine 
    {
            //ID
            public long ID;      
            //eatItemId
            public long eatItemId;
            //PetUpInfo
            public PetUpListInfo petUpInfo = new PetUpListInfo();
    }
}
