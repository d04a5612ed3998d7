using System.IO;
using Data;
using tabtoy;
using Xunit;

// Tables made with the writer (the stand-in for tabtoy's exporter), read the way
// Common.InitConfigsData reads Configs.txt: DataReader, ReadHeader, Configs.Deserialize.
public class ConfigsTests
{
    [Fact]
    public void TablesWrittenByTheWriterAreReadBackThroughConfigsDeserialize()
    {
        var ms = new MemoryStream();
        var writer = new DataWriter(ms);
        writer.WriteHeader();
        // UiManager (table 127): ID, showFlg, abname, EAssetsType, and rankStringList twice.
        writer.WriteTable(127, new StringReader(
            "ID:393216\tshowFlg:458753\tabname:393218\tEAssetsType:65539\trankStringList:393220\trankStringList:393220\n" +
            "UIVersionName\t1\t_v2\t3\ta\tb\n" +
            "UILogin\t\t\t\t\t\n"));
        // NetRoad (table 71): ID, ipInfo (struct: ip, gamePort), nameCn.
        writer.WriteRecord(71, row =>
        {
            row.WriteField(65536, "2");
            row.WriteTag(589825);
            row.WriteStruct(info => { info.WriteField(393219, "127.0.0.1"); info.WriteField(65538, "11000"); });
            row.WriteField(393218, "线路二");
        });
        ms.Position = 0;

        var reader = new DataReader(ms);
        Assert.True(reader.ReadHeader());
        var configs = new Configs();
        Configs.Deserialize(configs, reader);

        UiManagerDefine ui = configs.GetUiManagerByID("UIVersionName");
        Assert.Equal(("_v2", true, 3), (ui.abname, ui.showFlg, ui.EAssetsType));
        Assert.Equal(new[] { "a", "b" }, ui.rankStringList);
        Assert.Equal("", configs.GetUiManagerByID("UILogin").abname);
        NetRoadDefine road = configs.GetNetRoadByID(2);
        Assert.Equal(("127.0.0.1", 11000, "线路二"), (road.ipInfo.ip, road.ipInfo.gamePort, road.nameCn));
    }
}
