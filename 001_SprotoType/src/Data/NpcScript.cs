/*
 * Describes one NPC script entry as plain serializable data with no logic. NpcScriptDefine is the
 * root: it holds the message and name strings, a script type, one npcScript with location and
 * trigger values, a list of npcNeedInfo requirements and a list of anwserScript answer rows. Every
 * reference-typed field on these classes starts non-null, with strings empty and lists empty, so
 * code reading a freshly built entry needs no null checks there.
 */
using System;
using System.Collections.Generic;

namespace Data
{
    /// <summary>
    /// Flat script settings: a map with x and y, item, pet, task and dungeoId references, and four
    /// stone values each paired with a swap value.
    /// </summary>
    [Serializable]
    public class npcScript
    {
        public bool isVideos;
        public int group;
        public int menu;
        public int map;
        public int x;
        public int y;
        public int itemId;
        public int petId;
        public int petLevel;
        public int petPoint;
        public int taskId;
        public int dungeoId;
        public int earthStone;
        public int swapEarthStone;
        public int waterStone;
        public int swapWaterStone;
        public int level;
        public int fireStone;
        public int swapFireStone;
        public int windStone;
        public int swapWindStone;
        public int trans;
        public int needPetLevel;
        public bool noTeam;
        public int roleNum;
        /// <summary>
        /// func starts as an empty string rather than null.
        /// </summary>
        public string func = "";
    }

    [Serializable]
    public class npcScriptType
    {
        public npcScriptTypeName typeName;
    }

    /// <summary>
    /// Ids here are long while most counts are int; the five string fields start empty so they can
    /// be read without a null check.
    /// </summary>
    [Serializable]
    public class anwserScript
    {
        public long itemId;
        public int itemNum;
        public long petId;
        public int petNum;
        public int petLevel;
        public int petTrans;
        public int petImage;
        public int petPoint;
        public int map;
        public anwsercurrencyEnum currencyType;
        public int currencyValue;
        public long needItemId;
        public int needItemNum;
        public long needPetId;
        public int needPetNum;
        public bool banPartner; 
        public long needAllItem;
        public int week;
        public int vip;
        public bool isRole;
        public bool isWinDel;
        public bool isAllWinDel;
        public int ran;
        public int maxRoleNum;
        public int cdkeyDay;
        public int cdkeyWeek;
        public bool noAnnounce;
        public int minRoleNum;
        public int sameCdkeyNum;
        public int banTrans;
        public bool banAuto;
        public long announceId;
        public string itemRandNum = "";
        public string day = "";
        public string itemString = "";
        public string warpTo = "";
        public string delRanStr = "";
    }

    /// <summary>
    /// The allTeam fields mirror the need fields, each side having a currency type and value and an
    /// item id and count.
    /// </summary>
    [Serializable]
    public class npcNeedInfo
    {
        public anwsercurrencyEnum allTeamCurrencyType;
        public int allTeamCurrencyValue;
        public anwsercurrencyEnum needCurrencyType;
        public int needCurrencyValue;
        public long allTeamNeedItemId;
        public int allTeamNeedItemNum;
        public long needItemId;
        public int needItemNum;
    }
    
    [Serializable]
    public class NpcScriptDefine 
    {
            //ID
            public long ID;
            //tipslanID
            public long tipLanId; 
            public List<string> msgCn = new List<string>();             
            public List<string> msgTn = new List<string>();
            public string nameCn = "";
            public string nameTn = "";
            /// <summary>
            /// scriptType and script are created together with the entry, so a new NpcScriptDefine
            /// never holds null for them.
            /// </summary>
            public npcScriptType scriptType = new npcScriptType();
            public npcScript script = new npcScript();
            public List<npcNeedInfo> needList = new List<npcNeedInfo>();
            public List<anwserScript> anwserinfo = new List<anwserScript>();
    }
}
