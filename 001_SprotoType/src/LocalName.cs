/// <summary>
/// PlayerPrefs keys of LocalStore (the key is the name), and the values LocalStore returns for a
/// key that is not stored.
/// </summary>
public class LocalName
{
    /// <summary>
    /// Minus one marks a missing float, so a stored value of -1 reads the same as no value at all.
    /// </summary>
    public const float InvalidFloat = -1f;
    /// <summary>
    /// The same marker for ints: a count or id saved as -1 cannot be told apart from an absent one.
    /// </summary>
    public const int InvalidInt = -1;

    /// <summary>
    /// Each value equals its field name. Editing the string changes the key that is used, while
    /// renaming only the field leaves the key as it was.
    /// </summary>
    public const string AdIsOn = "AdIsOn";
    /// <summary>
    /// Entries run in case-insensitive alphabetical order, which is why the lower-case names sit
    /// among the others.
    /// </summary>
    public const string AllSoundCloseFlg = "AllSoundCloseFlg";
    public const string AutoDrop = "AutoDrop";
    public const string AutoEat = "AutoEat";
    public const string BagShowName = "BagShowName";
    public const string BattleAutoCmd = "BattleAutoCmd";
    public const string BattleSkillFastSelect = "BattleSkillFastSelect";
    /// <summary>
    /// The X and Y positions are two separate keys, each stored under its own name.
    /// </summary>
    public const string BattleTeamControlWinX = "BattleTeamControlWinX";
    public const string BattleTeamControlWinY = "BattleTeamControlWinY";
    public const string BattleVision = "BattleVision";
    public const string BgMusice = "BgMusice";
    public const string BianJu = "BianJu";
    public const string Buyemail = "Buyemail";
    public const string Buymobile = "Buymobile";
    public const string BuyName = "BuyName";
    public const string CaptureOneLevel = "CaptureOneLevel";
    public const string CGVersion = "CGVersion";
    public const string ChatColor = "ChatColor";
    public const string DropPetNum = "DropPetNum";
    public const string EffectMusice = "EffectMusice";
    /// <summary>
    /// The digits are part of the key string, so a different suffix makes a different key.
    /// </summary>
    public const string FirstDownLoad23 = "FirstDownLoad23";
    public const string GuildChannel = "GuildChannel";
    public const string isAgreeGame = "isAgreeGame";
    public const string JobChannel = "JobChannel";
    public const string Language = "Language";
    /// <summary>
    /// Account, cdkey, login type and password are four independent keys under the Last prefix.
    /// </summary>
    public const string LastAccount = "LastAccount";
    public const string LastCdkey = "LastCdkey";
    public const string LastLoginType = "LastLoginType";
    public const string LastPassword = "LastPassword";
    /// <summary>
    /// The pet command keys mirror the role command keys below: Cmd, Arg, ArgEx and Target under
    /// each prefix.
    /// </summary>
    public const string LastPetCmd = "LastPetCmd";
    public const string LastPetCmdArg = "LastPetCmdArg";
    public const string LastPetCmdArgEx = "LastPetCmdArgEx";
    public const string LastPetCmdTarget = "LastPetCmdTarget";
    public const string LastRoleCmd = "LastRoleCmd";
    public const string LastRoleCmdArg = "LastRoleCmdArg";
    public const string LastRoleCmdArgEx = "LastRoleCmdArgEx";
    public const string LastRoleCmdTarget = "LastRoleCmdTarget";
    /// <summary>
    /// Four low-HP keys: a Per variant and a plain variant, each for pet and for role.
    /// </summary>
    public const string LowHpPerPet = "LowHpPerPet";
    public const string LowHpPerRole = "LowHpPerRole";
    public const string LowHpPet = "LowHpPet";
    public const string LowHpRole = "LowHpRole";
    public const string MapChannel = "MapChannel";
    public const string NetRoadID = "NetRoadID";
    public const string NewServerRoad = "NewServerRoad";
    public const string NoSeeOther = "NoSeeOther";
    public const string NoSeeOtherByTeam = "NoSeeOtherByTeam";
    public const string NoticeVersion = "NoticeVersion";
    public const string NoTile = "NoTile";
    public const string NowSpeed = "NowSpeed";
    public const string onlyOneCode = "onlyOneCode";
    public const string PetFirst = "PetFirst";
    public const string phoneCodeTime = "phoneCodeTime";
    public const string PrivateChannel = "PrivateChannel";
    public const string RoleFirst = "RoleFirst";
    public const string ServerRoad = "ServerRoad";
    public const string ShowName = "ShowName";
    public const string SimplePlay = "SimplePlay";
    public const string SunType = "SunType";
    public const string SystemChannel = "SystemChannel";
    public const string TalkMusice = "TalkMusice";
    public const string TeamChannel = "TeamChannel";
    public const string UseBattleSetup = "UseBattleSetup";
    public const string Vision = "Vision";
    public const string WeatherFlg = "WeatherFlg";
    public const string WorldChannel = "WorldChannel";
    public const string YzCode = "YzCode";
}
