using System.Runtime.InteropServices;

namespace DM037.Model
{
    public class Model
    {
        public string ModelCode { get; set; }
    }

    /// <summary>
    /// Pack = 1 leaves no padding, so the record is 8 + 2 = 10 bytes and usStartSupportFreq sits at
    /// offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_INFO_T
    {
        // 8-byte product code, as in the V2 DBT_PRODUCT_INFO
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucDeviceInfo;
        public ushort usStartSupportFreq;
    }

    // IDENTITY_INFO_T .. DTMF_SIGNAL_CONFIG_T: no field is read by the program, so one byte block of a guessed size.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IDENTITY_INFO_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PROGRAM_KEY_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GPS_SET_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ROAM_INFO_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RTC_DATA_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DTMF_SIGNAL_CONFIG_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ucnData;
    }

    /// <summary>
    /// 33 + 6 + 18 single bytes = 57 bytes. Fields are read in declaration order, so reordering or
    /// resizing one shifts every later byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GENERAL_PARA_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
        public byte[] ucnDeviceName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] ucnPassword;
        /// <summary>
        /// From here on, each setting is one byte, at offsets 39 through 56.
        /// </summary>
        public byte ucLanguageType;
        public byte ucVoiceLevel;
        public byte ucVoiceDelay;
        public byte ucPowerSave;
        public byte ucDisableAllLed;
        public byte ucFreqShow;
        public byte ucMenuClose;
        public byte ucContactShow;
        public byte ucDisableVoice;
        public byte ucVoiceTip;
        public byte ucChannelIdleTip;
        public byte ucCallAllowTpye;
        public byte ucLowPowerTip;
        public byte ucSideTone;
        public byte ucDecodeRightTip;
        public byte ucVrCompressionRatio;
        public byte ucnVoiceRecord;
        public byte ucCallPriority;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MENU_SET_T
    {
        public byte ucLanguage;
        public byte ucRecord;
        public byte ucRecordPlay;
        public byte ucVrCompRatio;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ONE_TOUCH_CALL_T
    {
        public byte ucCallMode;
        public byte ucCallBookIndex;
        public byte ucCallType;
        public byte ucMsgId;
    }

    /// <summary>
    /// 11 single bytes followed by 6 four-byte one-touch entries = 35 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FUNTION_KEY_T
    {
        public byte ucLongPresTime;
        public byte ucKey1SPF;
        public byte ucKey1LPF;
        public byte ucKey2SPF;
        public byte ucKey2LPF;
        public byte ucKey3SPF;
        public byte ucKey3LPF;
        public byte ucKey4SPF;
        public byte ucKey4LPF;
        public byte ucKey5SPF;
        public byte ucKey5LPF;
        /// <summary>
        /// The array must hold exactly 6 entries when marshalled. Each entry is a 4-byte
        /// ONE_TOUCH_CALL_T written in place.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public ONE_TOUCH_CALL_T[] tOneTouchList;
    }

    /// <summary>
    /// 4 + 4 + 4 + 10 + 2 = 24 bytes. Both ids are 4-byte unsigned values at offsets 0 and 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DMR_BASE_SET_T
    {
        public uint ulDeviceId;
        public uint ulRepeatorId;
        public byte ucAwakeTime;
        public byte ucGroupHang;
        public byte ucIndivisualHang;
        public byte ucVoiceType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ucnVoicePwd;
        public byte ucRefuseStrangeCall;
        public byte ucStraightMode;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PRESET_SMS_T
    {
        public byte ucId;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SCAN_INFO
    {
        public byte ucScanHangTime;
    }
}
