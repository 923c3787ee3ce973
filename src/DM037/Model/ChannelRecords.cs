using System.Runtime.InteropServices;

namespace DM037.Model
{
    /// <summary>
    /// Pack = 1 leaves no padding, so the marshalled layout is the byte layout: 92 bytes, or 91 in
    /// compact form where ucChId is one byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CHANNEL_PARA_T
    {
        /// <summary>
        /// Narrowed to one byte for the compact models (LegacyConverter.ChannelIdFields).
        /// </summary>
        public ushort ucChId;
        public uint uiRxFreq;
        public uint uiTxFreq;
        public byte ucChannelType;
        public byte ucScanId;
        public byte ucAutoScan;
        public byte ucAllowUnLink;
        public byte ucOnlyRx;
        public byte ucAlarmId;
        public byte ucEgyAlarmShow;
        public byte ucEgyAlarmAck;
        public byte ucEgyCallShow;
        public byte ucTxPower;
        public byte ucTOT;
        public byte ucTOTKeyRelay;
        public byte ucIsSwoon;
        public DIGITAL_CH_T tDigital;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
        public ANALOG_CH_T tAnalog;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DIGITAL_CH_T
    {
        public byte ucDigAllowMode;
        public byte ucColorCode;
        public byte ucRptTime;
        public byte ucRxGoupId;
        public byte ucWorkMode;
        public byte ucDefCallIdIndex;
        public byte RoamParam;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ANALOG_CH_T
    {
        public byte ucSignalType;
        public byte ucPropertyId;
        public byte ucNoSendInResetTime;
        public byte ucBandWidth;
        public byte ucSharpen;
        public byte ucCompandingEnable;
        public byte ucSquelchLevel;
        public byte ucScrambleEnable;
        public ushort usScrambledFre;
        public byte ucAutoResetTime;
        public byte ucCallRespondTime;
        public byte ucSTEEnable;
        public byte ucDecodeType;
        public byte ucCodeType;
        public byte ucRxSignalSysId;
        public ushort usDecodeCtcss;
        public ushort usDecodeDcs;
        public ushort usCodeCtcss;
        public ushort usCodeDcs;
        public byte ucRxSqlMode;
        public byte ucMonitorSqlMode;
        public byte ucChannelSqlMode;
        public byte ucAutoResetMode;
        public byte ucAnaAllowMode;
    }

    // The byte DIGITAL_CH_T.RoamParam: the five flags in bits 0-4 (LSB first), ucInCallCriteria in bits 5-7.
    public struct RoamParam
    {
        public bool ucIpSiteC;
        public bool ucAutoRoam;
        public bool ucIsScan;
        public bool ucAllowRXInterruption;
        public bool ucAllowTXInterruption;
        public byte ucInCallCriteria;

        public byte toByte()
        {
            // Example: ucIpSiteC, ucIsScan and criteria 2 give 0x01 | 0x04 | 0x40 = 0x45. Only the
            // low 3 bits of ucInCallCriteria are kept.
            return (byte)((ucIpSiteC ? 0x01 : 0) | (ucAutoRoam ? 0x02 : 0) | (ucIsScan ? 0x04 : 0)
                | (ucAllowRXInterruption ? 0x08 : 0) | (ucAllowTXInterruption ? 0x10 : 0) | ((ucInCallCriteria & 0x07) << 5));
        }

        /// <summary>
        /// Uses only b, not this instance. The criteria come back as 0-7.
        /// </summary>
        public RoamParam toModel(byte b)
        {
            return new RoamParam
            {
                ucIpSiteC = (b & 0x01) != 0,
                ucAutoRoam = (b & 0x02) != 0,
                ucIsScan = (b & 0x04) != 0,
                ucAllowRXInterruption = (b & 0x08) != 0,
                ucAllowTXInterruption = (b & 0x10) != 0,
                ucInCallCriteria = (byte)(b >> 5)
            };
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AREA_T
    {
        public byte ucId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] ucnChId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SCAN_T
    {
        public byte ucId;
        public byte ucMemberNum;
        public byte ucPriSampTime;
        public byte ucPriWaitTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] ucnChId;
        /// <summary>
        /// These three are channel ids too and are narrowed like ucnChId, so SCAN_T is 76 bytes, or
        /// 57 in compact form.
        /// </summary>
        public ushort ucFirstPriChId;
        public ushort ucSecondPriChId;
        public ushort ucTxChId;
        public byte ucAck;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ROAM_T
    {
        public byte ucId;
        // member count next to the id, as in SCAN_T and DMR_RXGROUP_T (order inferred)
        public byte ucIdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public ushort[] ucnChId;
        public byte ucRSSINum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DIGITAL_ALARM_SYS_T
    {
        public byte ucId;
        /// <summary>
        /// Narrowed to one byte in compact form, making the record 41 bytes instead of 42.
        /// </summary>
        public ushort ucChId;
        public byte ucType;
        public byte ucMode;
        public byte ucNoPolite;
        public byte ucPolite;
        public byte ucHotMicTime;
        public byte ucTXInterrupt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ANALOG_ALARM_SYS_T
    {
        public byte ucId;
        public byte ucType;
        public byte ucMode;
        public byte ucSignalType;
        public byte ucMessageId;
        public ushort ucChId;
        public byte ucLocalAlarm;
        public byte ucAlarmTime;
        public byte ucAlarmCounts;
        public byte ucAlarmSqlMode;
        public byte ucEmergencyCallCounts;
        public byte ucHotMicTime;
        public byte ucKeepRxTime;
        public byte ucBackGroundTip;
        public byte ucUnPoliteSendCounts;
        public byte ucPoliteSendCounts;
        public byte ucAutoEmergencyCall;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DMR_CONTACT_T
    {
        /// <summary>
        /// 255 marks a contact not yet saved (CallBookLookup.SaveContact).
        /// </summary>
        public byte ucId;
        public byte ucSortId;
        /// <summary>
        /// The kind is in the top byte and the 24-bit id below it (CallBookLookup.PackCallId).
        /// </summary>
        public uint ulCallId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DMR_RXGROUP_T
    {
        public byte ucId;
        public byte ucnIdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] usnGroupId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnName;
    }
}
