/*
 * Turns radio configuration data and query requests into byte arrays to send to a connected
 * device. BuildFrame wraps a payload between the start byte 0x02 and the end byte 0x03, adding a
 * command byte, a two-byte length from HexToBytesPadded and a one-byte additive Checksum over the
 * payload. For write frames the payload comes from BuildDataFrame, which serializes one
 * configuration record per call and prefixes it with the sub-command and a sequence number.
 * List-backed records go out one index per call, and BuildDataFrame clears the caller's isContinue
 * flag once the last index, an empty list or a single-record kind is reached. The text builders at
 * the end instead produce UTF-8 command strings joined from resolved resource strings and
 * ReportKindText.
 */
using System;
using System.Collections.Generic;
using DM037.Model;

/// <summary>
/// Holds no per-frame state: every builder method makes a fresh array, and the fields are set once
/// in the constructor and only read afterwards.
/// </summary>
public sealed class PacketBuilder
{
    /// <summary>
    /// Used by BuildDataFrame to encode the record kinds that switch on device model, with Encode
    /// for the standard model and EncodeCompact for others.
    /// </summary>
    private ParameterEncoder encoder;
    /// <summary>
    /// Supplies the preset SMS list for BuildDataFrame; the index passed to BuildDataFrame
    /// addresses this list, not the full SMS collection on the config.
    /// </summary>
    private SmsPresetSource smsPresetSource;
    /// <summary>
    /// 起始0x02
    /// </summary>
    private byte startByte;
    /// <summary>
    /// 结束0x03
    /// </summary>
    private byte endByte;
    /// <summary>
    /// The start and end bytes are fixed here, so every frame built by this instance uses 0x02 and
    /// 0x03 as delimiters.
    /// </summary>
    public PacketBuilder()
    {
        this.encoder = new ParameterEncoder();
        this.smsPresetSource = new SmsPresetSource();
        this.startByte = 0x02;
        this.endByte = 0x03;
    }
    /// <summary>
    /// 校验
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public byte Checksum(byte[] bytes)
    {
        // The sum is kept in an int, so it cannot overflow for any realistic payload before the
        // final reduction.
        int sum = 0;
        byte result = 0;
        for (int count = bytes.Length, i = 0; i < count; i++)
        {
            // Plain byte addition with no carry folding or inversion; an empty array sums to 0.
            sum = sum + (int)bytes[i];
        }
        // Keeps only the low 8 bits of the sum, e.g. bytes {0xFF, 0x02} give 257 % 256 = 1; a
        // payload of {0x02, 0, 0, 0} gives 2.
        result = Convert.ToByte(sum % 0x100);
        return result;
    }
    /// <summary>  
    /// 16进制字符串转换为16进制字节,确保字符串是双数  
    /// </summary>  
    /// <param name="hex">16进制字符串(偶数)</param>  
    /// <returns></returns>  
    private byte[] HexToBytes(string hex)
    {
        // "1234567890ABCDEF" --->new byte[] {0x12,0x34,0x56,0x78,0x90,0xAB,0xCD,0xEF}  
        hex = hex.Replace(ResourceStrings.ResolveString(281345468), string.Empty);
        // Sized from half the remaining character count, so the text must have an even length
        // here; each pair of characters becomes one byte in the same order.
        byte[] result = new byte[hex.Length / 2];
        // Steps two characters at a time; with an odd length the last Substring(i, 2) would run
        // past the end and throw.
        for (int i = 0; i < hex.Length; i += 2)
        {
            // Parses each pair as base 16, so any non-hex character throws a FormatException.
            result[i / 2] = Convert.ToByte(hex.Substring(i, 2), 0x10);
        }
        return result;
    }
    /// <summary>
    /// 先把字符串转成byte[]类型；若不足length则从头放入length长的数组，否则整个数组反转
    /// </summary>
    /// <param name="hex"></param>
    /// <param name="length"></param>
    /// <returns></returns>
    public byte[] HexToBytesPadded(string hex, int length)
    {
        // Starts as a zeroed buffer of the requested size, so unused trailing bytes stay 0 when
        // the parsed value is short.
        byte[] result = new byte[length];
        // An odd-length string is prefixed with a resolved string so that HexToBytes receives an
        // even number of characters.
        if (hex.Length % 0x2 == 0x1)
        {
            hex = ResourceStrings.ResolveString(281345854) + hex;
        }
        #region
        // Bytes come out in text order, most significant pair first.
        byte[] hexBytes = this.HexToBytes(hex);
        // A short value is copied to the front without reversal, so a single parsed byte lands at
        // index 0 and index 1 stays 0 for a length of 2.
        if (hexBytes.Length < length)
        {
            Array.Copy(hexBytes, 0, result, 0, hexBytes.Length);
        }
        else
        {
            // When the parsed bytes reach or exceed the requested length, the whole array is
            // reversed and returned as is; for two parsed bytes {0x01, 0x2C} the result is {0x2C,
            // 0x01}, and the returned array can be longer than length.
            result = hexBytes;
            Array.Reverse(result);
        }
        #endregion
        return result;
    }

    /// <summary>
    /// 获取发送数据
    /// </summary>
    /// <param name="cmdid">命令字</param>
    /// <param name="subcmdid">查询/设置子命令</param>
    /// <param name="dataModel">配置数据</param>
    /// <param name="serveNum">要发送的数据项序号</param>
    /// <returns></returns>
    public byte[] BuildFrame(CallKinds.CommandKind2 cmdid, CallKinds.CommandKind subcmdid, RadioConfig dataModel, int serveNum, ref bool isContinue)
    {
        // Stays null for any command other than read, clear or write, and for a write whose
        // payload builder returns null, so callers must check for null before sending.
        byte[] cmdBytes = null;
        // Read and clear frames carry only the sub-command and ignore dataModel, serveNum and
        // isContinue.
        if (cmdid == CallKinds.CommandKind2.ReadFrame || cmdid == CallKinds.CommandKind2.ClearFrame)
        {
            // Ten bytes: start, command, two length bytes, a four-byte body, checksum and end
            // byte.
            byte[] validCmdBytes = new byte[10];
            cmdBytes = validCmdBytes;
            cmdBytes[0] = this.startByte;
            cmdBytes[1] = (byte)cmdid;

            // The body has the sub-command in its first byte and zeros in the remaining three, so
            // the length field encodes 4.
            byte[] subcmdIdBytes = new byte[4];
            subcmdIdBytes[0] = (byte)subcmdid;
            // Length counts only the four-byte body, not the header, checksum or end byte.
            int len = subcmdIdBytes.Length;
            #region
            //1.数据长度
            byte[] lenBytes = HexToBytesPadded(len.ToString(ResourceStrings.ResolveString(281312615)), 2);
            // Only the first two bytes of the padded length are copied, at offsets 2 and 3, right
            // after the command byte.
            Array.Copy(lenBytes, 0, cmdBytes, 2, 2);
            //2.数据包
            Array.Copy(subcmdIdBytes, 0, cmdBytes, 4, subcmdIdBytes.Length);
            //3.校验位
            cmdBytes[cmdBytes.Length - 2] = Checksum(subcmdIdBytes);
            //4.包尾
            cmdBytes[cmdBytes.Length - 1] = this.endByte;
            #endregion
        }
        else if (cmdid == CallKinds.CommandKind2.WriteFrame)
        {
            // Passes isContinue through by reference so BuildDataFrame can report whether more
            // list items remain after serveNum.
            byte[] validCmdBytes = BuildDataFrame(subcmdid, dataModel, serveNum, ref isContinue);
            // A null payload, such as from an empty list or the End kind, yields no frame at all
            // rather than an empty one.
            if (validCmdBytes != null)
            {
                // Six bytes of framing around the payload: start, command, two length bytes before
                // it and checksum and end byte after it.
                cmdBytes = new byte[validCmdBytes.Length + 6];
                //1.起始位
                cmdBytes[0] = this.startByte;
                //2.命令词
                cmdBytes[1] = (byte)cmdid;
                //发送数据长度
                byte[] lenBytes = HexToBytesPadded(validCmdBytes.Length.ToString(ResourceStrings.ResolveString(281312615)), 2);
                // The length field holds the payload size, which includes the sub-command and
                // sequence bytes BuildDataFrame adds; e.g. a 20-byte record gives a 24-byte
                // payload and a 30-byte frame.
                System.Array.Copy(lenBytes, 0, cmdBytes, 2, 2);
                //4.数据包
                Array.Copy(validCmdBytes, 0, cmdBytes, 4, validCmdBytes.Length);
                //5.校验位
                cmdBytes[cmdBytes.Length - 2] = Checksum(validCmdBytes);
                //6.包尾
                cmdBytes[cmdBytes.Length - 1] = this.endByte;
            }
        }
        // Read and clear frames are always ten bytes; write frames vary with the record size.
        return cmdBytes;
    }

    /// <summary>
    /// 读取命令帧
    /// </summary>
    /// <returns></returns>
    public byte[] BuildReadFrame()
    {
        // Six bytes with an empty body: start, command, two zero length bytes, checksum and end
        // byte.
        byte[] cmdBytes = new byte[6];
        cmdBytes[0] = this.startByte;
        // Uses a fixed command byte of its own rather than a CallKinds value.
        cmdBytes[1] = 82;
        // Zero matches what Checksum returns for an empty payload, so the frame stays consistent
        // with the other builders.
        cmdBytes[cmdBytes.Length - 2] = 0;
        cmdBytes[cmdBytes.Length - 1] = this.endByte;
        return cmdBytes;
    }

    /// <summary>
    /// 拿到发送下位机的字节数组
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="config"></param>
    /// <param name="index"></param>
    /// <param name="isContinue"></param>
    /// <returns></returns>
    public byte[] BuildDataFrame(CallKinds.CommandKind kind, RadioConfig config, int index, ref bool isContinue)
    {
        // The model is looked up from the device information in the config and decides whether
        // records are encoded with Encode or EncodeCompact.
        DM037.Model.Model model;
        byte[] validSendBytes = null;
        byte[] dataBytes = null;

        IList<DM037.Model.PRESET_SMS_T> lstPresetSMS;
        // A new ChannelService is created on every call; it is used only to resolve the model
        // code.
        ChannelService appLayer = new ChannelService();
        // The model code comes from ucDeviceInfo of the device parameters, so the config's device
        // parameters must be present before any record is built.
        model = appLayer.GetModel(appLayer.GetModelCode(config.GetDeviceParameters().ucDeviceInfo));
        validSendBytes = null;
        dataBytes = null;

        // Each case fills dataBytes with one record; single-record kinds always clear isContinue,
        // while list kinds clear it only on the last index or when the list is empty, and never
        // set it back to true, so the caller must set it before the first call.
        switch (kind)
        {
            case CallKinds.CommandKind.DeviceInfo:
                {
                    isContinue = false;
                    dataBytes = Serializer.ObjToBytes((object)config.GetDeviceParameters());
                    break;
                }
            case CallKinds.CommandKind.IdentityInfo:
                {
                    isContinue = false;
                    dataBytes = Serializer.ObjToBytes((object)config.GetIdentityInfo());
                    break;
                }
            case CallKinds.CommandKind.ProgramKey:
                {
                    isContinue = false;
                    dataBytes = Serializer.ObjToBytes((object)config.GetProgramKey());
                    break;
                }
            case CallKinds.CommandKind.GeneralParameters:
                {
                    // Standard-model devices get the full encoding; every other model gets the
                    // compact form.
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        dataBytes = this.encoder.Encode(config.Get_GeneralParaInfo());
                    }
                    else
                    {
                        dataBytes = this.encoder.EncodeCompact(config.Get_GeneralParaInfo());
                    }
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.MenuSettings:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.Get_MenuParaData());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.FunctionKey:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetFunctionKeys());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.Zone:
                {
                    // For list kinds, index must lie within the list; an empty list leaves
                    // dataBytes null, so the method returns null and no frame is sent.
                    if (config.ZoneGroup.Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(config.ZoneGroup[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(config.ZoneGroup[index]);
                        }
                        // Reaching the last index stops the sequence; for three zone groups,
                        // indexes 0 and 1 leave isContinue untouched and index 2 clears it.
                        if (index == config.ZoneGroup.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.Channel:
                {
                    #region
                    if (config.GetChannelList().Count > 0)
                    {
                        // The same index addresses the channel list here; each call sends just one
                        // channel.
                        DM037.Model.CHANNEL_PARA_T oItem = config.GetChannelList()[index];
                        // The field is set to 0 on the item before encoding, so the transmitted
                        // channel always carries 0 in that position.
                        oItem.ucIsSwoon = 0;
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(oItem);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(oItem);
                        }

                        if (index == config.GetChannelList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }
                    #endregion
                    break;
                }
            case CallKinds.CommandKind.GpsSettings:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetGpsSettings());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.ScanList:
                {
                    if (config.GetScanList().Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(config.GetScanList()[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(config.GetScanList()[index]);
                        }
                        if (index == config.GetScanList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.AnalogAlarmSystem:
                {
                    if (config.AnalogSys.Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(config.AnalogSys[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(config.AnalogSys[index]);
                        }
                        if (index == config.AnalogSys.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DigitalAlarmSystem:
                {
                    if (config.DigitalSys.Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(config.DigitalSys[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(config.DigitalSys[index]);
                        }
                        if (index == config.DigitalSys.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DmrBaseSettings:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.Get_DevData());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.DmrContact:
                {
                    if (config.DmrContact.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.DmrContact[index]);
                        if (index == config.DmrContact.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DmrRxGroup:
                {
                    if (config.TxGroup.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.TxGroup[index]);
                        if (index == config.TxGroup.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.PresetSms:
                {
                    #region
                    // The index runs over the list this source returns, and the end-of-list check
                    // below uses the same list's count.
                    lstPresetSMS = this.smsPresetSource.GetUsedPresetSms(config);
                    if ((lstPresetSMS).Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(lstPresetSMS[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.Encode(lstPresetSMS[index]);
                        }
                        if (index == (lstPresetSMS).Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }
                    #endregion
                    break;
                }
            case CallKinds.CommandKind.TwoToneSystem:
                {
                    if (config.TwoTone.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.TwoTone[index]);
                        if (index == config.TwoTone.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.TwoToneContact:
                {
                    if (config.GetTwoToneContactList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetTwoToneContactList()[index]);
                        if (index == config.GetTwoToneContactList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.TwoToneProperty:
                {
                    if (config.TwoProperty.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.TwoProperty[index]);
                        if (index == config.TwoProperty.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneSignalConfig:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneSignalConfig());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.FiveToneSequence:
                {
                    if (config.GetFiveToneSequenceList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneSequenceList()[index]);
                        if (index == config.GetFiveToneSequenceList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneMessage:
                {
                    if (config.GetFiveToneMessageList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneMessageList()[index]);
                        if (index == config.GetFiveToneMessageList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneDecodeDefine:
                {
                    if (config.GetFiveToneDecodeList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneDecodeList()[index]);
                        if (index == config.GetFiveToneDecodeList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneAutoReply:
                {
                    if (config.GetFiveToneAutoReplyList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneAutoReplyList()[index]);
                        if (index == config.GetFiveToneAutoReplyList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneSystem:
                {
                    if (config.FiveTone.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.FiveTone[index]);
                        if (index == config.FiveTone.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneContact:
                {
                    if (config.GetFiveToneContactList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetFiveToneContactList()[index]);
                        if (index == config.GetFiveToneContactList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.FiveToneProperty:
                {
                    if (config.FiveProperty.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.FiveProperty[index]);
                        if (index == config.FiveProperty.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfSignalConfig:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetDtmfSignalConfig());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.DtmfMessage:
                {
                    if (config.GetDtmfMessageList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetDtmfMessageList()[index]);
                        if (index == config.GetDtmfMessageList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfDecodeDefine:
                {
                    if (config.GetDtmfDecodeList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetDtmfDecodeList()[index]);
                        if (index == config.GetDtmfDecodeList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfAutoReply:
                {
                    if (config.GetDtmfAutoReplyList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetDtmfAutoReplyList()[index]);
                        if (index == config.GetDtmfAutoReplyList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfSystem:
                {
                    if (config.DtmfTone.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.DtmfTone[index]);
                        if (index == config.DtmfTone.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfContact:
                {
                    if (config.GetDtmfContactList().Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.GetDtmfContactList()[index]);
                        // Only for the extended model, the serialized contact is shortened to 48
                        // bytes before sending; other models send the full serialized record.
                        if (appLayer.GetModelCode(config.GetDeviceParameters().ucDeviceInfo) == ChannelService.ExtendedModel.ModelCode)
                        {
                            byte[] bytes = dataBytes;
                            // Keeps bytes 0 to 11, drops bytes 12 to 19 and moves bytes 20 to 55
                            // into positions 12 to 47, so the serialized record must be at least
                            // 56 bytes long.
                            dataBytes = new byte[48];
                            System.Array.Copy(bytes, 0, dataBytes, 0, 12);
                            System.Array.Copy(bytes, 20, dataBytes, 12, 36);
                        }

                        if (index == config.GetDtmfContactList().Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.DtmfProperty:
                {
                    if (config.DtmfProperty.Count > 0)
                    {
                        dataBytes = Serializer.ObjToBytes((object)config.DtmfProperty[index]);
                        if (index == config.DtmfProperty.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.RoamInfo:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetRoamInfo());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.RoamGroup:
                {
                    if (config.RoamGroup.Count > 0)
                    {
                        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            dataBytes = this.encoder.Encode(config.RoamGroup[index]);
                        }
                        else
                        {
                            dataBytes = this.encoder.EncodeCompact(config.RoamGroup[index]);
                        }
                        if (index == config.RoamGroup.Count - 1)
                        {
                            isContinue = false;
                        }
                    }
                    else
                    {
                        isContinue = false;
                    }

                    break;
                }
            case CallKinds.CommandKind.ScanInfo:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetScanInfo());
                    isContinue = false;
                    break;
                }
            case CallKinds.CommandKind.RtcData:
                {
                    dataBytes = Serializer.ObjToBytes((object)config.GetRtcData());
                    isContinue = false;
                    break;
                }
            // End produces no data, so the method returns null and isContinue is left as the
            // caller set it.
            case CallKinds.CommandKind.End:
                break;
        }

        // Null here means no record was built, and the method hands back null instead of an empty
        // payload.
        if (dataBytes != null)
        {
            // Four header bytes precede the record: sub-command, one zero byte, and a two-byte
            // sequence number.
            validSendBytes = new byte[dataBytes.Length + 4];
            // The sub-command's numeric value is truncated to one byte, so kinds must fit in 0 to
            // 255.
            validSendBytes[0] = (byte)(kind);

            // The sequence number is always built from 1, whatever the index, and padded to two
            // bytes at offsets 2 and 3.
            byte[] curAy = this.HexToBytesPadded(1.ToString(ResourceStrings.ResolveString(281312615)), 2);//数据序号,默认为1
            System.Array.Copy(curAy, 0, validSendBytes, 2, 2);//数据序号
            // The record starts at offset 4; e.g. a 48-byte DTMF contact gives a 52-byte payload.
            System.Array.Copy(dataBytes, 0, validSendBytes, 4, dataBytes.Length);
        }

        // The caller wraps this payload with start, command, length, checksum and end bytes in
        // BuildFrame.
        return validSendBytes;
    }


    #region 关于内容的编码
    /// <summary>
    /// Joins a resolved prefix with the report kind text and, when value is not zero, a separator
    /// and the value; a value of exactly 0 is left out entirely.
    /// </summary>
    public byte[] BuildValueQuery(CallKinds.ReportKind kind, double value)
    {
        byte[] result = null;
        string text = ResourceStrings.ResolveString(281312622) + this.ReportKindText(kind);
        // A zero value cannot be sent with this method, since it is treated the same as no value.
        if (value != 0)
        {
            // double.ToString() uses the current culture, so the decimal separator in the text
            // follows the machine's regional settings.
            text += ResourceStrings.ResolveString(281345468) + (value).ToString();
        }
        // The result is plain UTF-8 text with no start byte, length, checksum or end byte.
        result = System.Text.Encoding.UTF8.GetBytes(text);
        return result;
    }

    /// <summary>
    /// Returns the bytes of a fixed resolved string; no arguments change the output.
    /// </summary>
    public byte[] BuildStatusRequest()
    {
        byte[] result = null;
        string text = ResourceStrings.ResolveString(281312532);
        result = System.Text.Encoding.UTF8.GetBytes(text);
        return result;
    }

    /// <summary>
    /// Returns the bytes of a different fixed resolved string, again with no framing.
    /// </summary>
    public byte[] BuildInfoRequest()
    {
        byte[] result = null;
        string text = ResourceStrings.ResolveString(281312518);
        result = System.Text.Encoding.UTF8.GetBytes(text);
        return result;
    }

    /// <summary>
    /// Same shape as BuildValueQuery but with a different prefix and an integer index as the
    /// optional argument.
    /// </summary>
    public byte[] BuildIndexedQuery(CallKinds.ReportKind kind, int index)
    {
        byte[] result = null;
        string text = ResourceStrings.ResolveString(281312563) + this.ReportKindText(kind);
        // Index 0 is omitted, so a request for index 0 and a request with no index produce
        // identical text.
        if (index != 0)
        {
            text += ResourceStrings.ResolveString(281345468) + index.ToString();
        }
        result = System.Text.Encoding.UTF8.GetBytes(text);
        return result;
    }

    /// <summary>
    /// Unlike the other query builders, the index is always appended; only the value is optional.
    /// </summary>
    public byte[] BuildIndexedValueQuery(CallKinds.ReportKind kind, double value, int index)
    {
        byte[] result = null;
        string text = string.Empty;
        // With a value of 0 the text is prefix, kind, separator, index; with any other value the
        // value and another separator come before the index.
        if (value != 0)
        {
            text = ResourceStrings.ResolveString(281312568) + this.ReportKindText(kind) + ResourceStrings.ResolveString(281345468) + (value).ToString() + ResourceStrings.ResolveString(281345468) + (index).ToString();
        }
        else
        {
            text = ResourceStrings.ResolveString(281312568) + this.ReportKindText(kind) + ResourceStrings.ResolveString(281345468) + (index).ToString();
        }
        result = System.Text.Encoding.UTF8.GetBytes(text);
        return result;
    }

    /// <summary>
    /// Maps report kinds 0 to 0x14 onto resolved strings used inside the query texts.
    /// </summary>
    public string ReportKindText(CallKinds.ReportKind kind)
    {
        string text = string.Empty;
        int value = (int)kind;
        // Switches on the integer value, so a kind outside 0 to 0x14 matches no case and yields an
        // empty string, which then leaves only the prefix and separators in the query.
        switch (value)
        {
            case 0x0:
                text = ResourceStrings.ResolveString(281312549);
                break;
            case 0x1:
                text = ResourceStrings.ResolveString(281312989);
                break;
            case 0x2:
                text = ResourceStrings.ResolveString(281312972);
                break;
            case 0x3:
                text = ResourceStrings.ResolveString(281313020);
                break;
            case 0x4:
                text = ResourceStrings.ResolveString(281312914);
                break;
            case 0x5:
                text = ResourceStrings.ResolveString(281312897);
                break;
            case 0x6:
                text = ResourceStrings.ResolveString(281312945);
                break;
            case 0x7:
                text = ResourceStrings.ResolveString(281312931);
                break;
            case 0x8:
                text = ResourceStrings.ResolveString(281312851);
                break;
            case 0x9:
                text = ResourceStrings.ResolveString(281312863);
                break;
            case 0xa:
                text = ResourceStrings.ResolveString(281312842);
                break;
            case 0xb:
                text = ResourceStrings.ResolveString(281312894);
                break;
            case 0xc:
                text = ResourceStrings.ResolveString(281312876);
                break;
            case 0xd:
                text = ResourceStrings.ResolveString(281312797);
                break;
            case 0xe:
                text = ResourceStrings.ResolveString(281312782);
                break;
            case 0xf:
                text = ResourceStrings.ResolveString(281312831);
                break;
            case 0x10:
                text = ResourceStrings.ResolveString(281312808);
                break;
            case 0x11:
                text = ResourceStrings.ResolveString(281313241);
                break;
            case 0x12:
                text = ResourceStrings.ResolveString(281313231);
                break;
            case 0x13:
                text = ResourceStrings.ResolveString(281313275);
                break;
            case 0x14:
                text = ResourceStrings.ResolveString(281313254);
                break;
        }
        // The empty default means callers get no error for an unmapped kind, only a shorter query
        // text.
        return text;
    }

    /// <summary>
    /// Builds a UTF-8 request from a resolved prefix, the name and the two bounds of a range
    /// written as lower-upper, each joined by a separator.
    /// </summary>
    public byte[] BuildRangeRequest(string name, string range)
    {
        string[] parts = null;
        byte[] bytes = null;
        string rangeText = range;

        // Splits on every hyphen, so "10 - 20" gives "10 " and " 20", while "-5-10" gives "", "5"
        // and "10".
        string[] bounds = rangeText.Split('-');
        // Only the first two split parts are used and trimmed; further parts are ignored, and a
        // range with no hyphen has no second part, so indexing it throws.
        parts = new string[] { ResourceStrings.ResolveString(281313169), name, ResourceStrings.ResolveString(281345468), bounds[0].Trim(), ResourceStrings.ResolveString(281345468), bounds[1].Trim() };
        // Joins the six parts in order with no extra spacing beyond what the resolved strings
        // contain.
        string text = string.Concat(parts);

        bytes = System.Text.Encoding.UTF8.GetBytes(text);

        byte[] result = bytes;
        return result;
    }

    #endregion

}
