using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DM037.Model;
using Xunit;

public class Dm037WireTests
{
    /// <summary>
    /// A fixed seed makes the random records the same on every run.
    /// </summary>
    private static readonly Random random = new Random(37);

    /// <summary>
    /// Random bytes go straight into the struct, so every field gets an arbitrary value, not only
    /// those the builders set.
    /// </summary>
    private static T Filled<T>()
    {
        byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
        random.NextBytes(bytes);
        return (T)Serializer.BytesToObj(bytes, typeof(T));
    }

    /// <summary>
    /// Flattens a config to byte arrays: the single records, then each list's count as 4 bytes,
    /// then every list item. Comparing two of these checks counts, order and every byte.
    /// </summary>
    private static IEnumerable<byte[]> Records(RadioConfig c)
    {
        IEnumerable<object>[] lists =
        {
            c.ZoneGroup.Cast<object>(), c.GetChannelList().Cast<object>(), c.GetScanList().Cast<object>(), c.AnalogSys.Cast<object>(),
            c.DigitalSys.Cast<object>(), c.DmrContact.Cast<object>(), c.TxGroup.Cast<object>(), c.Get_PresetData().Cast<object>(),
            c.TwoTone.Cast<object>(), c.GetTwoToneContactList().Cast<object>(), c.TwoProperty.Cast<object>(), c.GetFiveToneSequenceList().Cast<object>(), c.GetFiveToneMessageList().Cast<object>(),
            c.GetFiveToneDecodeList().Cast<object>(), c.GetFiveToneAutoReplyList().Cast<object>(), c.FiveTone.Cast<object>(), c.GetFiveToneContactList().Cast<object>(), c.FiveProperty.Cast<object>(),
            c.GetDtmfMessageList().Cast<object>(), c.GetDtmfDecodeList().Cast<object>(), c.GetDtmfAutoReplyList().Cast<object>(), c.DtmfTone.Cast<object>(), c.GetDtmfContactList().Cast<object>(),
            c.DtmfProperty.Cast<object>(), c.RoamGroup.Cast<object>(),
        };
        object[] records =
        {
            c.GetDeviceParameters(), c.GetIdentityInfo(), c.GetProgramKey(), c.Get_GeneralParaInfo(), c.Get_MenuParaData(), c.GetFunctionKeys(), c.GetGpsSettings(), c.Get_DevData(),
            c.GetFiveToneSignalConfig(), c.GetDtmfSignalConfig(), c.GetRoamInfo(), c.GetScanInfo(), c.GetRtcData(),
        };
        return records.Concat(lists.Select(l => (object)l.Count())).Concat(lists.SelectMany(l => l))
            .Select(r => r is int ? BitConverter.GetBytes((int)r) : Serializer.ObjToBytes(r));
    }

    [Fact]
    public void ACodeplugWrittenByPacketBuilderIsReadBackEqualByDeviceDataParser()
    {
        LanguageFile.Load();
        RadioConfig source = new RadioConfig();
        // The model code fills all 8 bytes of the device field, padded with two zeros.
        source.Set_DevData(new DEVICE_INFO_T { ucDeviceInfo = Encoding.ASCII.GetBytes("DM037E\0\0"), usStartSupportFreq = 400 });
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        source.Set_DevData(Filled<IDENTITY_INFO_T>());
        source.Set_DevData(Filled<PROGRAM_KEY_T>());
        GENERAL_PARA_T general = Filled<GENERAL_PARA_T>();
        general.ucCallPriority = 0;
        source.Set_DevData(general);
        source.Set_DevData(Filled<MENU_SET_T>());
        source.Set_DevData(Filled<FUNTION_KEY_T>());
        source.Set_DevData(Filled<GPS_SET_T>());
        source.Set_DevData(Filled<DMR_BASE_SET_T>());
        source.Set_DevData(Filled<FIVE_TONE_SIGNAL_CONFIG_T>());
        source.Set_DevData(Filled<DTMF_SIGNAL_CONFIG_T>());
        source.Set_DevData(Filled<ROAM_INFO_T>());
        source.Set_DevData(Filled<SCAN_INFO>());
        source.Set_DevData(Filled<RTC_DATA_T>());
        // Two of each list record, with ids 0 and 1.
        for (byte id = 0; id < 2; id++)
        {
            CHANNEL_PARA_T channel = builder.BuildChannel(id, source);
            channel.ucScanId = (byte)(10 + id);
            source.GetChannelList().Add(channel);
            AREA_T zone = builder.BuildArea(id, source);
            // Each zone's first slot holds the channel of the same id.
            zone.ucnChId[0] = id;
            source.ZoneGroup.Add(zone);
            source.GetScanList().Add(builder.BuildScan(id, source));
            source.AnalogSys.Add(builder.BuildAnalogAlarm(id, source));
            source.DigitalSys.Add(builder.BuildDigitalAlarm(id, source));
            source.RoamGroup.Add(builder.BuildRoam(id, source));
            // Only the id is set; the rest of the message stays zero.
            source.Get_PresetData().Add(new PRESET_SMS_T { ucId = id });
            source.DmrContact.Add(Filled<DMR_CONTACT_T>());
            source.TxGroup.Add(Filled<DMR_RXGROUP_T>());
            source.TwoTone.Add(Filled<TWO_TONE_SYS_T>());
            source.GetTwoToneContactList().Add(Filled<TWO_TONE_CONTACT_T>());
            source.TwoProperty.Add(Filled<TWO_TONE_PROPERTY_T>());
            source.GetFiveToneSequenceList().Add(Filled<FIVE_TONE_SEQUENCE_T>());
            source.GetFiveToneMessageList().Add(Filled<FIVE_TONE_MSG_T>());
            source.GetFiveToneDecodeList().Add(Filled<FIVE_TONE_DECODE_DEFINE_T>());
            source.GetFiveToneAutoReplyList().Add(Filled<FIVE_TONE_AUTO_REPLY_T>());
            source.FiveTone.Add(Filled<FIVE_TONE_SYS_T>());
            source.GetFiveToneContactList().Add(Filled<FIVE_TONE_CONTACT_T>());
            source.FiveProperty.Add(Filled<PROPERTY_T>());
            source.GetDtmfMessageList().Add(Filled<DTMF_MSG_T>());
            source.GetDtmfDecodeList().Add(Filled<DTMF_DECODE_DEFINE_T>());
            source.GetDtmfAutoReplyList().Add(Filled<DTMF_AUTO_REPLY_T>());
            source.DtmfTone.Add(Filled<DTMF_SYS_T>());
            // ExtendedModel radios keep an 8-character DTMF code (PacketBuilder, CommandKind.DtmfContact).
            DTMF_CONTACT_T dtmf = Filled<DTMF_CONTACT_T>();
            Array.Clear(dtmf.ucnDTMFCode, 8, 8);
            source.GetDtmfContactList().Add(dtmf);
            source.DtmfProperty.Add(Filled<PROPERTY_T>());
        }

        PacketBuilder packets = new PacketBuilder();
        RadioConfig read = new RadioConfig();
        // Walks every command kind from DeviceInfo to RtcData in enum order. With a byte counter,
        // RtcData must be below 255 or kind++ wraps to 0 and the loop never ends.
        for (byte kind = (byte)CallKinds.CommandKind.DeviceInfo; kind <= (byte)CallKinds.CommandKind.RtcData; kind++)
        {
            bool more = true;
            // BuildFrame clears more on a kind's last frame; index counts frames within one kind.
            for (int index = 0; more; index++)
            {
                // Each frame loses 4 leading and 2 trailing bytes before parsing: a 20-byte frame
                // passes bytes 4 to 17.
                byte[] frame = packets.BuildFrame(CallKinds.CommandKind2.WriteFrame, (CallKinds.CommandKind)kind, source, index, ref more);
                // Reply format: kind, 0, count (2 bytes LE), records; the write frame adds 0x02 'W' length ... checksum 0x03.
                DeviceDataParser.ApplyResponse(read, frame.Skip(4).Take(frame.Length - 6).ToArray());
            }
        }

        // xUnit compares the byte arrays by content, element by element.
        Assert.Equal(Records(source), Records(read));
    }

    [Fact]
    public void ALegacy48ByteDtmfContactIsWidenedWithAnEmptySecondCodeHalf()
    {
        // Legacy layout: id at byte 0, sort id at 1, an 8-character code at 4, the name at 12.
        byte[] legacy = new byte[48];
        legacy[0] = 5;
        legacy[1] = 2;
        Encoding.ASCII.GetBytes("12345678").CopyTo(legacy, 4);
        Encoding.ASCII.GetBytes("Dispatch").CopyTo(legacy, 12);
        // Reply header: kind, 0, then a record count of 1 as two little-endian bytes.
        byte[] reply = new byte[] { (byte)CallKinds.CommandKind.DtmfContact, 0, 1, 0 }.Concat(legacy).ToArray();
        RadioConfig config = new RadioConfig();

        DeviceDataParser.ApplyResponse(config, reply);

        DTMF_CONTACT_T contact = config.GetDtmfContactList().Single();
        Assert.Equal(5, contact.ucId);
        Assert.Equal(2, contact.ucSortId);
        // The widened 16-byte code keeps the 8 legacy characters and zeroes the rest.
        Assert.Equal(Encoding.ASCII.GetBytes("12345678").Concat(new byte[8]), contact.ucnDTMFCode);
        Assert.Equal("Dispatch", new ChannelService().ConvertNTStringToGB2312String(contact.ucnName));
    }
}
