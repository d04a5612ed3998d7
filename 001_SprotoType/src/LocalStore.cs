/*
 * Stores game settings in Unity PlayerPrefs, keying most of them as the name plus "_" and a role
 * id, so each role on the device keeps its own copy. Names in the shared list and the Language
 * name are stored under the bare name, so all roles share one value. Every getter builds the key
 * with the same rule and returns a sentinel when the key is absent. InitAll uses those sentinels
 * to write defaults only where nothing is stored yet. Per-role defaults land under whatever
 * Role.curLoginRid holds at the moment InitAll runs.
 */
using UnityEngine;
using System.Collections.Generic;
public class LocalStore 
{
    /// <summary>
    /// Names listed here are stored under the bare name, shared by all roles. The list mixes
    /// LocalName constants with literal strings, and a literal must match the caller's string
    /// exactly or the value silently becomes per-role. Contains scans the whole list on every get
    /// and set.
    /// </summary>
    static List<string> AllRoleLocalNameInitList = new List<string>(){
        LocalName.EffectMusice,
        LocalName.BgMusice,
        LocalName.WeatherFlg,
        LocalName.TalkMusice,
        LocalName.ShowName,
        LocalName.SunType,
        LocalName.Language,
        LocalName.isAgreeGame,
        LocalName.AdIsOn,
        LocalName.FirstDownLoad23,
        LocalName.NowSpeed,
        LocalName.NoTile,
        LocalName.ServerRoad,
        LocalName.NewServerRoad,
        LocalName.SimplePlay,
        LocalName.BattleTeamControlWinY,
        LocalName.BattleTeamControlWinX,
        LocalName.LastLoginType,
        LocalName.BagShowName,
        LocalName.BuyName,
        LocalName.Buyemail,
        LocalName.Buymobile,
        LocalName.NetRoadID,
        LocalName.AllSoundCloseFlg,
        LocalName.BattleSkillFastSelect,
        "ClientHideRole",
        "MD5Version",
        LocalName.onlyOneCode,
        "RongheYaoIndex",
        "BattleWingFlg"
    };
    /// <summary>
    /// Each check writes a default only when the getter reports the key absent, so values a player
    /// already changed survive repeated calls. Every setter calls PlayerPrefs.Save, so a first run
    /// triggers one save per default written.
    /// </summary>
    public static void InitAll()
    {
        Debug.Log("LocalStore InitAll");
        // For example, on first launch BgMusice has no key, so GetFloatValue returns InvalidFloat
        // and the volume is set to 1.0; on later launches the stored value is kept.
        if (GetFloatValue(LocalName.BgMusice) == LocalName.InvalidFloat)
        {
            SetFloatValue(LocalName.BgMusice, 1.0f);
        }
        if (GetFloatValue(LocalName.EffectMusice) == LocalName.InvalidFloat)
        {
            SetFloatValue(LocalName.EffectMusice, 1.0f);
        }
        if (GetFloatValue(LocalName.TalkMusice) == LocalName.InvalidFloat)
        {
            SetFloatValue(LocalName.TalkMusice, 1.0f);
        }
        // SystemChannel is not in the shared list, so this default is written under the current
        // role's suffixed key, and a role logging in later gets its own default on the next
        // InitAll.
        if (GetIntValue(LocalName.SystemChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.SystemChannel, 1);
        }
        if (GetIntValue(LocalName.WorldChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.WorldChannel, 1);
        }
        if (GetIntValue(LocalName.GuildChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.GuildChannel, 1);
        }
        if (GetIntValue(LocalName.TeamChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.TeamChannel, 1);
        }
        if (GetIntValue(LocalName.JobChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.JobChannel, 1);
        }
        if (GetIntValue(LocalName.PrivateChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.PrivateChannel, 1);
        }
        if (GetIntValue(LocalName.MapChannel) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.MapChannel, 1);
        }
        // ShowName is in the shared list, so this single value applies to every role.
        if (GetIntValue(LocalName.ShowName) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.ShowName, 1);
        }
        if (GetIntValue(LocalName.NoticeVersion) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NoticeVersion, 0);
        }
        if (GetIntValue(LocalName.CGVersion) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.CGVersion, 0);
        }
        // For strings the absent marker is string.Empty, so a stored empty string is also treated
        // as missing and replaced with "white".
        if (GetStringValue(LocalName.ChatColor) == string.Empty)
        {
            SetStringValue(LocalName.ChatColor, "white");
        }
        if (GetIntValue(LocalName.AutoEat) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.AutoEat, 0);
        }
        if (GetIntValue(LocalName.BagShowName) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.BagShowName, 0);
        }
        if (GetIntValue(LocalName.NetRoadID) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NetRoadID, 0);
        }
        if (GetIntValue(LocalName.YzCode) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.YzCode, 0);
        }
        if (GetIntValue(LocalName.DropPetNum) == LocalName.InvalidInt)
        {
           SetIntValue(LocalName.DropPetNum, 0);
        }
        if (GetFloatValue(LocalName.Vision) == LocalName.InvalidFloat)
        {
            SetFloatValue(LocalName.Vision, 0.4f);
        }
        if (GetFloatValue(LocalName.BattleVision) == LocalName.InvalidFloat)
        {
            SetFloatValue(LocalName.BattleVision, 0.45f);
        }
        if (GetIntValue(LocalName.NoSeeOther) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NoSeeOther, 0);
        }
        if (GetIntValue(LocalName.ServerRoad) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.ServerRoad, 0);
        }
        if (GetIntValue(LocalName.NewServerRoad) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NewServerRoad, 0);
        }
        if (GetFloatValue(LocalName.BianJu) == LocalName.InvalidInt)
        {
            SetFloatValue(LocalName.BianJu, 0);
        }
        if (GetIntValue(LocalName.NoSeeOtherByTeam) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NoSeeOtherByTeam, 0);
        }
        if (GetIntValue(LocalName.AutoDrop) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.AutoDrop, 0);
        }
        if (GetIntValue(LocalName.FirstDownLoad23) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.FirstDownLoad23, 0);
        }
        if (GetIntValue(LocalName.SimplePlay) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.SimplePlay, 0);
        }
        // The literal "BattleWingFlg" matches an entry in the shared list, so this default of 1 is
        // stored once for all roles.
        if(GetIntValue("BattleWingFlg")==LocalName.InvalidInt)
        {
            SetIntValue("BattleWingFlg", 1);
        }
        if (GetIntValue(LocalName.BattleSkillFastSelect) == LocalName.InvalidInt) {
            SetIntValue(LocalName.BattleSkillFastSelect, 0);
        }
        if (GetFloatValue(LocalName.LowHpPerRole) == LocalName.InvalidFloat) {
            SetFloatValue(LocalName.LowHpPerRole, 0.5f);
        }
        if (GetFloatValue(LocalName.LowHpPerPet) == LocalName.InvalidFloat) {
            SetFloatValue(LocalName.LowHpPerPet, 0.5f);
        }
        if (GetIntValue(LocalName.UseBattleSetup) == LocalName.InvalidFloat) {
            SetIntValue(LocalName.UseBattleSetup, 0);
        }
        // The four role and pet string settings below share one default value and, like ChatColor,
        // count an empty stored string as missing.
        if (GetStringValue(LocalName.RoleFirst) == string.Empty) {
            SetStringValue(LocalName.RoleFirst, "8000001");
        }
        if (GetStringValue(LocalName.PetFirst) == string.Empty) {
            SetStringValue(LocalName.PetFirst, "8000001");
        }
        if (GetStringValue(LocalName.LowHpPet) == string.Empty) {
            SetStringValue(LocalName.LowHpPet, "8000001");
        }
        if (GetStringValue(LocalName.LowHpRole) == string.Empty) {
            SetStringValue(LocalName.LowHpRole, "8000001");
        }
        if (GetIntValue(LocalName.CaptureOneLevel) == LocalName.InvalidInt) {
            SetIntValue(LocalName.CaptureOneLevel, 0);
        }
        if (GetIntValue(LocalName.BattleAutoCmd) == LocalName.InvalidInt) {
            SetIntValue(LocalName.BattleAutoCmd, 0);
        }
        // NowSpeed is shared across roles and defaults to 3 rather than 0.
        if (GetIntValue(LocalName.NowSpeed) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NowSpeed, 3);
        }
        if (GetIntValue(LocalName.WeatherFlg) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.WeatherFlg, 1);
        }
        if (GetIntValue(LocalName.SunType) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.SunType, 0);
        }
        if (GetIntValue(LocalName.isAgreeGame) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.isAgreeGame, 0);
        }
        if (GetIntValue(LocalName.AdIsOn) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.AdIsOn, 1);
        }
        if (GetIntValue(LocalName.NoTile) == LocalName.InvalidInt)
        {
            SetIntValue(LocalName.NoTile, 0);
        }
        if (GetIntValue(LocalName.phoneCodeTime) == LocalName.InvalidInt) {
            SetIntValue(LocalName.phoneCodeTime, 0);
        }
        // "BuildingTransparent" is not in the shared list, so unlike the literals around it this
        // flag is per-role.
        if (GetIntValue("BuildingTransparent") == LocalName.InvalidInt) {
            SetIntValue("BuildingTransparent", 1);
        }
        if (GetIntValue("ClientHideRole") == LocalName.InvalidInt) {
            SetIntValue("ClientHideRole", 0);
        }
        // These two coordinates are written without a presence check, so any position saved
        // earlier is overwritten with 9999 on every InitAll call.
        SetFloatValue(LocalName.BattleTeamControlWinX, 9999f);
        SetFloatValue(LocalName.BattleTeamControlWinY, 9999f);
        if (GetIntValue(LocalName.AllSoundCloseFlg) == LocalName.InvalidInt) {
            SetIntValue(LocalName.AllSoundCloseFlg,0);
        }
        // "MD5Version" is in the shared list, so one value covers all roles.
        if (GetIntValue("MD5Version") == LocalName.InvalidInt)
        {
            SetIntValue("MD5Version", 0);
        }
    }
    public static float GetFloatValue(string name, long getRid = 0)
    {
        // A getRid of 0 means the current login role, so role id 0 itself can never be addressed
        // explicitly. For example, name "AutoEat" with rid 12345 gives key "AutoEat_12345".
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        // Shared names drop the role suffix so every role reads and writes the same key.
        if (isAllRoleLocalName(name))
        {
            key = name; 
        }
        // Language is not in the shared list but is still kept under the bare name.
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        // The HasKey check is needed because PlayerPrefs.GetFloat returns 0 for a missing key,
        // which could not be told apart from a stored 0; InitAll depends on this sentinel.
        if(PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetFloat(key);
        }
        return LocalName.InvalidFloat;
    }
    /// <summary>
    /// Uses the same key rule as GetFloatValue and returns InvalidInt when the key is absent.
    /// </summary>
    public static int GetIntValue(string name, long getRid = 0)
    {
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        if (isAllRoleLocalName(name))
        {
            key = name;
        }
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetInt(key);
        }
        return LocalName.InvalidInt;
    }
    /// <summary>
    /// Same key rule, but string.Empty marks an absent key, so callers cannot tell a missing key
    /// from a stored empty string.
    /// </summary>
    public static string GetStringValue(string name, long getRid = 0)
    {
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        if (isAllRoleLocalName(name))
        {
            key = name;
        }
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        if (PlayerPrefs.HasKey(key))
        {
            return PlayerPrefs.GetString(key);
        }
        return string.Empty;
    }
    /// <summary>
    /// The key rule must stay identical to the getters', or a value written here would be read back
    /// from a different key. Save is called after every write, flushing preferences to disk each
    /// time.
    /// </summary>
    public static void SetFloatValue(string name, float value, long getRid = 0)
    {
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        if (isAllRoleLocalName(name))
        {
            key = name;
        }
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        PlayerPrefs.SetFloat(key, value);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same key rule and per-call Save as SetFloatValue.
    /// </summary>
    public static void SetIntValue(string name, int value, long getRid = 0)
    {
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        if (isAllRoleLocalName(name))
        {
            key = name;
        }
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        PlayerPrefs.SetInt(key, value);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Same key rule and per-call Save as SetFloatValue; storing an empty string here reads back as
    /// "absent" in GetStringValue.
    /// </summary>
    public static void SetStringValue(string name, string value, long getRid = 0)
    {
        long rid = getRid == 0 ? Role.curLoginRid : getRid;
        string key = string.Format("{0}_{1}", name, rid);
        if (isAllRoleLocalName(name))
        {
            key = name;
        }
        if (name.Equals(LocalName.Language))
        {
            key = name;
        }
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Matches with List.Contains and default string equality, so the lookup is exact and
    /// case-sensitive, and a null name returns false.
    /// </summary>
    public static bool isAllRoleLocalName(string name)
    {
        return AllRoleLocalNameInitList.Contains(name);
    }

}
