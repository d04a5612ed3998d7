/*
 * Serializable config tying a skin ID to a role id, names and a skinPath, with every string
 * starting empty.
 */
using System;

namespace Data
{
    [Serializable]
    public class SpineSkinDefine 
    {
            //ID
            public int ID;      
            //角色ID
            public int role;
            //皮肤名
            public string nameCn = "";
            //皮肤名
            public string nameTn = "";
            //皮肤路径
            public string skinPath = "";
    }
}
