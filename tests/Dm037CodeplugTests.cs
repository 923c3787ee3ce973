using System.Linq;
using System.Text;
using DM037.Model;
using Xunit;

public class Dm037CodeplugTests
{
    /// <summary>
    /// The model code is copied into an 8-byte zero-padded device field, so a code longer than 8
    /// ASCII characters makes CopyTo throw.
    /// </summary>
    private static RadioConfig NewConfig(DM037.Model.Model model)
    {
        LanguageFile.Load();
        RadioConfig config = new RadioConfig();
        byte[] code = new byte[8];
        Encoding.ASCII.GetBytes(model.ModelCode).CopyTo(code, 0);
        config.Set_DevData(new DEVICE_INFO_T { ucDeviceInfo = code, usStartSupportFreq = 400 });
        return config;
    }

    private static string Name(byte[] field)
    {
        return new ChannelService().ConvertNTStringToGB2312String(field);
    }

    [Fact]
    public void NewChannelsScansRoamsAndContactsGetFreeIdsAndUniqueNames()
    {
        RadioConfig config = NewConfig(ChannelService.StandardModel);
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        ListItemProvider channels = new ListItemProvider();
        ScanChannelListBuilder scans = new ScanChannelListBuilder();
        RoamChannelService roams = new RoamChannelService();
        CallBookLookup callBook = new CallBookLookup();
        // Two of each kind are added, so the second must avoid the first's id and name.
        for (int i = 0; i < 2; i++)
        {
            // 0xFFFF is passed as the channel id and 0xFF as the contact id; the asserts expect
            // SaveChannel and SaveContact to give ids 0 and 1.
            channels.SaveChannel(builder.BuildChannel(0xFFFF, config), config);
            config.GetScanList().Add(builder.BuildScan(scans.FindFreeScanId(config), config));
            config.RoamGroup.Add(builder.BuildRoam(roams.FindFreeRoamId(config), config));
            callBook.SaveContact(builder.BuildDmrContact(0xFF, config, (CallKinds.CallKind)1), config);
        }

        // Free ids are expected to start at 0 and follow the lowest taken one.
        Assert.Equal(new ushort[] { 0, 1 }, config.GetChannelList().Select(c => c.ucChId));
        Assert.Equal(new byte[] { 0, 1 }, config.GetScanList().Select(s => s.ucId));
        Assert.Equal(new byte[] { 0, 1 }, config.RoamGroup.Select(r => r.ucId));
        Assert.Equal(new byte[] { 0, 1 }, config.DmrContact.Select(c => c.ucId));
        Assert.Equal(2, config.DmrContact.Select(c => c.ulCallId).Distinct().Count());
        Assert.Equal(2, config.GetChannelList().Select(c => Name(c.ucnName)).Distinct().Count());
        Assert.Equal(2, config.GetScanList().Select(s => Name(s.ucnName)).Distinct().Count());
        Assert.Equal(2, config.RoamGroup.Select(r => Name(r.ucnName)).Distinct().Count());
        Assert.Equal(2, config.DmrContact.Select(c => Name(c.ucnName)).Distinct().Count());
    }

    [Fact]
    public void RemovingAChannelTakesItOutOfTheZonesScansAndRoamsThatHeldItAndMovesItsAnalogAlarmToAnAnalogChannel()
    {
        RadioConfig config = NewConfig(ChannelService.StandardModel);
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        ListItemProvider channels = new ListItemProvider();
        for (int i = 0; i < 3; i++)
        {
            channels.SaveChannel(builder.BuildChannel(0xFFFF, config), config);
        }
        // Added directly with id 3, this analog channel is where the alarm on channel 1 is
        // expected to move.
        config.GetChannelList().Add(builder.BuildAnalogChannelPara(3, config));
        AREA_T zone = builder.BuildArea(0, config);
        zone.ucnChId[0] = 0;
        zone.ucnChId[1] = 1;
        zone.ucnChId[2] = 2;
        config.ZoneGroup.Add(zone);
        SCAN_T scan = builder.BuildScan(0, config);
        scan.ucnChId[0] = 1;
        scan.ucnChId[1] = 2;
        // The member count has to match the filled slots; after the removal it is expected to drop
        // from 2 to 1.
        scan.ucMemberNum = 2;
        config.GetScanList().Add(scan);
        ROAM_T roam = builder.BuildRoam(0, config);
        roam.ucnChId[0] = 1;
        roam.ucnChId[1] = 2;
        roam.ucIdNum = 2;
        config.RoamGroup.Add(roam);
        ANALOG_ALARM_SYS_T alarm = builder.BuildAnalogAlarm(0, config);
        alarm.ucChId = 1;
        config.AnalogSys.Add(alarm);

        channels.RemoveChannel(1, config);

        // Remaining channels keep their ids (0, 2, 3); nothing is renumbered.
        Assert.Equal(new ushort[] { 0, 2, 3 }, config.GetChannelList().Select(c => c.ucChId));
        Assert.Equal(3, config.AnalogSys[0].ucChId);
        // Members after the removed one move up, and the freed slot at the end becomes 0xFFFF.
        Assert.Equal(new ushort[] { 0, 2, 0xFFFF }, config.ZoneGroup[0].ucnChId.Take(3));
        Assert.Equal(new ushort[] { 2, 0xFFFF }, config.GetScanList()[0].ucnChId.Take(2));
        Assert.Equal(1, config.GetScanList()[0].ucMemberNum);
        Assert.Equal(new ushort[] { 2, 0xFFFF }, config.RoamGroup[0].ucnChId.Take(2));
        Assert.Equal(1, config.RoamGroup[0].ucIdNum);
    }
}
