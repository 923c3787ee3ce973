using System.Collections.Generic;
using DM037.Model;

// The DM037 codeplug: every record and list that PacketBuilder writes and DeviceDataParser reads.
public class RadioConfig
{
    /// <summary>
    /// These records are value types. A getter returns a copy, so a change to it is kept only after
    /// it is passed back through the matching Set_DevData overload. Array fields inside a copy
    /// still share their contents. Until it is set, each record holds its default value, whose
    /// arrays are null.
    /// </summary>
    private DEVICE_INFO_T deviceInfo;
    private IDENTITY_INFO_T identityInfo;
    private PROGRAM_KEY_T programKey;
    private GENERAL_PARA_T generalPara;
    private MENU_SET_T menuSet;
    private FUNTION_KEY_T functionKey;
    private GPS_SET_T gpsSet;
    private DMR_BASE_SET_T dmrBaseSet;
    private FIVE_TONE_SIGNAL_CONFIG_T fiveToneSignalConfig;
    private DTMF_SIGNAL_CONFIG_T dtmfSignalConfig;
    private ROAM_INFO_T roamInfo;
    private SCAN_INFO scanInfo;
    private RTC_DATA_T rtcData;
    private string password;
    private string bootPwd;

    /// <summary>
    /// The lists are readonly and handed out by reference. Callers fill and clear them in place,
    /// and the references they hold stay valid because no list is ever replaced.
    /// </summary>
    private readonly IList<SCAN_T> scanList = new List<SCAN_T>();
    private readonly IList<PRESET_SMS_T> presetSms = new List<PRESET_SMS_T>();
    private readonly IList<TWO_TONE_CONTACT_T> twoToneContacts = new List<TWO_TONE_CONTACT_T>();
    private readonly IList<FIVE_TONE_SEQUENCE_T> fiveToneSequences = new List<FIVE_TONE_SEQUENCE_T>();
    private readonly IList<FIVE_TONE_MSG_T> fiveToneMessages = new List<FIVE_TONE_MSG_T>();
    private readonly IList<FIVE_TONE_DECODE_DEFINE_T> fiveToneDecodes = new List<FIVE_TONE_DECODE_DEFINE_T>();
    private readonly IList<FIVE_TONE_AUTO_REPLY_T> fiveToneAutoReplies = new List<FIVE_TONE_AUTO_REPLY_T>();
    private readonly IList<FIVE_TONE_CONTACT_T> fiveToneContacts = new List<FIVE_TONE_CONTACT_T>();
    private readonly IList<DTMF_MSG_T> dtmfMessages = new List<DTMF_MSG_T>();
    private readonly IList<DTMF_DECODE_DEFINE_T> dtmfDecodes = new List<DTMF_DECODE_DEFINE_T>();
    private readonly IList<DTMF_AUTO_REPLY_T> dtmfAutoReplies = new List<DTMF_AUTO_REPLY_T>();
    private readonly IList<DTMF_CONTACT_T> dtmfContacts = new List<DTMF_CONTACT_T>();
    private readonly IList<CHANNEL_PARA_T> channels = new List<CHANNEL_PARA_T>();

    /// <summary>
    /// Same for the public lists: they have no setter, so they are only ever changed in place.
    /// </summary>
    public IList<DIGITAL_ALARM_SYS_T> DigitalSys { get; } = new List<DIGITAL_ALARM_SYS_T>();

    public IList<ANALOG_ALARM_SYS_T> AnalogSys { get; } = new List<ANALOG_ALARM_SYS_T>();

    public IList<DMR_CONTACT_T> DmrContact { get; } = new List<DMR_CONTACT_T>();

    public IList<DMR_RXGROUP_T> TxGroup { get; } = new List<DMR_RXGROUP_T>();

    public IList<TWO_TONE_SYS_T> TwoTone { get; } = new List<TWO_TONE_SYS_T>();

    public IList<TWO_TONE_PROPERTY_T> TwoProperty { get; } = new List<TWO_TONE_PROPERTY_T>();

    public IList<FIVE_TONE_SYS_T> FiveTone { get; } = new List<FIVE_TONE_SYS_T>();

    /// <summary>
    /// FiveProperty and DtmfProperty are separate lists of the same PROPERTY_T record.
    /// </summary>
    public IList<PROPERTY_T> FiveProperty { get; } = new List<PROPERTY_T>();

    public IList<DTMF_SYS_T> DtmfTone { get; } = new List<DTMF_SYS_T>();

    public IList<PROPERTY_T> DtmfProperty { get; } = new List<PROPERTY_T>();

    public IList<AREA_T> ZoneGroup { get; } = new List<AREA_T>();

    public IList<ROAM_T> RoamGroup { get; } = new List<ROAM_T>();

    public DEVICE_INFO_T GetDeviceParameters()
    {
        return deviceInfo;
    }

    public IDENTITY_INFO_T GetIdentityInfo()
    {
        return identityInfo;
    }

    public PROGRAM_KEY_T GetProgramKey()
    {
        return programKey;
    }

    public GENERAL_PARA_T Get_GeneralParaInfo()
    {
        return generalPara;
    }

    public MENU_SET_T Get_MenuParaData()
    {
        return menuSet;
    }

    public FUNTION_KEY_T GetFunctionKeys()
    {
        return functionKey;
    }

    public GPS_SET_T GetGpsSettings()
    {
        return gpsSet;
    }

    /// <summary>
    /// This returns the DMR base settings. The device info record comes from GetDeviceParameters.
    /// </summary>
    public DMR_BASE_SET_T Get_DevData()
    {
        return dmrBaseSet;
    }

    public FIVE_TONE_SIGNAL_CONFIG_T GetFiveToneSignalConfig()
    {
        return fiveToneSignalConfig;
    }

    public DTMF_SIGNAL_CONFIG_T GetDtmfSignalConfig()
    {
        return dtmfSignalConfig;
    }

    public ROAM_INFO_T GetRoamInfo()
    {
        return roamInfo;
    }

    public SCAN_INFO GetScanInfo()
    {
        return scanInfo;
    }

    public RTC_DATA_T GetRtcData()
    {
        return rtcData;
    }

    public IList<SCAN_T> GetScanList()
    {
        return scanList;
    }

    public IList<PRESET_SMS_T> Get_PresetData()
    {
        return presetSms;
    }

    public IList<TWO_TONE_CONTACT_T> GetTwoToneContactList()
    {
        return twoToneContacts;
    }

    public IList<FIVE_TONE_SEQUENCE_T> GetFiveToneSequenceList()
    {
        return fiveToneSequences;
    }

    public IList<FIVE_TONE_MSG_T> GetFiveToneMessageList()
    {
        return fiveToneMessages;
    }

    public IList<FIVE_TONE_DECODE_DEFINE_T> GetFiveToneDecodeList()
    {
        return fiveToneDecodes;
    }

    public IList<FIVE_TONE_AUTO_REPLY_T> GetFiveToneAutoReplyList()
    {
        return fiveToneAutoReplies;
    }

    public IList<FIVE_TONE_CONTACT_T> GetFiveToneContactList()
    {
        return fiveToneContacts;
    }

    public IList<DTMF_MSG_T> GetDtmfMessageList()
    {
        return dtmfMessages;
    }

    public IList<DTMF_DECODE_DEFINE_T> GetDtmfDecodeList()
    {
        return dtmfDecodes;
    }

    public IList<DTMF_AUTO_REPLY_T> GetDtmfAutoReplyList()
    {
        return dtmfAutoReplies;
    }

    public IList<DTMF_CONTACT_T> GetDtmfContactList()
    {
        return dtmfContacts;
    }

    public IList<CHANNEL_PARA_T> GetChannelList()
    {
        return channels;
    }

    /// <summary>
    /// All setters share one name. The compile-time type of the argument picks which field is
    /// written.
    /// </summary>
    public void Set_DevData(DEVICE_INFO_T value)
    {
        deviceInfo = value;
    }

    public void Set_DevData(IDENTITY_INFO_T value)
    {
        identityInfo = value;
    }

    public void Set_DevData(PROGRAM_KEY_T value)
    {
        programKey = value;
    }

    public void Set_DevData(GENERAL_PARA_T value)
    {
        generalPara = value;
    }

    public void Set_DevData(MENU_SET_T value)
    {
        menuSet = value;
    }

    public void Set_DevData(FUNTION_KEY_T value)
    {
        functionKey = value;
    }

    public void Set_DevData(GPS_SET_T value)
    {
        gpsSet = value;
    }

    public void Set_DevData(DMR_BASE_SET_T value)
    {
        dmrBaseSet = value;
    }

    public void Set_DevData(FIVE_TONE_SIGNAL_CONFIG_T value)
    {
        fiveToneSignalConfig = value;
    }

    public void Set_DevData(DTMF_SIGNAL_CONFIG_T value)
    {
        dtmfSignalConfig = value;
    }

    public void Set_DevData(ROAM_INFO_T value)
    {
        roamInfo = value;
    }

    public void Set_DevData(SCAN_INFO value)
    {
        scanInfo = value;
    }

    public void Set_DevData(RTC_DATA_T value)
    {
        rtcData = value;
    }

    public void Set_Password(string value)
    {
        password = value;
    }

    /// <summary>
    /// Null until Set_BootPwd is called.
    /// </summary>
    public string Get_BootPwd()
    {
        return bootPwd;
    }

    public void Set_BootPwd(string value)
    {
        bootPwd = value;
    }
}
