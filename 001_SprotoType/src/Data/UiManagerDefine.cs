/*
 * Serializable UI record keyed by a string ID, with a flag, an asset type, an abname and a string
 * list.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class UiManagerDefine
    {
        public string ID = "";
        public bool showFlg;
        public int EAssetsType;
        public string abname = "";
        public List<string> rankStringList = new List<string>();
    }
}
