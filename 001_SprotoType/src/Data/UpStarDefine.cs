/*
 * Serializable star-upgrade data: stargrowArg bundles a set of numeric arguments and amounts, and
 * UpStarDefine holds four separate stargrowArg instances, upStarArg2 through upStarArg5, under one
 * ID.
 */
namespace Data
{
    [System.Serializable]
    public class stargrowArg
    {
        public int initArg;
        /// <summary>
        /// levelUpArg is the only float in stargrowArg; every other field is an int.
        /// </summary>
        public float levelUpArg;
        public int vitArg;
        public int atkArg;
        public int matkArg;
        public int defArg;
        public int dexArg;
        public int point;
        public int pointa;
        public int stone;
        public int gold;
        public int denar;
        public int lockdenar;
    }

    [System.Serializable]
    public class UpStarDefine
    {
        public long ID;
        /// <summary>
        /// Each of the four stargrowArg fields is constructed at declaration, so none is null on a
        /// new UpStarDefine.
        /// </summary>
        public Data.stargrowArg upStarArg2 = new Data.stargrowArg();
        public Data.stargrowArg upStarArg3 = new Data.stargrowArg();
        public Data.stargrowArg upStarArg4 = new Data.stargrowArg();
        public Data.stargrowArg upStarArg5 = new Data.stargrowArg();
    }
}
