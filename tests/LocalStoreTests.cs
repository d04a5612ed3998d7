using System.IO;
using Data;
using tabtoy;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// LocalStore keeps a setting per role under "name_<rid>" (rid: the given one, else
// Role.curLoginRid) unless the name is one of the shared ones; LanguageUtil picks a message's text
// by the stored Language. Both use the process-wide PlayerPrefs, Role and configs: Engine collection.
[Collection("Engine")]
public class LocalStoreTests
{
    static void WithPrefs(System.Action body)
    {
        string path = Player.PersistentDataPath;
        long rid = Role.curLoginRid;
        Player.PersistentDataPath = Directory.CreateTempSubdirectory().FullName;
        PlayerPrefs.DeleteAll();
        try { body(); }
        finally
        {
            PlayerPrefs.DeleteAll();
            (Player.PersistentDataPath, Role.curLoginRid) = (path, rid);
        }
    }

    [Fact]
    public void SettingsAreKeptPerRoleUnlessTheirNameIsShared() => WithPrefs(() =>
    {
        Role.curLoginRid = 1001;
        LocalStore.SetIntValue(LocalName.AutoEat, 1);
        LocalStore.SetIntValue(LocalName.NowSpeed, 2);
        LocalStore.SetFloatValue(LocalName.Vision, 0.5f);
        LocalStore.SetFloatValue(LocalName.BattleTeamControlWinX, 9f);
        LocalStore.SetStringValue(LocalName.LastCdkey, "player1");
        LocalStore.SetStringValue(LocalName.Language, "tcn");
        foreach (string key in new[] { "AutoEat_1001", "NowSpeed", "Vision_1001", "BattleTeamControlWinX", "LastCdkey_1001", "Language" })
            Assert.True(PlayerPrefs.HasKey(key), key);

        Role.curLoginRid = 1002;
        Assert.Equal((LocalName.InvalidInt, LocalName.InvalidFloat, ""), (LocalStore.GetIntValue(LocalName.AutoEat), LocalStore.GetFloatValue(LocalName.Vision), LocalStore.GetStringValue(LocalName.LastCdkey)));
        Assert.Equal((1, 0.5f, "player1"), (LocalStore.GetIntValue(LocalName.AutoEat, 1001), LocalStore.GetFloatValue(LocalName.Vision, 1001), LocalStore.GetStringValue(LocalName.LastCdkey, 1001)));
        Assert.Equal((2, 9f, "tcn"), (LocalStore.GetIntValue(LocalName.NowSpeed), LocalStore.GetFloatValue(LocalName.BattleTeamControlWinX), LocalStore.GetStringValue(LocalName.Language)));
    });

    // Table NewLanguagePublic (74: ID, StrCn, StrTn) is looked at first, then NewLanguage (73: ID,
    // scn, tcn lists); no language stored reads scn; a literal \n in the text is a line break.
    [Fact]
    public void MessagesTakeTheStoredLanguagesColumnPublicTableFirst() => WithPrefs(() =>
    {
        var ms = new MemoryStream();
        var writer = new DataWriter(ms);
        writer.WriteHeader();
        writer.WriteTable(74, new StringReader("ID:131072\tStrCn:393217\tStrTn:393218\n1\t简\\n体\t繁體\n3\t公共\t公共繁\n"));
        writer.WriteTable(73, new StringReader("ID:131072\tscn:393217\ttcn:393218\n2\t简二\t繁二\n3\t私\t私繁\n4\t只简\t\n"));
        ms.Position = 0;
        var reader = new DataReader(ms);
        reader.ReadHeader();
        var configs = new Configs();
        Configs.Deserialize(configs, reader);
        Configs saved = Common.m_Configs;
        Common.m_Configs = configs;
        try
        {
            Assert.Equal(("简\n体", "简二", "公共"), (LanguageUtil.GetLanguageMsgByID(1), LanguageUtil.GetLanguageMsgByID(2), LanguageUtil.GetLanguageMsgByID(3)));
            LocalStore.SetStringValue(LocalName.Language, "tcn");
            Assert.Equal(("繁體", "繁二", "公共繁"), (LanguageUtil.GetLanguageMsgByID(1), LanguageUtil.GetLanguageMsgByID(2), LanguageUtil.GetLanguageMsgByID(3)));
            Assert.Equal(("not found:4", "not found:9"), (LanguageUtil.GetLanguageMsgByID(4), LanguageUtil.GetLanguageMsgByID(9)));
        }
        finally
        {
            Common.m_Configs = saved;
        }
    });
}
