/*
 * Serializable war order task record with a type and a num count, names and descriptions in two
 * string variants, string rewards, and callGoto, condition and map kept as unparsed strings.
 */
using System.Collections.Generic;

namespace Data
{
    [System.Serializable]
    public class WarOrderTaskDefine
    {
        public long ID;
        public long type = 0;
        public string nameCn = "";
        public string nameTn = "";
        public long num = 0;
        public List<string> reward = new List<string>();
        public string descCn = "";
        public string descTn = "";
        public string callGoto = "";
        public string condition = "";
        public string map = "";
    }
}
