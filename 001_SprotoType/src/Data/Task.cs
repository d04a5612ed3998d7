/*
 * Serializable config for one task. TaskDefine ties a group, step, loop and type to start and end
 * scripts and NPCs, finishTasks ids, a waited pet and waited items, a condition list plus one
 * conditionEx, fixed and random reward lists, names and texts, topics, navigation points, begin
 * and end chat and video values and display flags. Row types such as taskCondition and taskReward
 * are shared across several lists, and every list and nested object starts non-null.
 */
using System;
using System.Collections.Generic;

namespace Data
{

    /// <summary>
    /// A new row has itemNum 1 and petLevel 1, while every other int starts at 0 and every flag at
    /// false.
    /// </summary>
    [Serializable]
    public class taskCondition
    {
        public int itemId;
        public int itemNum = 1;
        public bool itemBind;
        public bool itemBanPubDepot;
        public int petDna;
        public int petId;
        public int petNum;
        public int petLevel = 1;
        public int petImage;
        public int petTrans;
        public int petPoint;
        public int monsterId;
        public int monsterNum;
        public int trans;
        public int level;
        public int fightNpcId;
        public int fightCount;
        public int stone;
        public bool noDelItem;
        public int map;
        public int x;
        public int y;

        public int roleLevel;
        public int reheatTimes;
    }

    /// <summary>
    /// A map with x and y, the same triple also found in taskCondition and taskNavigate.
    /// </summary>
    [Serializable]
    public class npcWarpInfo
    {
        public int map;
        public int x;
        public int y;
    }

    /// <summary>
    /// Unlike the condition row, every count here starts at 0, itemNum included; the three strings
    /// start empty.
    /// </summary>
    [Serializable]
    public class taskReward
    {
        public int itemId;
        public int itemNum;
        public int petId;
        public int petNum;
        public int stone;
        public int egg;
        public int transAdd;
        public int active;
        public int gold;
        public int denar;
        public int lockDenar;
        public int partnerId;
        public int exp;
        public int guildBuildPoint;
        public int guildActivePoint;
        public int guildDedicationPoint;
        public string aruaStr = "";
        public string skinStr = "";
        public string tileStr = "";

    }

    /// <summary>
    /// Adds a fly flag to a map and coordinates.
    /// </summary>
    [Serializable]
    public class taskNavigate
    {
        public int map;
        public int x;
        public int y;
        public bool fly;
    }

    /// <summary>
    /// A monsterBattleId paired with a map.
    /// </summary>
    [Serializable]
    public class taskBattle
    {
        public int monsterBattleId;
        public int map;
    }

    [Serializable]
    public class waitInfo
    {
        public int itemId;
        public int itemNum;
    }

    /// <summary>
    /// Pet image, level, trans and id; TaskDefine creates one as waitPet.
    /// </summary>
    [Serializable]
    public class waitPetInfo
    {
        public int petImage;
        public int petLevel;
        public int petTrans;
        public int petId;
    }

    [Serializable]
    public class TaskDefine
    {
        //ID
        public long ID;

        public int group;

        public int step;

        public int loop;

        public int type;

        public int clean;

        /// <summary>
        /// finishTasks holds int ids and starts empty.
        /// </summary>
        public List<int> finishTasks = new List<int>();

        public int startScript;

        public int startNpc;

        public waitPetInfo waitPet = new waitPetInfo();

        public List<waitInfo> waitItem = new List<waitInfo>();

        public int endScript;

        public int endNpc;

        public List<taskCondition> condition = new List<taskCondition>();

        /// <summary>
        /// conditionEx is a single taskCondition next to the condition list, so its itemNum and
        /// petLevel also start at 1.
        /// </summary>
        public taskCondition conditionEx = new taskCondition();

        public List<taskReward> reward = new List<taskReward>();

        /// <summary>
        /// randomItemReward and randomPetReward reuse taskReward rather than separate item or pet
        /// row types.
        /// </summary>
        public List<taskReward> randomItemReward = new List<taskReward>();

        public List<taskReward> randomPetReward = new List<taskReward>();

        public string nameCn = "";

        public string nameTn = "";

        public string explandCn = "";

        public string explandTn = "";

        /// <summary>
        /// taskTopic holds long ids and starts empty.
        /// </summary>
        public List<long> taskTopic = new List<long>();

        public List<taskNavigate> taskNavigate = new List<taskNavigate>();

        public int taskBeginSliceChat;

        public string taskBeginVideo = "";

        public int taskEndSliceChat;

        public string taskEndVideo = "";

        public int taskPrompt;

        public bool IsNavigation;

        public bool isImportant;
    }
}
