using System.Linq;
using System.Text;
using DM037.Model;
using Xunit;

public class Dm037CodeplugTests
{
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
        for (int i = 0; i < 2; i++)
        {
            channels.SaveChannel(builder.BuildChannel(0xFFFF, config), config);
            config.GetScanList().Add(builder.BuildScan(scans.FindFreeScanId(config), config));
            config.RoamGroup.Add(builder.BuildRoam(roams.FindFreeRoamId(config), config));
            callBook.aqu(builder.BuildDmrContact(0xFF, config, (CallKinds.CallKind)1), config);
        }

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
    public void RemovingAChannelTakesItOutOfTheZonesScansAndRoamsThatHeldIt()
    {
        RadioConfig config = NewConfig(ChannelService.StandardModel);
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        ListItemProvider channels = new ListItemProvider();
        for (int i = 0; i < 3; i++)
        {
            channels.SaveChannel(builder.BuildChannel(0xFFFF, config), config);
        }
        AREA_T zone = builder.BuildArea(0, config);
        zone.ucnChId[0] = 0;
        zone.ucnChId[1] = 1;
        zone.ucnChId[2] = 2;
        config.ZoneGroup.Add(zone);
        SCAN_T scan = builder.BuildScan(0, config);
        scan.ucnChId[0] = 1;
        scan.ucnChId[1] = 2;
        scan.ucMemberNum = 2;
        config.GetScanList().Add(scan);
        ROAM_T roam = builder.BuildRoam(0, config);
        roam.ucnChId[0] = 1;
        roam.ucnChId[1] = 2;
        roam.ucIdNum = 2;
        config.RoamGroup.Add(roam);

        channels.RemoveChannel(1, config);

        Assert.Equal(new ushort[] { 0, 2 }, config.GetChannelList().Select(c => c.ucChId));
        Assert.Equal(new ushort[] { 0, 2, 0xFFFF }, config.ZoneGroup[0].ucnChId.Take(3));
        Assert.Equal(new ushort[] { 2, 0xFFFF }, config.GetScanList()[0].ucnChId.Take(2));
        Assert.Equal(1, config.GetScanList()[0].ucMemberNum);
        Assert.Equal(new ushort[] { 2, 0xFFFF }, config.RoamGroup[0].ucnChId.Take(2));
        Assert.Equal(1, config.RoamGroup[0].ucIdNum);
    }

    [Fact]
    public void ANameRoundTripsThroughTheGb2312FieldAndALongOneIsCutAtACharacter()
    {
        ChannelService service = new ChannelService();
        byte[] field = service.ConvertGB2312StringToNTString("信道 A1", 33);
        Assert.Equal(33, field.Length);
        Assert.Equal(new byte[] { 0xD0, 0xC5, 0xB5, 0xC0 }, field.Take(4));
        Assert.Equal("信道 A1", service.ConvertNTStringToGB2312String(field));

        string tooLong = "A" + new string('中', 20);
        byte[] cut = service.ConvertGB2312StringToNTString(tooLong, 33);
        Assert.Equal(0, cut[32]);
        Assert.Equal(tooLong.Substring(0, 16), service.ConvertNTStringToGB2312String(cut));
    }

    [Fact]
    public void ACompactRecordWidensToSixteenBitIdsAndNarrowsBackToTheSameBytes()
    {
        byte[] compact = new byte[1 + 1 + 16 + 1 + 33];
        compact[0] = 3;
        compact[1] = 2;
        compact[2] = 7;
        compact[3] = 0xFE;
        for (int i = 4; i < 18; i++)
        {
            compact[i] = 0xFF;
        }
        compact[18] = 100;
        Encoding.ASCII.GetBytes("Roam").CopyTo(compact, 19);

        ROAM_T roam = new LegacyConverter().dub(compact);

        Assert.Equal(new ushort[] { 7, 0xFE, 0xFF }, roam.ucnChId.Take(3));
        Assert.Equal(100, roam.ucRSSINum);
        Assert.Equal("Roam", Name(roam.ucnName));
        Assert.Equal(compact, new ParameterEncoder().amc(roam));
        Assert.Equal(roam.ucnChId, new LegacyConverter().duk(new ParameterEncoder().amd(roam)).ucnChId);
    }
}
