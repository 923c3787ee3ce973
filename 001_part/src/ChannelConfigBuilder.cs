/// <summary>
/// Builds default-valued records for a radio configuration: alarms, scans, contacts, receive
/// groups, two-tone, five-tone and DTMF records, areas, roams and channels. Most builders stamp the
/// caller's id on the record and turn a generated name into a 33-length field through the shared
/// ChannelService. Several builders resolve the device model from RadioConfig's device parameters
/// and pick channel-id fillers by whether it matches ChannelService.StandardModel. Other builders
/// read the first entry of lists already held in the RadioConfig, so two-tone contacts, five-tone
/// systems, sequences and messages, DTMF systems and DTMF messages must be in place before the
/// builders that reference them run.
/// </summary>
public sealed class ChannelConfigBuilder
{
    /// <summary>
    /// One ChannelService instance, created with the builder, serves every method for model lookup
    /// and for converting names and sequences into fixed-length fields.
    /// </summary>
    private ChannelService channelService = new ChannelService();

    /// <summary>
    /// Builds a digital alarm whose channel id depends on the device model. The type and mode are
    /// fixed at 0, with send counts 15 and 5 and a hot-mic time of 10.
    /// </summary>
    public DM037.Model.DIGITAL_ALARM_SYS_T BuildDigitalAlarm(byte id, RadioConfig controlMode)
    {
        // Three-step lookup from the device info bytes to a model code and then to a Model. Only
        // its ModelCode is used below.
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        AlarmTextSource alarmText = new AlarmTextSource();

        DM037.Model.DIGITAL_ALARM_SYS_T result = new DM037.Model.DIGITAL_ALARM_SYS_T();

        result.ucId = id;
        // A standard model gets the 16-bit value 0xFFFE and any other model the 8-bit 0xFE. The
        // analog alarm, scan and roam builders repeat this same split, so a change here should be
        // mirrored there.
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            result.ucChId = 0xFFFE;
        }
        else
        {
            result.ucChId = 0xFE;
        }
        result.ucType = 0;
        result.ucMode = 0;
        result.ucNoPolite = 15;
        result.ucPolite = 5;
        result.ucHotMicTime = 10;
        // The name is generated from the current contents of controlMode, so the same
        // configuration state must be passed that the record will later join.
        string name = alarmText.GenerateDigitalAlarmName(controlMode);
        result.ucTXInterrupt = 1;
        // Every ucnName in this class goes through ConvertGB2312StringToNTString with length 33.
        // Keep that length the same across builders.
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);

        return result;
    }

    /// <summary>
    /// Builds an analog alarm. Compared with the digital alarm it uses ucType 1, adds ucMessageId
    /// 0xFF, and sets send counts 15 and 0 instead of 15 and 5.
    /// </summary>
    public DM037.Model.ANALOG_ALARM_SYS_T BuildAnalogAlarm(byte id, RadioConfig controlMode)
    {
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        AlarmTextSource alarmText = new AlarmTextSource();
        DM037.Model.ANALOG_ALARM_SYS_T result = new DM037.Model.ANALOG_ALARM_SYS_T();

        result.ucId = id;
        result.ucType = 1;
        result.ucMode = 0;
        result.ucSignalType = 0;
        result.ucMessageId = 0xFF;
        // Same model-based split as the digital alarm: 0xFFFE for the standard model, 0xFE
        // otherwise.
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            result.ucChId = 0xFFFE;
        }
        else
        {
            result.ucChId = 0xFE;
        }
        result.ucLocalAlarm = 0;
        result.ucAlarmTime = 10;
        result.ucAlarmCounts = 1;
        result.ucAlarmSqlMode = 0;
        result.ucEmergencyCallCounts = 1;
        result.ucHotMicTime = 10;
        result.ucKeepRxTime = 10;
        result.ucBackGroundTip = 0;

        // The unpolite and polite send counts are set together. Here the polite count is 0, while
        // the digital alarm uses 5.
        result.ucUnPoliteSendCounts = 15;
        result.ucPoliteSendCounts = 0;

        result.ucAutoEmergencyCall = 1;
        string name = alarmText.GenerateAnalogAlarmName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }


    /// <summary>
    /// Builds a scan list with one member. That member, in slot 0, is also the transmit channel,
    /// and both priority slots hold filler values.
    /// </summary>
    public DM037.Model.SCAN_T BuildScan(byte id, RadioConfig controlMode)
    {
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        ScanChannelListBuilder scanBuilder = new ScanChannelListBuilder();
        DM037.Model.SCAN_T result = new DM037.Model.SCAN_T();

        result.ucId = id;
        // ucMemberNum 1 matches the single non-filler entry at index 0 of ucnChId below. Both must
        // change together if more members are seeded.
        result.ucMemberNum = 1;
        result.ucPriSampTime = 8;
        result.ucPriWaitTime = 6;
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            // Sixteen slots for the standard model: 0xFFFE in slot 0 and 0xFFFF in the other
            // fifteen. ucTxChId repeats slot 0's value.
            result.ucnChId = new ushort[] { 0xFFFE, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF };

            result.ucFirstPriChId = 0xFFFF;
            result.ucSecondPriChId = 0xFFFF;

            result.ucTxChId = 0xFFFE;
        }
        else
        {
            // Same sixteen-slot layout with the 8-bit values 0xFE and 0xFF, still stored in a
            // ushort array.
            result.ucnChId = new ushort[] { 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

            result.ucFirstPriChId = 0xFF;
            result.ucSecondPriChId = 0xFF;

            result.ucTxChId = 0xFE;
        }

        result.ucAck = 1;
        string name = scanBuilder.GenerateScanName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Builds a DMR contact whose call id depends on the call kind. Every kind except AllCall draws
    /// on the call book to find an unused id.
    /// </summary>
    public DM037.Model.DMR_CONTACT_T BuildDmrContact(byte id, RadioConfig controlMode, CallKinds.CallKind callKind)
    {
        CallBookLookup callBook = new CallBookLookup();
        DM037.Model.DMR_CONTACT_T result = new DM037.Model.DMR_CONTACT_T();

        result.ucId = id;
        result.ucSortId = 0;
        int callId = 0;
        // AllCall skips the lookup and uses 0xFFFFFF, all 24 low bits set. Any other kind asks
        // CallBookLookup.FindFreeCallId for an id not yet taken in controlMode.
        if (callKind == CallKinds.CallKind.AllCall)
        {
            callId = 0xFFFFFF;
        }
        else
        {
            callId = callBook.FindFreeCallId(callKind, controlMode);
        }
        // PackCallId combines the kind, cast to int, with the chosen id. The packed int is then
        // cast to uint for ulCallId.
        result.ulCallId = (uint)callBook.PackCallId((int)callKind, callId);
        string name = callBook.GenerateContactName(callKind, controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Builds an empty receive group. ucnIdNum 0 agrees with all sixteen usnGroupId bytes being
    /// 0xFF.
    /// </summary>
    public DM037.Model.DMR_RXGROUP_T BuildRxGroup(byte id, RadioConfig controlMode)
    {
        RxGroupSource rxGroupSource = new RxGroupSource();
        DM037.Model.DMR_RXGROUP_T result = new DM037.Model.DMR_RXGROUP_T();

        result.ucId = id;
        result.ucnIdNum = 0;
        result.usnGroupId = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        string name = rxGroupSource.GenerateRxGroupName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }


    /// <summary>
    /// Builds a two-tone system entirely from fixed timing, frequency and decode defaults. Only the
    /// name depends on controlMode.
    /// </summary>
    public DM037.Model.TWO_TONE_SYS_T BuildTwoToneSys(byte id, RadioConfig controlMode)
    {
        TwoToneSource twoToneSource = new TwoToneSource();
        DM037.Model.TWO_TONE_SYS_T result = new DM037.Model.TWO_TONE_SYS_T();

        result.ucId = id;

        result.tTwoToneBaseSet.ucPreWaveTime = 10;
        result.tTwoToneBaseSet.ucFstToneTime = 10;
        result.tTwoToneBaseSet.ucSecToneTime = 30;
        result.tTwoToneBaseSet.ucLongToneTime = 50;
        result.tTwoToneBaseSet.ucAudioIntervalTime = 0;
        // Here the name goes into the nested tTwoToneBaseSet, not a top-level ucnName as in the
        // other builders.
        string name = twoToneSource.GenerateTwoToneSystemName(controlMode);
        result.tTwoToneBaseSet.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);

        result.tTwoToneAdvanceSet.ucPoliteWaitTime = 0;
        result.tTwoToneAdvanceSet.ucIdleToReply = 0;
        // Four tone frequencies A to D, set as fixed values.
        result.tTwoToneAdvanceSet.usToneFreqA = 2880;
        result.tTwoToneAdvanceSet.usToneFreqB = 10000;
        result.tTwoToneAdvanceSet.usToneFreqC = 20000;
        result.tTwoToneAdvanceSet.usToneFreqD = 30000;

        // The three decode arrays are each allocated at length 4, and every element is written
        // explicitly. Arrays of a different length would have to be resized consistently.
        result.tTwoToneAdvanceSet.ucnDecodeWay = new byte[4];
        result.tTwoToneAdvanceSet.ucnDecodeWay[0] = 0;
        result.tTwoToneAdvanceSet.ucnDecodeWay[1] = 12;
        result.tTwoToneAdvanceSet.ucnDecodeWay[2] = 13;
        result.tTwoToneAdvanceSet.ucnDecodeWay[3] = 8;

        result.tTwoToneAdvanceSet.ucDecodeCallType = new byte[4];
        result.tTwoToneAdvanceSet.ucDecodeCallType[0] = 3;
        result.tTwoToneAdvanceSet.ucDecodeCallType[1] = 3;
        result.tTwoToneAdvanceSet.ucDecodeCallType[2] = 3;
        result.tTwoToneAdvanceSet.ucDecodeCallType[3] = 3;

        result.tTwoToneAdvanceSet.ucDecodeReplay = new byte[4];
        result.tTwoToneAdvanceSet.ucDecodeReplay[0] = 0;
        result.tTwoToneAdvanceSet.ucDecodeReplay[1] = 0;
        result.tTwoToneAdvanceSet.ucDecodeReplay[2] = 0;
        result.tTwoToneAdvanceSet.ucDecodeReplay[3] = 0;
        return result;
    }

    /// <summary>
    /// Builds a two-tone contact. Its sort id comes from TextHelper.FindFreeSortId over the current
    /// configuration, and both tone frequencies are 5000.
    /// </summary>
    public DM037.Model.TWO_TONE_CONTACT_T BuildTwoToneContact(byte id, RadioConfig controlMode)
    {
        TextHelper textHelper = new TextHelper();
        DM037.Model.TWO_TONE_CONTACT_T result = new DM037.Model.TWO_TONE_CONTACT_T();

        result.ucId = id;
        result.ucSortId = textHelper.FindFreeSortId(controlMode);            
        result.ucSendFormat = 1;
        result.ucTwoToneSys = 0;
        result.usFistToneFreq = 5000;
        result.usSecondToneFreq = 5000;
        string name = textHelper.GenerateContactName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Builds a two-tone property set whose five quick-call slots all refer to the first two-tone
    /// contact.
    /// </summary>
    public DM037.Model.TWO_TONE_PROPERTY_T BuildTwoTonePropertySet(byte id, RadioConfig controlMode)
    {
        DM037.Model.TWO_TONE_PROPERTY_T result = new DM037.Model.TWO_TONE_PROPERTY_T(); ;
        DM037.Model.QUICK_CALL_T quickCall = new DM037.Model.QUICK_CALL_T();

        result.ucId = id;

        // All five quick-call signal types are 0xFF.
        quickCall.ucSignalType = new byte[5];
        quickCall.ucSignalType[0] = 0xFF;
        quickCall.ucSignalType[1] = 0xFF;
        quickCall.ucSignalType[2] = 0xFF;
        quickCall.ucSignalType[3] = 0xFF;
        quickCall.ucSignalType[4] = 0xFF;

        quickCall.ucCallIndex = new byte[5];
        // All five call indexes take the ucId of the first two-tone contact. The contact list must
        // hold at least one entry, for example one made by BuildTwoToneContact, or the [0] index
        // fails.
        quickCall.ucCallIndex[0] = controlMode.GetTwoToneContactList()[0].ucId;
        quickCall.ucCallIndex[1] = controlMode.GetTwoToneContactList()[0].ucId;
        quickCall.ucCallIndex[2] = controlMode.GetTwoToneContactList()[0].ucId;
        quickCall.ucCallIndex[3] = controlMode.GetTwoToneContactList()[0].ucId;
        quickCall.ucCallIndex[4] = controlMode.GetTwoToneContactList()[0].ucId;

        result.tQuickCall = quickCall;
        return result;
    }

    /// <summary>
    /// Builds a five-tone sequence. The sequence text comes from ResourceStrings.ResolveString and
    /// is converted as ASCII into a length-8 field.
    /// </summary>
    public DM037.Model.FIVE_TONE_SEQUENCE_T BuildFiveToneSequence(byte id)
    {
        DM037.Model.FIVE_TONE_SEQUENCE_T result = new DM037.Model.FIVE_TONE_SEQUENCE_T()
        {
            ucId = id,
            ucPreWaveTime = 100,
            ucFstToneLenExTime = 0,
            ucnSequence = channelService.ConvertAsciiStringToNTString(ResourceStrings.ResolveString(281345555), 8)
        };
        return result;
    }

    /// <summary>
    /// Builds a five-tone message that references the first five-tone system and the first
    /// five-tone sequence, so both lists need at least one entry beforehand. The parameter is
    /// spelled contolMode.
    /// </summary>
    public DM037.Model.FIVE_TONE_MSG_T BuildFiveToneMsg(byte id, RadioConfig contolMode)
    {
        DM037.Model.FIVE_TONE_MSG_T result = new DM037.Model.FIVE_TONE_MSG_T()
        {
            ucId = id,
            ucFiveToneSysId = contolMode.FiveTone[0].ucId,
            ucFstSequenceId = contolMode.GetFiveToneSequenceList()[0].ucId,
            ucSecSequenceId = 0xFF,
            ucThdSequenceId = 0xFF,
            ucKeepWaveTime = 100,
            ucExpectReply = 0,
            ucReSendMsg = 0
        };
        return result;
    }



    /// <summary>
    /// Builds a five-tone decode definition with three decode slots that share one sequence and
    /// differ only in ucSequenceValid.
    /// </summary>
    public DM037.Model.FIVE_TONE_DECODE_DEFINE_T BuildFiveToneDecodeDefine(byte id)
    {
        DM037.Model.FIVE_TONE_DECODE_DEFINE_T result = new DM037.Model.FIVE_TONE_DECODE_DEFINE_T();

        result.ucId = id;

        result.fiveToneDecodeConfig.ucDecodeType = 0;
        result.fiveToneDecodeConfig.ucAutoReply = 0xFF;
        result.fiveToneDecodeConfig.ucAutoResetTimer = 1;
        result.fiveToneDecodeConfig.ucCallReplyTimer = 1;

        DM037.Model.FIVE_TONE_ONE_DECODE_MSG_T tag = new DM037.Model.FIVE_TONE_ONE_DECODE_MSG_T();
        tag.tGroupBit = 0;
        // Uses the same resource string and length 8 as BuildFiveToneSequence, so a new decode
        // definition matches the default sequence.
        tag.ucDecodeSequence = channelService.ConvertAsciiStringToNTString(ResourceStrings.ResolveString(281345555), 8);

        result.lstFiveToneOneDecodeMSG = new DM037.Model.FIVE_TONE_ONE_DECODE_MSG_T[3];
        // Before each assignment the loop sets ucSequenceValid on tag: 1 when i is 0, and 0xFF
        // when i is 1 or 2.
        for (int i = 0; i < 3; i++)
        {
            if (i == 0)
            {
                tag.ucSequenceValid = 1;
            }
            else
            {
                tag.ucSequenceValid = 0xFF;
            }
            result.lstFiveToneOneDecodeMSG[i] = tag;
        }
        return result;
    }

    /// <summary>
    /// Builds a five-tone auto-reply that answers with the first five-tone message. At least one
    /// message, for example from BuildFiveToneMsg, must already exist.
    /// </summary>
    public DM037.Model.FIVE_TONE_AUTO_REPLY_T BuildFiveToneAutoReply(byte id, RadioConfig controlMode)
    {
        DM037.Model.FIVE_TONE_AUTO_REPLY_T result = new DM037.Model.FIVE_TONE_AUTO_REPLY_T()
        {
            ucId = id,
            ucReplyMsgId = controlMode.GetFiveToneMessageList()[0].ucId,
            ucReplyDelayTime = 0,
            ucChannelFree = 0
        };
        return result;
    }

    /// <summary>
    /// Builds a five-tone system with fixed codes, timings and a sixteen-entry encode frequency
    /// list. No configuration input is read.
    /// </summary>
    public DM037.Model.FIVE_TONE_SYS_T BuildFiveToneSys(byte id)
    {

        DM037.Model.FIVE_TONE_SYS_T result = new DM037.Model.FIVE_TONE_SYS_T()
        {
            ucId = id,
            ucStandardType = 0,
            ucRepeatCode = 0x41,
            ucGroupCode = 0x42,
            ucSingleTonePeriod = 0x46,
            usSingleToneInterval = 0x69,
            usFrqEncodeList = new ushort[] { 24000, 10600, 11600, 12700, 14000, 15300, 16700, 18300, 20000, 22000, 28000, 8100, 9700, 8850, 26000, 6800 }
        };
        return result;
    }

    /// <summary>
    /// Builds a five-tone contact whose code is the contact count plus one, written as decimal
    /// text.
    /// </summary>
    public DM037.Model.FIVE_TONE_CONTACT_T BuildFiveToneContact(byte id, RadioConfig controlMode)
    {
        FiveToneContactSource contactSource = new FiveToneContactSource();
        DM037.Model.FIVE_TONE_CONTACT_T result = new DM037.Model.FIVE_TONE_CONTACT_T();

        result.ucId = id;

        // The sort id comes from FindFreeSortId on its own, so it is not tied to the numeric code
        // set next.
        result.ucSortId = contactSource.FindFreeSortId(controlMode);
        // With two contacts already present, CountContacts gives 2 and the code becomes "3",
        // converted as ASCII into a length-8 field.
        result.ucnFiveToneCode = channelService.ConvertAsciiStringToNTString((contactSource.CountContacts(controlMode) + 1).ToString(), 8);
        string name = contactSource.GenerateContactName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Builds a property set with blank quick calls and a PTT property bound to the first five-tone
    /// message.
    /// </summary>
    public DM037.Model.PROPERTY_T BuildPropertySet(byte id, RadioConfig controlMode)
    {
        DM037.Model.PROPERTY_T result = new DM037.Model.PROPERTY_T();

        result.ucId = id;

        DM037.Model.QUICK_CALL_T quickCall = new DM037.Model.QUICK_CALL_T();

        // Quick calls start unassigned: every signal type is 0xFF, every call index is 0, and two
        // reserved bytes are zero.
        quickCall.ucSignalType = new byte[5];
        quickCall.ucSignalType[0] = 0xFF;
        quickCall.ucSignalType[1] = 0xFF;
        quickCall.ucSignalType[2] = 0xFF;
        quickCall.ucSignalType[3] = 0xFF;
        quickCall.ucSignalType[4] = 0xFF;

        quickCall.ucCallIndex = new byte[5];
        quickCall.ucCallIndex[0] = 0;
        quickCall.ucCallIndex[1] = 0;
        quickCall.ucCallIndex[2] = 0;
        quickCall.ucCallIndex[3] = 0;
        quickCall.ucCallIndex[4] = 0;
        quickCall.ucReserved = new byte[2];

        result.tQuickCall = quickCall;

        // The online PTT message is the first five-tone message, so that list must be non-empty.
        // The offline message id is 0xFF.
        result.tPttProperty = new DM037.Model.PTT_PROPERTY_T
        {
            ucOnlineMode = 0x00,
            ucOnlineMsgId = controlMode.GetFiveToneMessageList()[0].ucId,
            ucOfflineMsgId = 0xFF,
            ucReserved = 0x00
        };

        // tDecodeProterty is two zero bytes.
        result.tDecodeProterty = new byte[2];

        return result;
    }

    /// <summary>
    /// Builds a DTMF message tied to the first DtmfTone system. Its sequence uses length 16, where
    /// the five-tone sequence uses 8.
    /// </summary>
    public DM037.Model.DTMF_MSG_T BuildDtmfMsg(byte id, RadioConfig controlMode)
    {
        DM037.Model.DTMF_MSG_T result = new DM037.Model.DTMF_MSG_T()
        {
            ucId = id,
            ucSysId = controlMode.DtmfTone[0].ucId,
            ucPreWaveTime = 140,
            ucFstToneLenExTime = 0,
            ucnSequence = channelService.ConvertAsciiStringToNTString(ResourceStrings.ResolveString(281345555), 16),
            ucKeepWaveTime = 100,
            ucExpectReply = 0,
            ucReSendMsg = 0
        };
        return result;
    }

    /// <summary>
    /// Builds a DTMF decode definition with fixed decode settings. It reads no configuration.
    /// </summary>
    public DM037.Model.DTMF_DECODE_DEFINE_T BuildDtmfDecodeDefine(byte id)
    {
        DM037.Model.DTMF_DECODE_DEFINE_T result = new DM037.Model.DTMF_DECODE_DEFINE_T();

        result.ucId = id;

        result.tDecodeConfig = new DM037.Model.DTMF_DECODE_CONFIG_T()
        {
            ucDecodeType = 0,
            ucAutoReplyId = 0xFF,
            ucAutoResetTimer = 1,
            ucCallReplyTimer = 1
        };

        // tGroupBit is two zero bytes. The sequence uses the same resource string as the DTMF
        // message, at length 16.
        result.tGroupBit = new byte[2];
        result.ucnSequence = channelService.ConvertAsciiStringToNTString(ResourceStrings.ResolveString(281345555), 16);

        return result;
    }

    /// <summary>
    /// Builds a DTMF auto-reply that answers with the first DTMF message. That list must hold at
    /// least one entry.
    /// </summary>
    public DM037.Model.DTMF_AUTO_REPLY_T BuildDtmfAutoReply(byte id, RadioConfig controlMode)
    {
        DtmfReplySource replySource = new DtmfReplySource();
        DM037.Model.DTMF_AUTO_REPLY_T result = new DM037.Model.DTMF_AUTO_REPLY_T()
        {
            ucId = id,
            ucReplyMsgId = controlMode.GetDtmfMessageList()[0].ucId,
            ucReplyDelayTime = 0,
            ucChannelFree = 0
        };
        return result;
    }

    /// <summary>
    /// Builds a DTMF system with fixed rate, group code and digit timings.
    /// </summary>
    public DM037.Model.DTMF_SYS_T BuildDtmfSys(byte id)
    {
        DM037.Model.DTMF_SYS_T result = new DM037.Model.DTMF_SYS_T()
        {
            ucId = id,
            ucRate = 6,
            ucGroupCode = 0x41,
            usFirstDigitTime = 500,
            usFirstDigitDelayTime = 100,
            usStarAndCrossDigitTime = 0
        };
        return result;
    }

    /// <summary>
    /// Builds a DTMF contact whose code is the contact count plus one, written as decimal text.
    /// </summary>
    public DM037.Model.DTMF_CONTACT_T BuildDtmfContact(byte id, RadioConfig controlMode)
    {

        DM037.Model.DTMF_CONTACT_T result = new DM037.Model.DTMF_CONTACT_T();
        DtmfSource dtmfSource = new DtmfSource();

        result.ucId = id;

        // With no DTMF contacts yet, CountContacts gives 0 and the code is "1", converted as ASCII
        // into a length-16 field.
        result.ucnDTMFCode = channelService.ConvertAsciiStringToNTString((dtmfSource.CountContacts(controlMode) + 1).ToString(), 16);            
        
        // The name and the sort id are both derived from controlMode before the record is
        // returned.
        string name = dtmfSource.GenerateContactName(controlMode);
        result.ucSortId = dtmfSource.FindFreeSortId(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Same layout as BuildPropertySet, except the online PTT message is the first DTMF message
    /// instead of the first five-tone message. The PTT ucReserved is left at its default.
    /// </summary>
    public DM037.Model.PROPERTY_T BuildPropertyVariant(byte id, RadioConfig controlMode)
    {
        DM037.Model.PROPERTY_T result = new DM037.Model.PROPERTY_T();

        result.ucId = id;

        DM037.Model.PTT_PROPERTY_T pttProperty = new DM037.Model.PTT_PROPERTY_T();
        pttProperty.ucOnlineMode = 0;
        // Requires a non-empty DTMF message list.
        pttProperty.ucOnlineMsgId = controlMode.GetDtmfMessageList()[0].ucId;
        pttProperty.ucOfflineMsgId = 0xFF;
        result.tPttProperty = pttProperty;

        DM037.Model.QUICK_CALL_T quickCall = new DM037.Model.QUICK_CALL_T();
        // Quick calls start unassigned, the same way as in BuildPropertySet.
        quickCall.ucSignalType = new byte[5];
        quickCall.ucSignalType[0] = 0xFF;
        quickCall.ucSignalType[1] = 0xFF;
        quickCall.ucSignalType[2] = 0xFF;
        quickCall.ucSignalType[3] = 0xFF;
        quickCall.ucSignalType[4] = 0xFF;

        quickCall.ucCallIndex = new byte[5];
        quickCall.ucCallIndex[0] = 0;
        quickCall.ucCallIndex[1] = 0;
        quickCall.ucCallIndex[2] = 0;
        quickCall.ucCallIndex[3] = 0;
        quickCall.ucCallIndex[4] = 0;

        quickCall.ucReserved = new byte[2];
        result.tQuickCall = quickCall;

        result.tDecodeProterty = new byte[2];
        return result;
    }

    /// <summary>
    /// Builds an area. Unlike scan and roam, all sixteen channel slots hold filler: 0xFFFF for the
    /// standard model and 0xFF otherwise.
    /// </summary>
    public DM037.Model.AREA_T BuildArea(byte id, RadioConfig controlMode)
    {
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        AreaChannelService areaService = new AreaChannelService();
        DM037.Model.AREA_T result = new DM037.Model.AREA_T();

        result.ucId = id;
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            result.ucnChId = new ushort[] { 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF };
        }
        else
        {
            result.ucnChId = new ushort[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        }
        // The name comes from CreateUniqueAreaName rather than the list-item provider used for
        // channels.
        string name = areaService.CreateUniqueAreaName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }

    /// <summary>
    /// Builds a type 0x00 channel at a fixed 403000000 for both receive and transmit. Scan and
    /// alarm ids are 0xFF and the TOT is 33.
    /// </summary>
    public DM037.Model.CHANNEL_PARA_T BuildChannel(ushort id, RadioConfig controlMode)
    {
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        ListItemProvider listItemProvider = new ListItemProvider();
        DM037.Model.CHANNEL_PARA_T result = new DM037.Model.CHANNEL_PARA_T();

        result.ucChId = id;
        result.uiRxFreq = 403000000;
        result.uiTxFreq = 403000000;
        result.ucChannelType = 0x00;
        result.ucScanId = 0xFF;
        result.ucAutoScan = 0x00;
        result.ucAllowUnLink = 0x00;
        result.ucOnlyRx = 0x00;
        result.ucAlarmId = 0xFF;
        result.ucEgyAlarmShow = 0x00;
        result.ucEgyAlarmAck = 0x00;
        result.ucEgyCallShow = 0x00;
        result.ucTxPower = 0x01;
        result.ucTOT = 33;
        result.ucTOTKeyRelay = 0x00;

        // Both the digital and the analog sub-blocks are filled, so the record carries both
        // whatever its channel type.
        result.tDigital = this.BuildDigitalChannel();
        // The type passed to the name generator, 0x00, matches ucChannelType set above. Keep the
        // two in step.
        string name = listItemProvider.GenerateUniqueChannelName(controlMode, 0x00);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);

        result.tAnalog = this.BuildAnalogChannel();

        return result;
    }

    /// <summary>
    /// Builds the default analog sub-block shared by BuildChannel and BuildChannelOfType.
    /// </summary>
    public DM037.Model.ANALOG_CH_T BuildAnalogChannel()
    {
        DM037.Model.ANALOG_CH_T result = new DM037.Model.ANALOG_CH_T();

        // These defaults differ from the inline block in BuildAnalogChannelPara. Signal type is
        // 0xFF versus 0, decode and code type 1 versus 0, receive signal system 0xFF versus 0,
        // auto-reset time 10 versus 1, and auto-reset mode 2 versus 0.
        result.ucSignalType = 0xFF;
        result.ucPropertyId = 0;
        result.ucNoSendInResetTime = 0x00;
        result.ucBandWidth = 0;
        result.ucSharpen = 1;
        result.ucCompandingEnable = 0x00;
        result.ucSquelchLevel = 3;
        result.ucScrambleEnable = 0x00;
        result.ucScrambleEnable = 0x00;
        result.ucAutoResetTime = 10;
        result.ucCallRespondTime = 10;
        result.ucSTEEnable = 1;
        result.ucDecodeType = 1;
        result.ucCodeType = 1;
        result.ucRxSignalSysId = 0xFF;
        result.usDecodeCtcss = 670;
        result.usDecodeDcs = 32803;
        result.usCodeCtcss = 670;
        result.usCodeDcs = 49187;
        result.ucRxSqlMode = 0x01;
        result.ucMonitorSqlMode = 0x00;
        result.ucChannelSqlMode = 0x00;
        result.ucAutoResetMode = 2;
        result.ucAnaAllowMode = 1;

        return result;
    }

    /// <summary>
    /// Builds the default digital sub-block with unassigned receive group and default call index
    /// (0xFF).
    /// </summary>
    public DM037.Model.DIGITAL_CH_T BuildDigitalChannel()
    {

        DM037.Model.DIGITAL_CH_T result = new DM037.Model.DIGITAL_CH_T();

        result.ucDigAllowMode = 1;
        result.ucColorCode = 0;
        result.ucRptTime = 0;
        result.ucRxGoupId = 0xFF;
        result.ucWorkMode = 0;
        result.ucDefCallIdIndex = 0xFF;
        // Of the roam flags, only ucIsScan is true. toByte packs the whole RoamParam into the
        // RoamParam field.
        DM037.Model.RoamParam roamParam = new DM037.Model.RoamParam();
        roamParam.ucIpSiteC = false;
        roamParam.ucAutoRoam = false;
        roamParam.ucIsScan = true;
        roamParam.ucAllowRXInterruption = false;
        roamParam.ucAllowTXInterruption = false;
        roamParam.ucInCallCriteria = 0;
        result.RoamParam = roamParam.toByte();
        return result;
    }

    /// <summary>
    /// Builds a type 0x01 channel at 403000000 with its own inline analog block. The byte id is
    /// widened into ucChId.
    /// </summary>
    public DM037.Model.CHANNEL_PARA_T BuildAnalogChannelPara(byte id, RadioConfig controlMode)
    {
        ListItemProvider listItemProvider = new ListItemProvider();
        // tDigital is never assigned here, so it keeps whatever the new CHANNEL_PARA_T holds.
        DM037.Model.CHANNEL_PARA_T result = new DM037.Model.CHANNEL_PARA_T();

        result.uiRxFreq = 403000000;
        result.uiTxFreq = 403000000;
        result.ucChannelType = 0x01;
        result.ucScanId = 0xFF;
        result.ucAutoScan = 0x00;
        result.ucAllowUnLink = 0x00;
        result.ucOnlyRx = 0x00;
        result.ucAlarmId = 0xFF;
        result.ucEgyAlarmShow = 0x00;
        result.ucEgyAlarmAck = 0x00;
        result.ucEgyCallShow = 0x00;
        result.ucTxPower = 0x01;
        result.ucTOT = 33;
        result.ucTOTKeyRelay = 0x00;


        result.ucChId = id;

        // The type passed to the name generator, 0x01, matches ucChannelType above.
        string name = listItemProvider.GenerateUniqueChannelName(controlMode, 0x01);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);

        result.tAnalog = new DM037.Model.ANALOG_CH_T()
        {
            ucSignalType = 0x00,
            ucPropertyId = 0,
            ucNoSendInResetTime = 0x00,
            ucBandWidth = 0,
            ucSharpen = 1,
            ucCompandingEnable = 0x00,
            ucSquelchLevel = 3,
            ucScrambleEnable = 0x00,
            usScrambledFre = 0,
            ucAutoResetTime = 1,
            ucCallRespondTime = 10,
            ucSTEEnable = 1,
            ucDecodeType = 0x00,
            ucCodeType = 0x00,
            ucRxSignalSysId = 0x00,
            usDecodeCtcss = 670,
            usDecodeDcs = 32803,
            usCodeCtcss = 670,
            usCodeDcs = 49187,
            ucRxSqlMode = 0x01,
            ucMonitorSqlMode = 0x00,
            ucChannelSqlMode = 0x00,
            ucAutoResetMode = 0x00,
            ucAnaAllowMode = 1,
        };
        return result;
    }

    /// <summary>
    /// Builds a channel of the caller's type with frequencies at the device's lowest supported
    /// value and both default sub-blocks.
    /// </summary>
    public DM037.Model.CHANNEL_PARA_T BuildChannelOfType(ushort id, RadioConfig controlMode, byte channelType)
    {
        ListItemProvider listItemProvider = new ListItemProvider();
        DM037.Model.CHANNEL_PARA_T result = new DM037.Model.CHANNEL_PARA_T();

        result.ucChId = id;
        // The start value is scaled by 1000000u in uint arithmetic. For example, 400 becomes
        // 400000000, the same scale as the 403000000 used by the other channel builders. A start
        // value above 4294 exceeds uint.MaxValue and wraps unless checked arithmetic is on.
        result.uiRxFreq = controlMode.GetDeviceParameters().usStartSupportFreq * 1000000u;
        result.uiTxFreq = controlMode.GetDeviceParameters().usStartSupportFreq * 1000000u;
        result.ucChannelType = channelType;
        result.ucScanId = 0xFF;
        result.ucAutoScan = 0x00;
        result.ucAllowUnLink = 0x00;
        result.ucOnlyRx = 0x00;
        result.ucAlarmId = 0xFF;
        result.ucEgyAlarmShow = 0x00;
        result.ucEgyAlarmAck = 0x00;
        result.ucEgyCallShow = 0x00;
        result.ucTxPower = 0x01;
        result.ucTOT = 33;
        result.ucTOTKeyRelay = 0x00;

        // Of the three channel builders, only this one sets ucIsSwoon explicitly.
        result.ucIsSwoon = 0x00;

        result.tDigital = this.BuildDigitalChannel();

        // channelType reaches both ucChannelType and the name generator, so the two always agree.
        string name = listItemProvider.GenerateUniqueChannelName(controlMode, channelType);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);

        result.tAnalog = this.BuildAnalogChannel();

        return result;
    }

    /// <summary>
    /// Builds a roam list with the same model-based first-slot pattern as the scan list and
    /// ucRSSINum 120.
    /// </summary>
    public DM037.Model.ROAM_T BuildRoam(byte id, RadioConfig controlMode)
    {
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(controlMode.GetDeviceParameters().ucDeviceInfo));
        RoamChannelService roamService = new RoamChannelService();
        DM037.Model.ROAM_T result = new DM037.Model.ROAM_T();

        result.ucId = id;

        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            // 0xFFFE in slot 0 and 0xFFFF in the other fifteen for the standard model. The else
            // branch uses the 8-bit 0xFE and 0xFF instead.
            result.ucnChId = new ushort[] { 0xFFFE, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF };
        }
        else
        {
            result.ucnChId = new ushort[] { 0xFE, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        }
        result.ucRSSINum = 120;
        string name = roamService.GenerateRoamName(controlMode);
        result.ucnName = channelService.ConvertGB2312StringToNTString(name, 33);
        return result;
    }
}
