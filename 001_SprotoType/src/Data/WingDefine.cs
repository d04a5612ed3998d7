/*
 * Serializable wing record with long ID, name, image, icon and attribute IDs, two description
 * strings and a useful flag.
 */
namespace Data
{
    [System.Serializable]
    public class WingDefine
    {
        public long ID;
        public long name = 0;
        public long imageId = 0;
        public long iconId = 0;
        public long attrId = 0;
        public string des = "";
        public string destn = "";
        public bool useful = false;
    }
}
