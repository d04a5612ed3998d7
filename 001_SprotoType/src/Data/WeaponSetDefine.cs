/*
 * Two serializable records: WeaponSetInfo holds seven int bonus fields covering hit, damage,
 * beatback, dodge and crit, while WeaponSetDefine carries only its long ID.
 */
namespace Data
{
    [System.Serializable]
    public class WeaponSetInfo
    {
        public int hitRateAdd;
        public int damageRateAdd;
        public int beatbackDamageRateAdd;
        public int allDamgeAttackPerPVE;
        public int physicalDodgeAdd;
        public int physicalCritAdd;
        public int physicalHitPVEAdd;
    }

    [System.Serializable]
    public class WeaponSetDefine
    {
        public long ID;
    }
}
