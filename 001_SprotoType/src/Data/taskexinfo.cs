/*
 * Serializable entry stored in the lists of TaskExplanDefine, combining a currency type and amount
 * with pet, item, level and resource counts.
 */
namespace Data
{
    [System.Serializable]
    public class taskexinfo
    {
        public taskinfoexcurrencyEnum currencyType;
        public int currencyValue;
        public int petId;
        public int itemId;
        public int level;
        public int itemNum;
        public int stone;
        public int active;
        public int gold;
        public int denar;
        public int lockDenar;
    }
}
