/*
 * Serializable config for one remote sweep entry keyed by ID: an npc image, sweep group and script
 * ids, and Cn and Tn strings for place, map name and message, all starting empty.
 */
using System;

namespace Data
{
    [Serializable]
    public class RemoteSweepingDefine 
    {
            //ID
            public long ID;    
            //npc头像
            public int npcImage;
            //扫荡组ID
            public long sweepID;
            //对话ID
            public long sweepScriptID;
            //扫荡地点
            public string nameCn = "";
            //扫荡地点
            public string nameTn = "";
            //扫荡地点
            public string mapNameCn = "";
            //扫荡地点
            public string mapNameTn = "";
            //对话信息
            public string msgCn = "";
            //对话信息
            public string msgTn = "";
    }
}
