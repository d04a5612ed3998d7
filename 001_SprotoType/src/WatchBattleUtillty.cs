/*
 * Loads battle recordings for WatchBattle. LoadData reads a file of Base64 text, decodes it to
 * UTF-8 JSON and maps it onto WatchBattleData, building the role map by hand. Load reads two plain
 * JSON files from Application.dataPath into the public lists.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class WatchBattleUtillty : SingletonTemplate<WatchBattleUtillty>
{
    public void Save()
    {
    }

    public void Load()
    {
        string path = Application.dataPath + "/seq.json";
        string json = File.ReadAllText(path);
        // Each call replaces cmdSeqList and appends one more initial role set to roleInfoList.
        cmdSeqList = JsonMapper.ToObject<List<SprotoType.Battle_BattleCmdSeq.request>>(File.ReadAllText(path));
        SprotoType.Battle_BattleRoleInfo.request initRole = JsonMapper.ToObject<SprotoType.Battle_BattleRoleInfo.request>(File.ReadAllText(Application.dataPath +  "/roleInfo.json"));
        roleInfoList.Add(initRole);
    }

    public WatchBattleData LoadData(string path)
    {
        Debug.Log("path :" + path);
        if(string.IsNullOrEmpty(path))
        {
            return null;
        }
        // File and Base64 errors are raised outside the try and reach the caller; only JSON
        // mapping errors are logged and turned into null.
        string str = File.ReadAllText(path);
        var plainTextBytes = Convert.FromBase64String(str);
        str = Encoding.UTF8.GetString(plainTextBytes);
        try
        {
            // LitJson adds an object's keys to a map as strings, which the role map keyed by battle
            // number refuses: its entries are read by their keys, the rest by the mapper.
            JsonData json = JsonMapper.ToObject(str);
            JsonData roles = json["battleVideoRoleInfo"]["battleRoleInfo"];
            ((System.Collections.IDictionary)json["battleVideoRoleInfo"]).Remove("battleRoleInfo");
            WatchBattleData data = JsonMapper.ToObject<WatchBattleData>(json.ToJson());
            data.battleVideoRoleInfo.battleRoleInfo = new Dictionary<long, SprotoType.BattleRoleInfo>();
            // Keys are parsed as long battle numbers; a key that is not a number throws and is
            // caught below.
            foreach (string key in roles.Keys)
                data.battleVideoRoleInfo.battleRoleInfo[long.Parse(key)] = JsonMapper.ToObject<SprotoType.BattleRoleInfo>(roles[key].ToJson());
            return data;
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message + ex.StackTrace);
        }
        return null;
    }

    public List<SprotoType.Battle_BattleCmdSeq.request> cmdSeqList = new List<SprotoType.Battle_BattleCmdSeq.request>();
    public List<SprotoType.Battle_BattleRoleInfo.request> roleInfoList = new List<SprotoType.Battle_BattleRoleInfo.request>();
}
