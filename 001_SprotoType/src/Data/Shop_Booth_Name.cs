/*
 * Serializable config for booth group names: ShopBoothNameDefine holds a main name id, a flag, a
 * group type and a list of groupInfo rows.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// idList is held as a single string next to the two name strings, all empty at first.
    /// </summary>
    [Serializable]
    public class groupInfo
    {
        public string idList = "";
        public string cnName = "";
        public string tnName = "";
    }

    [Serializable]
    public class ShopBoothNameDefine
    {
        //ID
        public int ID;
        //主分组名
        public long mainName;
        //是否显示阵营
        public bool showPetType;
        //分组类型
        public int groupType;
        //子分组名
        public List<groupInfo> showGroupInfo = new List<groupInfo>();
    }
}
