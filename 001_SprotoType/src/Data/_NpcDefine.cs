/*
 * Serializable NPC record: NpcDefine keeps position, names and image ids beside several lists of
 * the small entry classes declared here. Every list and nested object is created at construction,
 * so none starts null.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    [Serializable]
    public class taskBegin {
        public int taskId;         
        public int scriptId;      
    }
    [Serializable]
    public class npcArgs {
        public currencyType currency;
        public int itemId;
        public int itemNum;
        public int price;
        public int bornMap;
        public int bornX;
        public int bornY;
        public int skillId;
        /// <summary>
        /// Defaults to 1 rather than 0, so an entry that never sets skillLevel still reads level 1.
        /// </summary>
        public int skillLevel = 1;
        /// <summary>
        /// Defaults to 3, so, as with skillLevel, an unset value is not 0.
        /// </summary>
        public int skillCostType = 3;
        public int skillCost;
        public int skillRequire;
        public int rideLevel;
        public int addBuff;
        public int buffTime;
        public int getItemId;
        public int map;
        public int x;
        public int y;
        public int manor;
        public int noteam;
    }


    [Serializable]
    public class airBusWay {
        public int map;//地图
        public int x;//x
        public int y;//y
    }

    [Serializable]
    public class airBusArg {
        public int needstone;
        public int needgold;
        public int needdenar;
        public int waittime;
    }


    [Serializable]
    public class npcAction {
        public int itemId;
        public string tip = "";
    }



    /// <summary>
    /// NPC数据结构定义
    /// </summary>
    [Serializable]
    public class NpcDefine
    {
        public long ID;          //NPC的唯一ID
        public long newItemMakeLanId;  //子类型ID
        public bool visable;        //！ 玩家可否观察
        public int map;             //设置NPC时的MapID
        public int x;			    //设置NPC时的x
        public int y;               //设置NPC时的y
        public int dir;       //使用NPC时的朝向
        public string nameCn = "";    //NPC中文名称
        public string nameTn = "";    //NPC繁体中文名称
        public int imageId;      //NPC形象影像下标
        public int ridePetImage;      //！ 当前宠物可骑乘图ID
        public string openUIName = "";			//！ 打开UI名
        /// <summary>
        /// Starts empty; each taskBegin pairs a taskId with a scriptId.
        /// </summary>
        public List<taskBegin> beginTask = new List<taskBegin>{};		//！ 启动的任务列表 NPC触发的TaskID..............
        /// <summary>
        /// script lists int ids, while composeArg, newItemMake and topicArg list longs.
        /// </summary>
        public List<int> script = new List<int>{};         //NPC绑定的脚本ID列表（注意与默认ID的区别）
        public List<long> composeArg = new List<long>{};

        public string defaultMsgTw = "";      //NPC默认对话信息  php 动态化
        public string defaultMsg = "";      //NPC繁体中文默认对话信息

        //快速化
        public npcAction npcAction = new npcAction();
        /// <summary>
        /// The field and its type share the name npcArgs, as npcAction and airBusWay do; C# reads
        /// the name as the field in expressions and as the class in type positions.
        /// </summary>
        public List<npcArgs> npcArgs = new List<npcArgs>{};
        public List<long> newItemMake = new List<long>{};            //新版新培养晶元
        public List<long> newItemMakeGoodsTip = new List<long>{};
        public List<airBusWay> airBusWay = new List<airBusWay> {};
        /// <summary>
        /// A single object created here, unlike the airBusWay list above.
        /// </summary>
        public airBusArg airBusArg = new airBusArg();
        public List<long> topicArg = new List<long> { };
    }
}
