using BFDX.IO.USB;

// Size limits of the DM037_V2 codeplug lists.
public static class ChannelLimits
{
    public const int iZoneShort = 16;
    // The compact zone record reserves iZoneMax channel slots (164 = 2 + 2 * 64 + 34); all of them are used.
    public const int iZoneMax = 64;
    public const int iZoneLong = 64;
    public const int iMaxDcgContact = 128;
    // Receive group lists per radio (low version and R7F / high version) and preset messages (ConfigCodec pads to 10).
    public const int iMaxRxGroupListLow = 32;
    public const int iMaxRxGroupListHigh = 64;
    public const int iMaxPresetSms = 10;
}

namespace DM037_V2.Model
{
    /// <summary>
    /// ToString renders the bounds as MHz, so (400, 480) prints "400-480MHz". Neither bound is
    /// checked, and Minimum may exceed Maximum.
    /// </summary>
    public class FrequencyRange
    {
        public FrequencyRange(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public override string ToString()
        {
            return Minimum + "-" + Maximum + "MHz";
        }
    }

    public class Model
    {
        // hardwareCode and the two flags after the frequency range are read nowhere.
        public Model(DeviceInfo deviceInfo, string modelCode, string dispProductName, string hardwareCode, FrequencyRange frequency,
            bool hightVer, bool reserved1, bool reserved2, ModelFunctionX modelFunction, bool hasOptionFunction, bool hasR7F, bool isR7F,
            bool disp, string productName, int maxCPSID)
        {
            DeviceInfo = deviceInfo;
            ModelCode = modelCode;
            DispProductName = dispProductName;
            Frequency = frequency;
            HightVer = hightVer;
            ModelFunction = modelFunction;
            HasOptionFunction = hasOptionFunction;
            HasR7F = hasR7F;
            IsR7F = isR7F;
            Disp = disp;
            ProductName = productName;
            MaxCPSID = maxCPSID;
        }

        public DeviceInfo DeviceInfo { get; private set; }

        public string ModelCode { get; private set; }

        public string DispProductName { get; private set; }

        /// <summary>
        /// This is the only property that can be replaced after construction. FrequencyRange is a
        /// class, so changing its bounds in place is seen by every holder of the same instance.
        /// </summary>
        public FrequencyRange Frequency { get; set; }

        public bool HightVer { get; private set; }

        public ModelFunctionX ModelFunction { get; private set; }

        public bool HasOptionFunction { get; private set; }

        public bool HasR7F { get; private set; }

        public bool IsR7F { get; private set; }

        public bool Disp { get; private set; }

        public string ProductName { get; private set; }

        public int MaxCPSID { get; private set; }

        // ValueMember of the model combo box (ModelOptionsControl.cs:145).
        public Model Self
        {
            get { return this; }
        }
    }

    public class OptionalFunction
    {
        public int CodeNumber { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool GPSFunction { get; set; }

        public bool BluetoothFunction { get; set; }

        public bool MPowerFunction { get; set; }
    }

    // Per-model feature flags; only the button settings and DigitCh.MiddlePower are read (flag positions inferred: the
    // high-version models, which use the 17-entry one-touch list, have every read button flag set).
    public class ModelFunctionX
    {
        /// <summary>
        /// Of the nineteen settings, only buttonSetting and digitCh are kept. The other seventeen
        /// are accepted and discarded.
        /// </summary>
        public ModelFunctionX(GeneralSettingX generalSetting, UISettingX uiSetting, ButtonSettingX buttonSetting, MenuSettingX menuSetting,
            GPSX gps, BluetoothX bluetooth, GPIOX gpio, DigitAlarmX digitAlarm, AnalogAlarmX analogAlarm, ScanX scan, RoamX roam,
            DMRSettingX dmrSetting, EncryptX encrypt, ContactGroupX contactGroup, PhoneX phone, PatrolX patrol,
            ChannelX channel, ChannelX analogCh, ChannelX digitCh)
        {
            ButtonSetting = buttonSetting;
            DigitCh = digitCh;
        }

        public ButtonSettingX ButtonSetting { get; private set; }

        public ChannelX DigitCh { get; private set; }

        public class GeneralSettingX
        {
            public GeneralSettingX(bool f1, bool f2, bool f3, bool f4, bool f5)
            {
            }
        }

        public class UISettingX
        {
            public UISettingX(bool f1, bool f2, bool f3, bool f4, bool f5, bool f6, bool f7)
            {
            }
        }

        public class ButtonSettingX
        {
            /// <summary>
            /// f4 and f6 are discarded. Each flag is still bound by its position, so callers must
            /// keep the argument order.
            /// </summary>
            public ButtonSettingX(bool alarm, bool defaultInput, bool configKey, bool f4, bool oneCallMore, bool f6, bool bluetooth)
            {
                Alarm = alarm;
                DefaultInput = defaultInput;
                ConfigKey = configKey;
                OneCallMore = oneCallMore;
                Bluetooth = bluetooth;
            }

            public bool Alarm { get; private set; }

            public bool DefaultInput { get; private set; }

            public bool ConfigKey { get; private set; }

            public bool OneCallMore { get; private set; }

            public bool Bluetooth { get; private set; }
        }

        public class MenuSettingX
        {
            public MenuSettingX(bool f1, bool f2, bool f3, bool f4, bool f5, bool f6, bool f7, bool f8, bool f9,
                bool f10, bool f11, bool f12, bool f13, bool f14, bool f15, bool f16, bool f17, bool f18)
            {
            }
        }

        public class GPSX
        {
            public GPSX(bool f1, bool f2, bool f3)
            {
            }
        }

        public class BluetoothX
        {
            public BluetoothX(bool f1)
            {
            }
        }

        public class GPIOX
        {
            public GPIOX(bool f1)
            {
            }
        }

        public class DigitAlarmX
        {
            public DigitAlarmX(bool f1, bool f2, bool f3)
            {
            }
        }

        public class AnalogAlarmX
        {
            public AnalogAlarmX(bool f1)
            {
            }
        }

        public class ScanX
        {
            public ScanX(bool f1)
            {
            }
        }

        public class RoamX
        {
            public RoamX(bool f1)
            {
            }
        }

        public class DMRSettingX
        {
            public DMRSettingX(bool f1, bool f2, bool f3, bool f4)
            {
            }
        }

        public class EncryptX
        {
            public EncryptX(bool f1, bool f2)
            {
            }
        }

        public class ContactGroupX
        {
            public ContactGroupX(bool f1)
            {
            }
        }

        public class PhoneX
        {
            public PhoneX(bool f1)
            {
            }
        }

        public class PatrolX
        {
            public PatrolX(bool f1)
            {
            }
        }

        // The last flag is the medium power level: set for the high-version models, which offer the power option.
        public class ChannelX
        {
            public ChannelX(bool f1, bool f2, bool f3, bool f4, bool f5, bool f6, bool f7, bool f8, bool f9,
                bool f10, bool f11, bool f12, bool f13, bool f14, bool middlePower)
            {
                MiddlePower = middlePower;
            }

            public bool MiddlePower { get; private set; }
        }
    }

    /// <summary>
    /// Only the enabled state has a name, with value 1. A cleared value appears as (DM_VISIBLE)0,
    /// which matches no member.
    /// </summary>
    public enum DM_VISIBLE
    {
        VISIBLE_EN = 1
    }

    /// <summary>
    /// The values are implicit: e_DMR_NONE is 0, rising to 4 for e_DMR_SCAN_START_STOP. Inserting
    /// or reordering members changes the number of every later one.
    /// </summary>
    public enum DBT_BUTTON_FUNC
    {
        e_DMR_NONE,
        e_DMR_MENU,
        e_DMR_BACK,
        e_DMR_CH_SELECT,
        e_DMR_SCAN_START_STOP
    }

    /// <summary>
    /// The implicit values are e_DMR_L_0_5W = 0, e_DMR_M_2W = 1 and e_DMR_H_13W = 2. The member
    /// order therefore fixes each number.
    /// </summary>
    public enum DBT_CHANNEL_POWER
    {
        e_DMR_L_0_5W,
        e_DMR_M_2W,
        e_DMR_H_13W
    }

    // TelemetryEditor shows feature n in row n - 1.
    public enum DBT_TELEMETRY_FEATURE
    {
        /// <summary>
        /// Numbering starts at 1, so APRS_COMMAND is 9 and zero matches no member.
        /// </summary>
        APRS_OFF = 1,
        APRS_RX_OFF,
        APRS_POSITION_SEND,
        APRS_POSITION_TIMING,
        APRS_INFO_SEND,
        APRS_INFO_TIMING,
        APRS_NAVI_INFO_SEND,
        APRS_PARTROL_SEND,
        APRS_COMMAND
    }

    /// <summary>
    /// e_English is 0 and e_Russia is 1. Any new member must go after them to keep those numbers.
    /// </summary>
    public enum DBT_LANGUANGE_TYPE
    {
        e_English,
        e_Russia
    }

    public enum DBT_ALARM_TYPE
    {
        e_D_ALARM,
        e_A_ALARM
    }

    /// <summary>
    /// The single member takes the value 0.
    /// </summary>
    public enum DBT_D_ALARM_MODE
    {
        e_NormalMode
    }

    public enum DBT_A_ALARM_MODE
    {
        e_NormalMode
    }

    public enum DBT_DMR_CH_DCALL
    {
        e_DBT_DMR_CHDCALL_LOW
    }

    public enum DBT_DMR_CHSLOT_CALI
    {
        e_DBT_DMR_CHSLOT_CALI_HALF
    }

    public enum DBT_CH_COMPATIBLE
    {
        BASIC
    }

    public enum DBT_BLUETOOTH_MODE
    {
        e_Off
    }

    public enum DBT_ANALOG_SIG_SYS
    {
        e_DBT_AGSET_USER
    }

    public enum DBT_ANALOG_AUTORESET
    {
        e_DBT_TALK_END_AUTORESET
    }

    public enum DBT_ACTIVE_SEARCH
    {
        e_OFF
    }

    public enum GPS_SPEED_UNIT
    {
        e_MileHour
    }
}
