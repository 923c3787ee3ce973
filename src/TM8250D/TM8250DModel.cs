using System.Collections.Generic;
using System.Runtime.InteropServices;

// Same layouts as the DM037.Model twins: DeviceSetupForm converts one into the other through bytes.
namespace DM037_TM8250D.Model
{
    /// <summary>
    /// Pack = 1 keeps the fields back to back, so this marshals to 10 bytes (8 bytes plus a 2-byte
    /// ushort). Field order and sizes must match the twin for the byte conversion to line up.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DEVICE_INFO_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ucDeviceInfo;
        public ushort usStartSupportFreq;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct IDENTITY_INFO_T
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] ucnData;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PRESET_SMS_T
    {
        public byte ucId;
    }

    /// <summary>
    /// The packed size is 24 bytes: two uints (8), four single bytes, the 10-byte password and two
    /// more bytes.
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
}

namespace DM037_TM8250D.Data
{
    using DM037_TM8250D.Model;

    public class DeviceData
    {
        public DEVICE_INFO_T Device_Info;
        public IDENTITY_INFO_T Identity_Info;
        public string commPwd;
        // the radio ID of a batch write (IncrementBox) is this record's ulDeviceId
        public DMR_BASE_SET_T DMR_BaseSet;
        public IList<PRESET_SMS_T> LstPresetSMS = new List<PRESET_SMS_T>();
        // TM8250D channel records, raw (their layout is not in the sources)
        public IList<byte[]> LstChannel_Para = new List<byte[]>();
    }
}
