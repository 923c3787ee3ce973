using System.Runtime.InteropServices;

namespace DM037.Model
{
    /// <summary>
    /// 5 single bytes followed by a 33-byte name = 38 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_TONE_BASE_SET_T
    {
        public byte ucPreWaveTime;
        public byte ucFstToneTime;
        public byte ucSecToneTime;
        public byte ucLongToneTime;
        public byte ucAudioIntervalTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    /// <summary>
    /// 2 + 4 × 2 + 3 × 4 = 22 bytes. Pack = 1 puts the first frequency at offset 2 with no
    /// alignment gap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_TONE_ADVANCE_SET_T
    {
        public byte ucPoliteWaitTime;
        public byte ucIdleToReply;
        public ushort usToneFreqA;
        public ushort usToneFreqB;
        public ushort usToneFreqC;
        public ushort usToneFreqD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucnDecodeWay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucDecodeCallType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucDecodeReplay;
    }

    /// <summary>
    /// The nested records are stored inline, so the total is 1 + 38 + 22 = 61 bytes. Resizing
    /// either nested record changes this one too.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_TONE_SYS_T
    {
        public byte ucId;
        public TWO_TONE_BASE_SET_T tTwoToneBaseSet;
        public TWO_TONE_ADVANCE_SET_T tTwoToneAdvanceSet;
    }

    /// <summary>
    /// 4 + 2 × 2 + 33 = 41 bytes. The name starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_TONE_CONTACT_T
    {
        public byte ucId;
        public byte ucSortId;
        public byte ucSendFormat;
        public byte ucTwoToneSys;
        public ushort usFistToneFreq;
        public ushort usSecondToneFreq;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    /// <summary>
    /// 5 + 5 + 2 = 12 bytes. Each array must match its SizeConst when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct QUICK_CALL_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ucSignalType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] ucCallIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucReserved;
    }

    /// <summary>
    /// 1 + 12 = 13 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TWO_TONE_PROPERTY_T
    {
        public byte ucId;
        public QUICK_CALL_T tQuickCall;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PTT_PROPERTY_T
    {
        public byte ucOnlineMode;
        public byte ucOnlineMsgId;
        public byte ucOfflineMsgId;
        public byte ucReserved;
    }

    /// <summary>
    /// 1 + 12 + 4 + 2 = 19 bytes. RadioConfig uses this same record for both the five-tone and the
    /// DTMF property lists.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PROPERTY_T
    {
        public byte ucId;
        public QUICK_CALL_T tQuickCall;
        public PTT_PROPERTY_T tPttProperty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] tDecodeProterty;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_SIGNAL_CONFIG_T
    {
        public byte ucSequenceTimeOut;
        public byte ucWaitForReplyTime;
        public byte ucMsgResendCounts;
        public byte ucWaveDectectWaitTime;
    }

    /// <summary>
    /// 3 + 8 = 11 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_SEQUENCE_T
    {
        public byte ucId;
        public byte ucPreWaveTime;
        public byte ucFstToneLenExTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucnSequence;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_MSG_T
    {
        public byte ucId;
        public byte ucFiveToneSysId;
        public byte ucFstSequenceId;
        public byte ucSecSequenceId;
        public byte ucThdSequenceId;
        public byte ucKeepWaveTime;
        public byte ucExpectReply;
        public byte ucReSendMsg;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_DECODE_CONFIG_T
    {
        public byte ucDecodeType;
        public byte ucAutoReply;
        public byte ucAutoResetTimer;
        public byte ucCallReplyTimer;
    }

    /// <summary>
    /// 1 + 8 + 1 = 10 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_ONE_DECODE_MSG_T
    {
        public byte tGroupBit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucDecodeSequence;
        public byte ucSequenceValid;
    }

    /// <summary>
    /// 1 + 4 + 3 × 10 = 35 bytes. The decode message array must hold exactly 3 entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_DECODE_DEFINE_T
    {
        public byte ucId;
        public FIVE_TONE_DECODE_CONFIG_T fiveToneDecodeConfig;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public FIVE_TONE_ONE_DECODE_MSG_T[] lstFiveToneOneDecodeMSG;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_AUTO_REPLY_T
    {
        public byte ucId;
        public byte ucReplyMsgId;
        public byte ucReplyDelayTime;
        public byte ucChannelFree;
    }

    /// <summary>
    /// 5 + 2 + 16 × 2 = 39 bytes. usSingleToneInterval sits at the odd offset 5 because Pack = 1
    /// removes alignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_SYS_T
    {
        public byte ucId;
        public byte ucStandardType;
        public byte ucRepeatCode;
        public byte ucGroupCode;
        public byte ucSingleTonePeriod;
        /// <summary>
        /// The frequency list starts at offset 7 and holds 16 two-byte entries.
        /// </summary>
        public ushort usSingleToneInterval;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] usFrqEncodeList;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FIVE_TONE_CONTACT_T
    {
        public byte ucId;
        public byte ucSortId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucnFiveToneCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    /// <summary>
    /// 4 + 16 + 3 = 23 bytes. The sequence starts at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_MSG_T
    {
        public byte ucId;
        public byte ucSysId;
        public byte ucPreWaveTime;
        public byte ucFstToneLenExTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnSequence;
        public byte ucKeepWaveTime;
        public byte ucExpectReply;
        public byte ucReSendMsg;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_DECODE_CONFIG_T
    {
        public byte ucDecodeType;
        public byte ucAutoReplyId;
        public byte ucAutoResetTimer;
        public byte ucCallReplyTimer;
    }

    /// <summary>
    /// 1 + 4 + 2 + 16 = 23 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_DECODE_DEFINE_T
    {
        public byte ucId;
        public DTMF_DECODE_CONFIG_T tDecodeConfig;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] tGroupBit;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnSequence;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_AUTO_REPLY_T
    {
        public byte ucId;
        public byte ucReplyMsgId;
        public byte ucReplyDelayTime;
        public byte ucChannelFree;
    }

    /// <summary>
    /// 3 + 3 × 2 = 9 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_SYS_T
    {
        public byte ucId;
        public byte ucRate;
        public byte ucGroupCode;
        public ushort usFirstDigitTime;
        public ushort usFirstDigitDelayTime;
        public ushort usStarAndCrossDigitTime;
    }

    // 56 bytes; the legacy 48-byte record has an 8-byte code, so the code sits at offset 4 and is widened at offset 12
    // (DeviceDataParser and PacketBuilder, CommandKind.DtmfContact). The reserved bytes are inferred.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_CONTACT_T
    {
        /// <summary>
        /// Offsets 0 and 1, then reserved bytes at 2 and 3.
        /// </summary>
        public byte ucId;
        public byte ucSortId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucReserved1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnDTMFCode;
        /// <summary>
        /// Offsets 20 to 52. ucReserved2 fills 53 to 55, so the record totals 56 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] ucReserved2;
    }
}
