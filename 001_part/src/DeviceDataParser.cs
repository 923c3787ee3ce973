/*
 * Decodes one response packet read from a radio into a RadioConfig, and turns a
 * whitespace-separated tone table string into a list of ToneSegment values. ApplyResponse reads
 * the packet header and gets the record count through ReadLittleEndianInt. It then branches on the
 * command kind: some kinds deserialize one structure from the whole data area, others cut the data
 * area into equal-sized records and append each one to the matching list on the config. For
 * several record kinds, the device model resolved from the config's device info chooses between
 * the standard and compact converter methods. The two static service instances are shared by every
 * call.
 */
using System;
using System.Collections.Generic;
using BFDX_Common;
using DM037.Model;
using CommandKind = CallKinds.CommandKind;

public sealed class DeviceDataParser
{
    /// <summary>
    /// Shared by all calls. Supplies the standard Read... and compact ReadCompact... decoders used
    /// for general parameters and the model-dependent record lists.
    /// </summary>
    private static LegacyConverter legacyConverter = new LegacyConverter();
    /// <summary>
    /// Shared by all calls. Resolves a model from the device info here, and collapses whitespace in
    /// ParseToneList.
    /// </summary>
    private static ChannelService channelService = new ChannelService();

    /// <summary>
    /// 解析机型数据
    /// </summary>
    public static void ApplyResponse(RadioConfig radioInfo, byte[] radioData)
    {
        //判断机型类型
        Model model = null;
        // Model stays null while the config has no device info, so every model check below then
        // takes its compact, else branch.
        if (radioInfo.GetDeviceParameters().ucDeviceInfo != null)
        {
            model = channelService.GetModel(channelService.GetModelCode(radioInfo.GetDeviceParameters().ucDeviceInfo));
        }
        // The packet layout as read here: byte 0 is the command kind, byte 1 is not read, bytes 2
        // and 3 hold the count with the low byte first, and the data area runs from byte 4 to the
        // end. radioData must therefore hold at least 4 bytes. For example, a 100-byte packet
        // gives a 96-byte data area.
        CommandKind dataType = (CommandKind)radioData[0];
        byte[] pbLengthBuffer = new byte[2] { 0, 0 };
        byte[] dataBuffer = new byte[radioData.Length - 4];

        //从接收数据中取直到数据标识开始的包长度所占用的2个字节
        Array.Copy(radioData, 2, pbLengthBuffer, 0, 2);
        // For list kinds, count is the number of records in the data area. For single-structure
        // kinds it is only tested for being above zero.
        int count = ReadLittleEndianInt(pbLengthBuffer);
        //取数据区
        Array.Copy(radioData, 4, dataBuffer, 0, dataBuffer.Length);
        int lengthOfT;
        byte[] temp = null;
        // A count of zero leaves radioInfo untouched. It also keeps the per-record size divisions
        // below from dividing by zero.
        if (count > 0)
        {
            // A command kind without a case here falls through the switch and changes nothing in
            // radioInfo.
            switch (dataType)
            {
                // Each single-structure kind deserializes the whole data area as one object of its
                // struct type and passes it to the matching Set_DevData overload.
                case CommandKind.DeviceInfo:
                    radioInfo.Set_DevData((DEVICE_INFO_T)Serializer.BytesToObj(dataBuffer, typeof(DEVICE_INFO_T)));
                    break;
                case CommandKind.IdentityInfo:
                    radioInfo.Set_DevData((IDENTITY_INFO_T)Serializer.BytesToObj(dataBuffer, typeof(IDENTITY_INFO_T)));
                    break;
                case CommandKind.ProgramKey:
                    radioInfo.Set_DevData((PROGRAM_KEY_T)Serializer.BytesToObj(dataBuffer, typeof(PROGRAM_KEY_T))); 
                    break;
                case CommandKind.GeneralParameters:
                    if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        radioInfo.Set_DevData(legacyConverter.ReadGeneralPara(dataBuffer));
                    }
                    else
                    {
                        radioInfo.Set_DevData(legacyConverter.ReadGeneralPara(dataBuffer));
                    }
                    break;
                case CommandKind.MenuSettings:
                    radioInfo.Set_DevData((MENU_SET_T)Serializer.BytesToObj(dataBuffer, typeof(MENU_SET_T)));
                    break;
                case CommandKind.FunctionKey:
                    radioInfo.Set_DevData((FUNTION_KEY_T)Serializer.BytesToObj(dataBuffer, typeof(FUNTION_KEY_T)));
                    break;
                case CommandKind.Zone:
                    // The record size is the data area split evenly by count. For example, 96
                    // bytes with count 3 gives 32-byte records at offsets 0, 32 and 64. With 100
                    // bytes and count 3, records are 33 bytes and the last byte is never read.
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        // A new array is made per row, so each decoded record gets its own bytes
                        // and the next copy cannot overwrite them.
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        // Only a resolved model whose code equals the standard model's code uses
                        // ReadArea. A missing or different model uses ReadCompactArea.
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.ZoneGroup.Add(legacyConverter.ReadArea(temp));
                        }
                        else
                        {
                            radioInfo.ZoneGroup.Add(legacyConverter.ReadCompactArea(temp));
                        }
                    }
                    break;
                case CommandKind.Channel:
                    // This uses the same slicing as Zone. Each channel slice goes to the list
                    // returned by GetChannelList, decoded by the standard or compact channel
                    // reader according to the model check.
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.GetChannelList().Add(legacyConverter.ReadChannelPara(temp));
                        }
                        else
                        {
                            radioInfo.GetChannelList().Add(legacyConverter.ReadCompactChannelPara(temp));
                        }
                    }
                    break;
                case CommandKind.GpsSettings:
                    radioInfo.Set_DevData((GPS_SET_T)Serializer.BytesToObj(dataBuffer, typeof(GPS_SET_T))); 
                    break;
                // Scan list records follow the same pattern: an even split by count, then ReadScan
                // for the standard model and ReadCompactScan otherwise.
                case CommandKind.ScanList:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.GetScanList().Add(legacyConverter.ReadScan(temp));
                        }
                        else
                        {
                            radioInfo.GetScanList().Add(legacyConverter.ReadCompactScan(temp));
                        }
                    }
                    break;
                // Analog alarm system records are split by count and decoded by the standard or
                // compact reader, depending on the model.
                case CommandKind.AnalogAlarmSystem:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.AnalogSys.Add(legacyConverter.ReadAnalogAlarmSys(temp));
                        }
                        else
                        {
                            radioInfo.AnalogSys.Add(legacyConverter.ReadCompactAnalogAlarmSys(temp));
                        }
                    }
                    break;
                // Digital alarm system records are split the same way, with the model choosing
                // ReadDigitalAlarmSys or ReadCompactDigitalAlarmSys.
                case CommandKind.DigitalAlarmSystem:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.DigitalSys.Add(legacyConverter.ReadDigitalAlarmSys(temp));
                        }
                        else
                        {
                            radioInfo.DigitalSys.Add(legacyConverter.ReadCompactDigitalAlarmSys(temp));
                        }
                    }
                    break;
                case CommandKind.DmrBaseSettings:
                    radioInfo.Set_DevData((DMR_BASE_SET_T)Serializer.BytesToObj(dataBuffer, typeof(DMR_BASE_SET_T))); 
                    break;
                // Contact records have no model check. Each slice is deserialized straight into a
                // DMR_CONTACT_T and appended in packet order.
                case CommandKind.DmrContact:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.DmrContact.Add((DMR_CONTACT_T)Serializer.BytesToObj(temp, typeof(DMR_CONTACT_T)));
                    }
                    break;
                case CommandKind.DmrRxGroup:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        // Each decoded DMR_RXGROUP_T is appended to radioInfo.TxGroup.
                        radioInfo.TxGroup.Add((DMR_RXGROUP_T)Serializer.BytesToObj(temp, typeof(DMR_RXGROUP_T)));
                    }
                    break;
                // Preset message records are split evenly by count. Each slice is passed to
                // ReadPresetSms and appended to the list returned by Get_PresetData.
                case CommandKind.PresetSms:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.Get_PresetData().Add(legacyConverter.ReadPresetSms(temp));
                        }
                        else
                        {
                            radioInfo.Get_PresetData().Add(legacyConverter.ReadPresetSms(temp));
                        }
                    }
                    break;
                // The two-tone kinds, from here through TwoToneProperty, deserialize each
                // equal-sized slice straight into its struct type with no model check.
                case CommandKind.TwoToneSystem:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.TwoTone.Add((TWO_TONE_SYS_T)Serializer.BytesToObj(temp, typeof(TWO_TONE_SYS_T)));
                    }
                    break;
                case CommandKind.TwoToneContact:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetTwoToneContactList().Add((TWO_TONE_CONTACT_T)Serializer.BytesToObj(temp, typeof(TWO_TONE_CONTACT_T)));
                    }
                    break;
                case CommandKind.TwoToneProperty:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.TwoProperty.Add((TWO_TONE_PROPERTY_T)Serializer.BytesToObj(temp, typeof(TWO_TONE_PROPERTY_T)));
                    }
                    break;
                // The five-tone signal config is a single structure built from the whole data
                // area. The five-tone list kinds that follow are sliced by count.
                case CommandKind.FiveToneSignalConfig:
                    radioInfo.Set_DevData((FIVE_TONE_SIGNAL_CONFIG_T)Serializer.BytesToObj(dataBuffer, typeof(FIVE_TONE_SIGNAL_CONFIG_T)));
                    break;
                case CommandKind.FiveToneSequence:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetFiveToneSequenceList().Add((FIVE_TONE_SEQUENCE_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_SEQUENCE_T)));
                    }
                    break;
                case CommandKind.FiveToneMessage:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetFiveToneMessageList().Add((FIVE_TONE_MSG_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_MSG_T)));
                    }
                    break;
                case CommandKind.FiveToneDecodeDefine:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetFiveToneDecodeList().Add((FIVE_TONE_DECODE_DEFINE_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_DECODE_DEFINE_T)));
                    }
                    break;
                case CommandKind.FiveToneAutoReply:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetFiveToneAutoReplyList().Add((FIVE_TONE_AUTO_REPLY_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_AUTO_REPLY_T)));
                    }
                    break;
                case CommandKind.FiveToneSystem:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.FiveTone.Add((FIVE_TONE_SYS_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_SYS_T)));
                    }
                    break;
                case CommandKind.FiveToneContact:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetFiveToneContactList().Add((FIVE_TONE_CONTACT_T)Serializer.BytesToObj(temp, typeof(FIVE_TONE_CONTACT_T)));
                    }
                    break;
                // Five-tone and DTMF property records share the PROPERTY_T layout but go to
                // separate lists, FiveProperty and DtmfProperty.
                case CommandKind.FiveToneProperty:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.FiveProperty.Add((PROPERTY_T)Serializer.BytesToObj(temp, typeof(PROPERTY_T)));
                    }
                    break;
                // The DTMF signal config is a single structure. The DTMF list kinds after it use
                // the same even slicing by count.
                case CommandKind.DtmfSignalConfig:
                    radioInfo.Set_DevData((DTMF_SIGNAL_CONFIG_T)Serializer.BytesToObj(dataBuffer, typeof(DTMF_SIGNAL_CONFIG_T)));
                    break;
                case CommandKind.DtmfMessage:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetDtmfMessageList().Add((DTMF_MSG_T)Serializer.BytesToObj(temp, typeof(DTMF_MSG_T)));
                    }
                    break;
                case CommandKind.DtmfDecodeDefine:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetDtmfDecodeList().Add((DTMF_DECODE_DEFINE_T)Serializer.BytesToObj(temp, typeof(DTMF_DECODE_DEFINE_T)));
                    }
                    break;
                case CommandKind.DtmfAutoReply:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.GetDtmfAutoReplyList().Add((DTMF_AUTO_REPLY_T)Serializer.BytesToObj(temp, typeof(DTMF_AUTO_REPLY_T)));
                    }
                    break;
                case CommandKind.DtmfSystem:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.DtmfTone.Add((DTMF_SYS_T)Serializer.BytesToObj(temp, typeof(DTMF_SYS_T)));
                    }
                    break;
                case CommandKind.DtmfContact:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        // A 48-byte contact record is widened to 56 bytes before deserializing.
                        // Bytes 0 to 11 stay at 0 to 11, eight zero bytes fill positions 12 to 19,
                        // and bytes 12 to 47 move to 20 to 55. Records of any other size are
                        // deserialized as sent.
                        if (lengthOfT == 48)
                        {
                            byte[] temp1 = new byte[56];
                            byte[] temp2 = new byte[8];
                            Array.Copy(temp, 0, temp1, 0, 12);
                            Array.Copy(temp2, 0, temp1, 12, 8);
                            Array.Copy(temp, 12, temp1, 20, 36);
                            temp = temp1;
                        }
                        radioInfo.GetDtmfContactList().Add((DTMF_CONTACT_T)Serializer.BytesToObj(temp, typeof(DTMF_CONTACT_T)));
                    }
                    break;
                case CommandKind.DtmfProperty:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        radioInfo.DtmfProperty.Add((PROPERTY_T)Serializer.BytesToObj(temp, typeof(PROPERTY_T)));
                    }
                    break;
                // The roam info is a single structure. The roam group records after it are sliced
                // by count.
                case CommandKind.RoamInfo:
                    radioInfo.Set_DevData((ROAM_INFO_T)Serializer.BytesToObj(dataBuffer, typeof(ROAM_INFO_T)));
                    break;
                case CommandKind.RoamGroup:
                    lengthOfT = (int)(dataBuffer.Length / count);
                    temp = new byte[lengthOfT];
                    for (int row = 0; row < count; row++)
                    {
                        temp = new byte[lengthOfT];
                        Array.Copy(dataBuffer, row * lengthOfT, temp, 0, lengthOfT);
                        // A standard model uses ReadRoam for each roam group slice. Any other or
                        // unresolved model uses ReadCompactRoam.
                        if (model != null && model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            radioInfo.RoamGroup.Add(legacyConverter.ReadRoam(temp));
                        }
                        else
                        {
                            radioInfo.RoamGroup.Add(legacyConverter.ReadCompactRoam(temp));
                        }
                    }
                    break;
                // The scan info and RTC data are each one structure read from the whole data area.
                case CommandKind.ScanInfo:
                    radioInfo.Set_DevData((SCAN_INFO)Serializer.BytesToObj(dataBuffer, typeof(SCAN_INFO))); 
                    break;
                case CommandKind.RtcData:
                    radioInfo.Set_DevData((RTC_DATA_T)Serializer.BytesToObj(dataBuffer, typeof(RTC_DATA_T))); 
                    break;
            }
        }
    }

    /// <summary>
    /// Reverses the two bytes in place, so the caller's array is changed. The high byte then comes
    /// first, and the pair is read as hexadecimal text and parsed with base 16. If the helper emits
    /// plain hex digits, the bytes 0x10 0x02 become "0210", which is 528. Callers must pass a
    /// buffer they no longer need in its original order.
    /// </summary>
    public static int ReadLittleEndianInt(byte[] lengthBuffer)
    {
        //把低字节和高字节调换位置
        Array.Reverse(lengthBuffer);
        //字节数组转成16进制字符
        string result = BFDX_EncodingConvert.ByteArrayToHexString(lengthBuffer);
        //16进制字符转换为int型
        int count = Convert.ToInt32(result, 16);
        // The result is the unsigned value of the two bytes, assuming the hex text holds only hex
        // digits.
        return count;
    }

    /// <summary>
    /// Parses a space-separated table in which the first token is skipped and each later pair of
    /// tokens gives a tone value and a ushort. For example, "T 67.0 1 71.9 2" yields (67.0, 1) and
    /// (71.9, 2).
    /// </summary>
    public static IList<ToneSegment> ParseToneList(string TableString)
    {
        string[] value;
        IList<ToneSegment> temp = new List<ToneSegment>();
        // Collapsing whitespace first is meant to keep runs of spaces from producing empty tokens
        // between the values.
        TableString = channelService.CollapseWhitespace(TableString);
        value = TableString.Split(' ');
        // Stepping by 2 from index 1 pairs token i with token i + 1, so index 0 is never read.
        for (int i = 1; i < value.Length; i += 2)
        {
            // An empty token is skipped. For example, "T 1 2 " splits into four tokens, and the
            // trailing empty one at index 3 adds nothing.
            if (!string.IsNullOrWhiteSpace(value[i]))
            {
                // The double is parsed with the current culture's number format and rounded to
                // three decimals, so 67.04567 becomes 67.046. The second token must fit a ushort,
                // from 0 to 65535.
                temp.Add(new ToneSegment(Math.Round(double.Parse(value[i]), 3), ushort.Parse(value[i + 1])));
            }
        }
        // The list keeps the pairs in their order in the string and is empty when no pair was
        // found.
        return temp;
    }
}
