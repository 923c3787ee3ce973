public static class CallKinds
{
    // The record kind of a DM037 frame, as PacketBuilder writes it and DeviceDataParser reads it (inferred).
    public enum CommandKind : byte
    {
        DeviceInfo = 1,
        IdentityInfo = 2,
        ProgramKey = 3,
        GeneralParameters = 4,
        MenuSettings = 5,
        FunctionKey = 6,
        Zone = 7,
        Channel = 8,
        GpsSettings = 9,
        ScanList = 10,
        AnalogAlarmSystem = 11,
        DigitalAlarmSystem = 12,
        DmrBaseSettings = 13,
        DmrContact = 14,
        DmrRxGroup = 15,
        PresetSms = 16,
        TwoToneSystem = 17,
        TwoToneContact = 18,
        TwoToneProperty = 19,
        FiveToneSignalConfig = 20,
        FiveToneSequence = 21,
        FiveToneMessage = 22,
        FiveToneDecodeDefine = 23,
        FiveToneAutoReply = 24,
        FiveToneSystem = 25,
        FiveToneContact = 26,
        FiveToneProperty = 27,
        DtmfSignalConfig = 28,
        DtmfMessage = 29,
        DtmfDecodeDefine = 30,
        DtmfAutoReply = 31,
        DtmfSystem = 32,
        DtmfContact = 33,
        DtmfProperty = 34,
        RoamInfo = 35,
        RoamGroup = 36,
        ScanInfo = 37,
        RtcData = 38,
        End = 39
    }

    // Read/Write: dialog modes. ReadFrame = 'R' as in the literal read poll frame (PacketBuilder.BuildReadFrame); ClearFrame 'P', WriteFrame 'W' inferred.
    public enum CommandKind2 : byte
    {
        Read,
        Write,
        ClearFrame = 0x50,
        ReadFrame = 0x52,
        WriteFrame = 0x57
    }

    public enum ChannelKind
    {
        Send,
        PriorityChannel1,
        PriorityChannel2,
        DesignatedChannel
    }

    // ContactEditor: (CallKind)(SelectedIndex + 1), and the third entry (index 2) is the all-call.
    public enum CallKind
    {
        /// <summary>
        /// GenerateContactName picks its caption as captions[(int)callKind - 1], so the kinds run 1
        /// to 3 and AllCall takes the third. Any other value falls outside that array.
        /// </summary>
        AllCall = 3
    }

    /// <summary>
    /// Only FiveTone has characters ruled out by GetInvalidToneChars. Every other type gets an
    /// empty list.
    /// </summary>
    public enum ToneType
    {
        NONE,
        SZ,
        WZ,
        DTMF,
        FiveTone
    }

    /// <summary>
    /// GetKeyFunctions takes a slot but builds the same list for every key.
    /// </summary>
    public enum KeySlot
    {
        Key1,
        Key2,
        Key3,
        Key4,
        Key5,
        Key6,
        Key7,
        Key8,
        Key9,
        Key10
    }

    // 21 report kinds 0..0x14, only used by value (PacketBuilder.ReportKindText).
    public enum ReportKind
    {
    }
}
