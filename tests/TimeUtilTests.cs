/*
 * A configuration is built by writing a tabtoy header and one empty record into memory and reading
 * it back through Configs.Deserialize. That configuration and a logged-in rid of 7 are put into
 * the shared Common and Role state, and both are restored in finally. Two heartbeat replies an
 * hour ahead of the device clock are then handled by SystemLogic: one tagged with rid 8 and one
 * with rid 7. The clock's offset from device time is checked after each. Pure conversion checks of
 * TimeUtil follow, outside the swapped state.
 */
using System.IO;
using Data;
using SprotoType;
using tabtoy;
using Xunit;

// The heartbeat (System_Heart's reply, handled by SystemLogic) of the logged-in role sets the server
// clock: TimeUtil keeps the offset to the device clock between beats. Times show at UTC+8.
[Collection("Engine")]
public class TimeUtilTests
{
    [Fact]
    public void TheLoggedInRolesHeartbeatSetsTheServerClock()
    {
        var ms = new MemoryStream();
        var writer = new DataWriter(ms);
        writer.WriteHeader();
        writer.WriteRecord(12, row => { });
        ms.Position = 0;
        var reader = new DataReader(ms);
        reader.ReadHeader();
        var configs = new Configs();
        Configs.Deserialize(configs, reader);
        (Configs saved, long rid) = (Common.m_Configs, Role.curLoginRid);
        (Common.m_Configs, Role.curLoginRid) = (configs, 7);
        try
        {
            var clock = SingletonTemplate<TimeUtil>.Instance;
            // TimeUtil is a shared singleton, so its server time is first set to the device's
            // current time, which brings the offset to about 0 whatever earlier tests left.
            clock.UpdateServerTime(TimeUtil.GetUnixTime());
            long server = TimeUtil.GetUnixTime() + 3600;
            new SystemLogic().OnSystemHeartResponse(new System_Heart.response { serverTime = server }, 8);
            // The reply was tagged with rid 8, which is not the logged-in rid 7, so the clock
            // stays within one second of the device time.
            Assert.InRange(clock.UnifiedStandardTimeSeconds - TimeUtil.GetUnixTime(), -1, 1);

            new SystemLogic().OnSystemHeartResponse(new System_Heart.response { serverTime = server }, 7);
            clock.FlowTime();
            // The reply tagged with rid 7 is applied, and after FlowTime the clock runs 3600
            // seconds ahead, give or take one. Role.serverTime holds the reply's value unchanged.
            Assert.InRange(clock.UnifiedStandardTimeSeconds - TimeUtil.GetUnixTime(), 3599, 3601);
            Assert.Equal(server, Role.serverTime);
        }
        finally
        {
            (Common.m_Configs, Role.curLoginRid) = (saved, rid);
        }

        Assert.Equal("2023-11-15 06:13:20", TimeUtil.ConvertUnixTimeToString(1700000000));
        Assert.Equal("2023-11-15", TimeUtil.ConvertUnixTimeToString(1700000000, noHour: true));
        Assert.Equal("2023-11-15 06:13", TimeUtil.ConvertUnixTimeToString(1700000000, noSec: true));
        Assert.Equal(1700000000, TimeUtil.DateTimeToUnixTime(TimeUtil.UnixTimeToDateTime(1700000000)));
        // 90061 is 86400 + 3600 + 60 + 1, that is one day, one hour, one minute and one second;
        // the seconds appear only when the second argument is true.
        Assert.Equal(("1day1hour1minute", "1day1hour1minute1second"), (TimeUtil.getLeftTime(90061), TimeUtil.getLeftTime(90061, true)));
    }
}
