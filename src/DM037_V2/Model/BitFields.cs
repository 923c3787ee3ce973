// One-byte bit-field records of the DM037_V2 codeplug. Bit positions are not shown by the code: members are packed
// LSB first in the order RadioConfigFactory initialises them; the *R forms (newer firmware) mirror that order, last member first.
namespace DM037_V2.Model
{
    /// <summary>
    /// Bit 0 is the least significant bit. A record's field order in its toModel is therefore its
    /// layout counted from the low end of the byte. Bits that a record does not map are ignored on
    /// read and written as 0 by its toByte.
    /// </summary>
    internal static class Bits
    {
        /// <summary>
        /// Splits a byte into eight flags, with flags[i] holding bit i. For 0x05, only flags[0] and
        /// flags[2] are true. The array always has eight entries, so callers may index 0 to 7
        /// without checking the length.
        /// </summary>
        public static bool[] Flags(byte b)
        {
            bool[] flags = new bool[8];
            for (int i = 0; i < 8; i++)
            {
                flags[i] = (b >> i & 1) != 0;
            }
            return flags;
        }

        /// <summary>
        /// This is the inverse of Flags: flags[i] becomes bit i. With fewer than eight flags the
        /// high bits stay zero, and an empty call returns 0. Flags past the eighth land in bits 8
        /// and up, which the byte cast drops.
        /// </summary>
        public static byte Pack(params bool[] flags)
        {
            int b = 0;
            for (int i = 0; i < flags.Length; i++)
            {
                if (flags[i])
                {
                    b |= 1 << i;
                }
            }
            return (byte)b;
        }

        /// <summary>
        /// Reads width bits starting at bit shift. Field(0xB4, 2, 3) is (180 &gt;&gt; 2) &amp; 7 =
        /// 45 &amp; 7 = 5. In C# the shift binds tighter than &amp;, so no brackets are needed
        /// around b &gt;&gt; shift. shift + width must not exceed 8 for the field to lie inside the
        /// byte.
        /// </summary>
        public static byte Field(byte b, int shift, int width)
        {
            return (byte)(b >> shift & ((1 << width) - 1));
        }

        /// <summary>
        /// The value is masked before shifting, so a value wider than its field cannot spill into
        /// the neighbouring bits. Put(5, 1, 2) is (5 &amp; 3) &lt;&lt; 1 = 2, and the high bit of 5
        /// is dropped without any error.
        /// </summary>
        public static int Put(int value, int shift, int width)
        {
            return (value & ((1 << width) - 1)) << shift;
        }

        /// <summary>
        /// A false value contributes nothing, so the OR chains in the records give the same byte
        /// whatever the order of their terms.
        /// </summary>
        public static int Put(bool value, int shift)
        {
            return value ? 1 << shift : 0;
        }
    }

    /// <summary>
    /// The low nibble is the main version and the high nibble the sub version, so 0x21 reads as
    /// main 1, sub 2. Each part ranges from 0 to 15.
    /// </summary>
    public struct FwVer
    {
        public byte usFwMainVer, usFwSubVer;

        /// <summary>
        /// Like every toModel here, this overwrites the fields of the instance it is called on and
        /// returns a copy of it, because the type is a struct. Calling it on a temporary value,
        /// such as one returned by a property or a List indexer, leaves the stored value unchanged.
        /// </summary>
        public FwVer toModel(byte b)
        {
            usFwMainVer = Bits.Field(b, 0, 4);
            usFwSubVer = Bits.Field(b, 4, 4);
            return this;
        }

        /// <summary>
        /// A part above 15 is cut to its low four bits rather than rejected: a main version of 18
        /// is written as 2.
        /// </summary>
        public byte toByte()
        {
            return (byte)(Bits.Put(usFwMainVer, 0, 4) | Bits.Put(usFwSubVer, 4, 4));
        }
    }

    /// <summary>
    /// Same nibble layout as FwVer: the main version in bits 0 to 3 and the sub version in bits 4
    /// to 7.
    /// </summary>
    public struct UIVer
    {
        public byte usUIMainVer, usUISubVer;

        public UIVer toModel(byte b)
        {
            usUIMainVer = Bits.Field(b, 0, 4);
            usUISubVer = Bits.Field(b, 4, 4);
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(usUIMainVer, 0, 4) | Bits.Put(usUISubVer, 4, 4));
        }
    }

    // ubShowChFre has 4 modes (2 bits); the power save mode gets 2 bits as well.
    public struct GSPart1
    {
        public byte ubShowChFre, ucPowerSaveMode;
        public bool ubCloseMenuFunc, ubPowerOnUiEnable, ubAllowEraseData;

        public GSPart1 toModel(byte b)
        {
            // Layout: bits 0 to 1 are ubShowChFre, bit 2 ubCloseMenuFunc, bits 3 to 4
            // ucPowerSaveMode, bit 5 ubPowerOnUiEnable and bit 6 ubAllowEraseData.
            ubShowChFre = Bits.Field(b, 0, 2);
            ubCloseMenuFunc = Bits.Field(b, 2, 1) != 0;
            ucPowerSaveMode = Bits.Field(b, 3, 2);
            ubPowerOnUiEnable = Bits.Field(b, 5, 1) != 0;
            ubAllowEraseData = Bits.Field(b, 6, 1) != 0;
            return this;
        }

        /// <summary>
        /// Bit 7 is not mapped, so a byte read with bit 7 set comes back with it cleared. The
        /// two-bit values are masked to 0 to 3.
        /// </summary>
        public byte toByte()
        {
            return (byte)(Bits.Put(ubShowChFre, 0, 2) | Bits.Put(ubCloseMenuFunc, 2) | Bits.Put(ucPowerSaveMode, 3, 2)
                | Bits.Put(ubPowerOnUiEnable, 5) | Bits.Put(ubAllowEraseData, 6));
        }
    }

    public struct GSPart2
    {
        public byte ucCallShowMode;
        public bool ucShowStrangeNum;

        /// <summary>
        /// ucCallShowMode is bits 0 to 1 and ucShowStrangeNum is bit 2. Bits 3 to 7 are written as
        /// 0.
        /// </summary>
        public GSPart2 toModel(byte b)
        {
            ucCallShowMode = Bits.Field(b, 0, 2);
            ucShowStrangeNum = Bits.Field(b, 2, 1) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(ucCallShowMode, 0, 2) | Bits.Put(ucShowStrangeNum, 2));
        }
    }

    public struct UIPrompt1
    {
        public bool bAllToneDisable, bVoiceEndInd, bPrivateCallInd, bGroupCallInd, bCallEndInd, bSmsRcvInd;
        public byte bCallOutIndMode;

        /// <summary>
        /// bCallOutIndMode is a two-bit value from 0 to 3 at bits 1 to 2, although it carries the
        /// same prefix as the flags. The other members are single bits at 0 and 3 to 7, so the
        /// whole byte is used.
        /// </summary>
        public UIPrompt1 toModel(byte b)
        {
            bAllToneDisable = Bits.Field(b, 0, 1) != 0;
            bCallOutIndMode = Bits.Field(b, 1, 2);
            bVoiceEndInd = Bits.Field(b, 3, 1) != 0;
            bPrivateCallInd = Bits.Field(b, 4, 1) != 0;
            bGroupCallInd = Bits.Field(b, 5, 1) != 0;
            bCallEndInd = Bits.Field(b, 6, 1) != 0;
            bSmsRcvInd = Bits.Field(b, 7, 1) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(bAllToneDisable, 0) | Bits.Put(bCallOutIndMode, 1, 2) | Bits.Put(bVoiceEndInd, 3)
                | Bits.Put(bPrivateCallInd, 4) | Bits.Put(bGroupCallInd, 5) | Bits.Put(bCallEndInd, 6) | Bits.Put(bSmsRcvInd, 7));
        }
    }

    public struct UIPrompt4
    {
        public byte bBacklightMode;
        public bool bVibration, bPrivateCallVibration, bMessageVibration, bAlertCallVibration;

        /// <summary>
        /// bBacklightMode is bits 0 to 1 (0 to 3), and the vibration flags fill bits 2 to 5. Bits 6
        /// to 7 are dropped on write.
        /// </summary>
        public UIPrompt4 toModel(byte b)
        {
            bBacklightMode = Bits.Field(b, 0, 2);
            bVibration = Bits.Field(b, 2, 1) != 0;
            bPrivateCallVibration = Bits.Field(b, 3, 1) != 0;
            bMessageVibration = Bits.Field(b, 4, 1) != 0;
            bAlertCallVibration = Bits.Field(b, 5, 1) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(bBacklightMode, 0, 2) | Bits.Put(bVibration, 2) | Bits.Put(bPrivateCallVibration, 3)
                | Bits.Put(bMessageVibration, 4) | Bits.Put(bAlertCallVibration, 5));
        }
    }

    // The voice encrypt type gets 3 bits, as the channel's encrypt type (RadioDataParser.ParseDigitalChannelB).
    public struct DMR_BASICPart1
    {
        public bool ubRefuseStraneCall, ubTalkAroundMode, ubSmsPrior, ubRemoteKillPrior, ubAllCallPrior;
        public byte ucVoiceEncryptType;

        /// <summary>
        /// ucVoiceEncryptType occupies bits 2 to 4 and so ranges from 0 to 7. A value of 8 is
        /// written back as 0, because Put(8, 2, 3) = (8 &amp; 7) &lt;&lt; 2 = 0.
        /// </summary>
        public DMR_BASICPart1 toModel(byte b)
        {
            ubRefuseStraneCall = Bits.Field(b, 0, 1) != 0;
            ubTalkAroundMode = Bits.Field(b, 1, 1) != 0;
            ucVoiceEncryptType = Bits.Field(b, 2, 3);
            ubSmsPrior = Bits.Field(b, 5, 1) != 0;
            ubRemoteKillPrior = Bits.Field(b, 6, 1) != 0;
            ubAllCallPrior = Bits.Field(b, 7, 1) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(ubRefuseStraneCall, 0) | Bits.Put(ubTalkAroundMode, 1) | Bits.Put(ucVoiceEncryptType, 2, 3)
                | Bits.Put(ubSmsPrior, 5) | Bits.Put(ubRemoteKillPrior, 6) | Bits.Put(ubAllCallPrior, 7));
        }
    }

    public struct PartrolPart1
    {
        public bool ubActiveRFIDEnable, ubActiveRFIDMode, ubAnswer;
        public byte ucPower;

        /// <summary>
        /// ucPower is bits 2 to 3 (0 to 3) and ubAnswer is bit 4. Bits 5 to 7 are neither read nor
        /// written.
        /// </summary>
        public PartrolPart1 toModel(byte b)
        {
            ubActiveRFIDEnable = Bits.Field(b, 0, 1) != 0;
            ubActiveRFIDMode = Bits.Field(b, 1, 1) != 0;
            ucPower = Bits.Field(b, 2, 2);
            ubAnswer = Bits.Field(b, 4, 1) != 0;
            return this;
        }

        public byte toByte()
        {
            return (byte)(Bits.Put(ubActiveRFIDEnable, 0) | Bits.Put(ubActiveRFIDMode, 1) | Bits.Put(ucPower, 2, 2) | Bits.Put(ubAnswer, 4));
        }
    }

    public struct GPSPart1
    {
        public bool bButtonEnable, bPowerOnEnable, bPowerOffEnable, bTimeEnable, bDistanceEnable, bPowerPwdErrEnable, bRemoteMonitor, bDeviceKill;

        /// <summary>
        /// All eight bits are flags in declaration order from bit 0, so toByte(toModel(b)) returns
        /// b unchanged.
        /// </summary>
        public GPSPart1 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            bButtonEnable = f[0];
            bPowerOnEnable = f[1];
            bPowerOffEnable = f[2];
            bTimeEnable = f[3];
            bDistanceEnable = f[4];
            bPowerPwdErrEnable = f[5];
            bRemoteMonitor = f[6];
            bDeviceKill = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(bButtonEnable, bPowerOnEnable, bPowerOffEnable, bTimeEnable, bDistanceEnable, bPowerPwdErrEnable, bRemoteMonitor, bDeviceKill);
        }
    }

    public struct DMR_BASICPart2
    {
        public bool ubCallAlertDecode, ubDeviceCheckDecode, ubEmgRemoteMonitorDecode, ubRemoteCtlAuthentication, ubRemoteCtlDecode, ubRemoteMonitorAuthentication, ubRemoteMonitorDecode;

        /// <summary>
        /// Seven flags start at bit 0. Bit 7 is not kept, so a byte with bit 7 set does not survive
        /// a read followed by a write.
        /// </summary>
        public DMR_BASICPart2 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubCallAlertDecode = f[0];
            ubDeviceCheckDecode = f[1];
            ubEmgRemoteMonitorDecode = f[2];
            ubRemoteCtlAuthentication = f[3];
            ubRemoteCtlDecode = f[4];
            ubRemoteMonitorAuthentication = f[5];
            ubRemoteMonitorDecode = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubCallAlertDecode, ubDeviceCheckDecode, ubEmgRemoteMonitorDecode, ubRemoteCtlAuthentication, ubRemoteCtlDecode, ubRemoteMonitorAuthentication, ubRemoteMonitorDecode);
        }
    }

    public struct ChannelPart1
    {
        public bool ubAutoScan, ubRcvOnly, ubEnableTalkAround, ubEmergencyAlarmInd, ubEmergencyAlarmAck, ubEmergencyCallInd, ubNetWorking, ubLocalCall;

        /// <summary>
        /// All eight bits map to flags, so this record round-trips every byte value.
        /// </summary>
        public ChannelPart1 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubAutoScan = f[0];
            ubRcvOnly = f[1];
            ubEnableTalkAround = f[2];
            ubEmergencyAlarmInd = f[3];
            ubEmergencyAlarmAck = f[4];
            ubEmergencyCallInd = f[5];
            ubNetWorking = f[6];
            ubLocalCall = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubAutoScan, ubRcvOnly, ubEnableTalkAround, ubEmergencyAlarmInd, ubEmergencyAlarmAck, ubEmergencyCallInd, ubNetWorking, ubLocalCall);
        }
    }

    public struct AnalogPart1
    {
        public bool ubSendRightInvalid, ubWeightFlag, ubCompandEnable, ubScrambleEnable, ubEndtoneEliminate;

        public AnalogPart1 toModel(byte b)
        {
            // Only bits 0 to 4 are used. Bits 5 to 7 are written as 0.
            bool[] f = Bits.Flags(b);
            ubSendRightInvalid = f[0];
            ubWeightFlag = f[1];
            ubCompandEnable = f[2];
            ubScrambleEnable = f[3];
            ubEndtoneEliminate = f[4];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubSendRightInvalid, ubWeightFlag, ubCompandEnable, ubScrambleEnable, ubEndtoneEliminate);
        }
    }

    public struct UIPrompt2
    {
        public bool bCallAlertInd, bPriorChannelInd, bSignalingSideInd, bKeyToneInd, bAlarmInd, bLowBatteryInd, bPowerOnOffInd, bChannelInd;

        public UIPrompt2 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            bCallAlertInd = f[0];
            bPriorChannelInd = f[1];
            bSignalingSideInd = f[2];
            bKeyToneInd = f[3];
            bAlarmInd = f[4];
            bLowBatteryInd = f[5];
            bPowerOnOffInd = f[6];
            bChannelInd = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(bCallAlertInd, bPriorChannelInd, bSignalingSideInd, bKeyToneInd, bAlarmInd, bLowBatteryInd, bPowerOnOffInd, bChannelInd);
        }
    }

    public struct UIPrompt3
    {
        public bool bAllLedDisable, bTxLedEnable, bRxLedEnable, bScanRoamLedEnable, bLowBatteryLedEnable, bCallHangLedEnable;

        public UIPrompt3 toModel(byte b)
        {
            // Only bits 0 to 5 are used. Bits 6 to 7 are written as 0.
            bool[] f = Bits.Flags(b);
            bAllLedDisable = f[0];
            bTxLedEnable = f[1];
            bRxLedEnable = f[2];
            bScanRoamLedEnable = f[3];
            bLowBatteryLedEnable = f[4];
            bCallHangLedEnable = f[5];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(bAllLedDisable, bTxLedEnable, bRxLedEnable, bScanRoamLedEnable, bLowBatteryLedEnable, bCallHangLedEnable);
        }
    }

    public struct UIPrompt5
    {
        public bool ucCovertLed, ucCovertKL, ucCovertBackLight, ucCovertVibration;

        public UIPrompt5 toModel(byte b)
        {
            // Only the low four bits are used, so toByte returns 0 to 15.
            bool[] f = Bits.Flags(b);
            ucCovertLed = f[0];
            ucCovertKL = f[1];
            ucCovertBackLight = f[2];
            ucCovertVibration = f[3];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ucCovertLed, ucCovertKL, ucCovertBackLight, ucCovertVibration);
        }
    }

    public struct UIPrompt6
    {
        public bool bF1KeyLockEnable, bF2KeyLockEnable, bF3KeyLockEnable, bDialKeyLockEnable, bHandoffKeyLockEnable, bPttKeyLockEnable, bF4KeyLockEnable, bF5KeyLockEnable;

        public UIPrompt6 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            bF1KeyLockEnable = f[0];
            bF2KeyLockEnable = f[1];
            bF3KeyLockEnable = f[2];
            bDialKeyLockEnable = f[3];
            bHandoffKeyLockEnable = f[4];
            bPttKeyLockEnable = f[5];
            bF4KeyLockEnable = f[6];
            bF5KeyLockEnable = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(bF1KeyLockEnable, bF2KeyLockEnable, bF3KeyLockEnable, bDialKeyLockEnable, bHandoffKeyLockEnable, bPttKeyLockEnable, bF4KeyLockEnable, bF5KeyLockEnable);
        }

        /// <summary>
        /// This is the mirror of toModel: bit 0 is bF5KeyLockEnable and bit 7 is bF1KeyLockEnable.
        /// A byte must be written in the same form it was read in. Reading with toModel and writing
        /// with toByteR reverses the byte, so 0x01 comes back as 0x80 and 0x03 as 0xC0.
        /// </summary>
        public UIPrompt6 toModelR(byte b)
        {
            bool[] f = Bits.Flags(b);
            bF5KeyLockEnable = f[0];
            bF4KeyLockEnable = f[1];
            bPttKeyLockEnable = f[2];
            bHandoffKeyLockEnable = f[3];
            bDialKeyLockEnable = f[4];
            bF3KeyLockEnable = f[5];
            bF2KeyLockEnable = f[6];
            bF1KeyLockEnable = f[7];
            return this;
        }

        /// <summary>
        /// This must pack in exactly the order toModelR reads. Any change to one of the two has to
        /// be made to the other as well.
        /// </summary>
        public byte toByteR()
        {
            return Bits.Pack(bF5KeyLockEnable, bF4KeyLockEnable, bPttKeyLockEnable, bHandoffKeyLockEnable, bDialKeyLockEnable, bF3KeyLockEnable, bF2KeyLockEnable, bF1KeyLockEnable);
        }
    }

    public struct UIPrompt7
    {
        public bool bKnobLockEnable;

        /// <summary>
        /// Only bit 0 is read, so toByte returns 0 or 1.
        /// </summary>
        public UIPrompt7 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            bKnobLockEnable = f[0];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(bKnobLockEnable);
        }
    }

    public struct MenuPart1
    {
        public bool ubDeviceSetVisible, ubLanguageSetVisible, ubLedVisible, ubBackLightVisible, ubToneAlertVisible, ubKeypadLockVisible, ubVoxLevelVisible, ubBackToBackVisible;

        public MenuPart1 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubDeviceSetVisible = f[0];
            ubLanguageSetVisible = f[1];
            ubLedVisible = f[2];
            ubBackLightVisible = f[3];
            ubToneAlertVisible = f[4];
            ubKeypadLockVisible = f[5];
            ubVoxLevelVisible = f[6];
            ubBackToBackVisible = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubDeviceSetVisible, ubLanguageSetVisible, ubLedVisible, ubBackLightVisible, ubToneAlertVisible, ubKeypadLockVisible, ubVoxLevelVisible, ubBackToBackVisible);
        }
    }

    public struct MenuPart2
    {
        public bool ubUpendVisible, ubCovertVisible, ubWorkAloneVisible, ubPowerOnPwdVisible, ubPowerOnUiVisible, ubSetLocalTimeVisble, ubVoiceSetVisible;

        public MenuPart2 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubUpendVisible = f[0];
            ubCovertVisible = f[1];
            ubWorkAloneVisible = f[2];
            ubPowerOnPwdVisible = f[3];
            ubPowerOnUiVisible = f[4];
            ubSetLocalTimeVisble = f[5];
            ubVoiceSetVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubUpendVisible, ubCovertVisible, ubWorkAloneVisible, ubPowerOnPwdVisible, ubPowerOnUiVisible, ubSetLocalTimeVisble, ubVoiceSetVisible);
        }
    }

    public struct MenuPart3
    {
        public bool ubChannelSetVisible, ubChannelNameVisible, ubTOTVisible, ubPowerLevelVisible, ubSendFreVisible, ubRecvFreVisible, ubTalkAroundVisible, ubSquelchLevelVisible;

        public MenuPart3 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubChannelSetVisible = f[0];
            ubChannelNameVisible = f[1];
            ubTOTVisible = f[2];
            ubPowerLevelVisible = f[3];
            ubSendFreVisible = f[4];
            ubRecvFreVisible = f[5];
            ubTalkAroundVisible = f[6];
            ubSquelchLevelVisible = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubChannelSetVisible, ubChannelNameVisible, ubTOTVisible, ubPowerLevelVisible, ubSendFreVisible, ubRecvFreVisible, ubTalkAroundVisible, ubSquelchLevelVisible);
        }
    }

    public struct MenuPart4
    {
        public bool ubScrambleVisible, ubSubaudioFreVisible, ubColorCodeVisible, ubRepeatSlotVisible, ubSlotSelectVisible, ubTxContactVisible, ubRxGroupListVisible;

        public MenuPart4 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubScrambleVisible = f[0];
            ubSubaudioFreVisible = f[1];
            ubColorCodeVisible = f[2];
            ubRepeatSlotVisible = f[3];
            ubSlotSelectVisible = f[4];
            ubTxContactVisible = f[5];
            ubRxGroupListVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubScrambleVisible, ubSubaudioFreVisible, ubColorCodeVisible, ubRepeatSlotVisible, ubSlotSelectVisible, ubTxContactVisible, ubRxGroupListVisible);
        }
    }

    public struct MenuPart5
    {
        public bool ubDeviceInfoVisible, ubBatteryRemainVisible, ubLocalIdVisible, ubLocalNameVisible, ubHwVersionVisible, ubCpVersionVisible, ubUiVersionVisible, ubLocalTimeVisible, ubBluetoothInfoVisible;

        /// <summary>
        /// This form maps bits 0 to 7 onto the first eight members and never touches
        /// ubBluetoothInfoVisible, which keeps its previous value.
        /// </summary>
        public MenuPart5 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubDeviceInfoVisible = f[0];
            ubBatteryRemainVisible = f[1];
            ubLocalIdVisible = f[2];
            ubLocalNameVisible = f[3];
            ubHwVersionVisible = f[4];
            ubCpVersionVisible = f[5];
            ubUiVersionVisible = f[6];
            ubLocalTimeVisible = f[7];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubDeviceInfoVisible, ubBatteryRemainVisible, ubLocalIdVisible, ubLocalNameVisible, ubHwVersionVisible, ubCpVersionVisible, ubUiVersionVisible, ubLocalTimeVisible);
        }

        /// <summary>
        /// Nine members cannot mirror into eight bits. Here ubBluetoothInfoVisible takes bit 0 and
        /// bits 1 to 7 run from ubLocalTimeVisible down to ubBatteryRemainVisible.
        /// ubDeviceInfoVisible is neither read nor written, so it keeps whatever value the struct
        /// already held.
        /// </summary>
        public MenuPart5 toModelR(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubBluetoothInfoVisible = f[0];
            ubLocalTimeVisible = f[1];
            ubUiVersionVisible = f[2];
            ubCpVersionVisible = f[3];
            ubHwVersionVisible = f[4];
            ubLocalNameVisible = f[5];
            ubLocalIdVisible = f[6];
            ubBatteryRemainVisible = f[7];
            return this;
        }

        /// <summary>
        /// This must stay the exact mirror of toModelR, so that a byte read in the R form goes back
        /// to the same bits. ubDeviceInfoVisible has no bit here and is lost from the written byte.
        /// </summary>
        public byte toByteR()
        {
            return Bits.Pack(ubBluetoothInfoVisible, ubLocalTimeVisible, ubUiVersionVisible, ubCpVersionVisible, ubHwVersionVisible, ubLocalNameVisible, ubLocalIdVisible, ubBatteryRemainVisible);
        }
    }

    public struct MenuPart6
    {
        public bool ubScanVisible, ubScanSwitchVisible, ubScanEditVisible;

        public MenuPart6 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubScanVisible = f[0];
            ubScanSwitchVisible = f[1];
            ubScanEditVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubScanVisible, ubScanSwitchVisible, ubScanEditVisible);
        }
    }

    public struct MenuPart7
    {
        public bool ubRoamVisible, ubSiteLockVisible, ubManualSiteRoamVisible;

        public MenuPart7 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubRoamVisible = f[0];
            ubSiteLockVisible = f[1];
            ubManualSiteRoamVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubRoamVisible, ubSiteLockVisible, ubManualSiteRoamVisible);
        }
    }

    public struct MenuPart8
    {
        public bool ubGpsVisible, ubGpsSwitchVisible, ubGpsLocationVisible, ubGpsUploadVisible;

        public MenuPart8 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubGpsVisible = f[0];
            ubGpsSwitchVisible = f[1];
            ubGpsLocationVisible = f[2];
            ubGpsUploadVisible = f[3];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubGpsVisible, ubGpsSwitchVisible, ubGpsLocationVisible, ubGpsUploadVisible);
        }
    }

    public struct MenuPart9
    {
        public bool ubPatrolVisible, ubPatrolScanVisible, ubPatrolRecordVisible, ubPatrolReportVisible;

        public MenuPart9 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubPatrolVisible = f[0];
            ubPatrolScanVisible = f[1];
            ubPatrolRecordVisible = f[2];
            ubPatrolReportVisible = f[3];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubPatrolVisible, ubPatrolScanVisible, ubPatrolRecordVisible, ubPatrolReportVisible);
        }
    }

    public struct MenuPart10
    {
        public bool ubVoiceRecVisible, ubVoiceRecSwitchVisible, ubVoiceRecPlayVisible;

        public MenuPart10 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubVoiceRecVisible = f[0];
            ubVoiceRecSwitchVisible = f[1];
            ubVoiceRecPlayVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubVoiceRecVisible, ubVoiceRecSwitchVisible, ubVoiceRecPlayVisible);
        }
    }

    public struct MenuPart11
    {
        public bool ubGroupContactVisible, ubNewGroupContactVisible;

        public MenuPart11 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubGroupContactVisible = f[0];
            ubNewGroupContactVisible = f[1];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubGroupContactVisible, ubNewGroupContactVisible);
        }
    }

    public struct MenuPart12
    {
        public bool ubPrivateContactVisible, ubGrpCallContactVisible, ubAllContactVisible, ubContactViewVisible, ubContactEditVisible, ubContactDeleteVisible;

        public MenuPart12 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubPrivateContactVisible = f[0];
            ubGrpCallContactVisible = f[1];
            ubAllContactVisible = f[2];
            ubContactViewVisible = f[3];
            ubContactEditVisible = f[4];
            ubContactDeleteVisible = f[5];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubPrivateContactVisible, ubGrpCallContactVisible, ubAllContactVisible, ubContactViewVisible, ubContactEditVisible, ubContactDeleteVisible);
        }
    }

    public struct MenuPart13
    {
        public bool ubManualDialVisible, ubPrivateDialVisible, ubGroupDialVisible;

        public MenuPart13 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubManualDialVisible = f[0];
            ubPrivateDialVisible = f[1];
            ubGroupDialVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubManualDialVisible, ubPrivateDialVisible, ubGroupDialVisible);
        }
    }

    public struct MenuPart14
    {
        public bool ubControlServiceVisible, ubDeviceCheckVisible, ubCallAlertVisible, ubRemoteMonitorVisible, ubRemoteKillVisible, ubRemoteActivateVisible, ubBoardModeVisible;

        public MenuPart14 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubControlServiceVisible = f[0];
            ubDeviceCheckVisible = f[1];
            ubCallAlertVisible = f[2];
            ubRemoteMonitorVisible = f[3];
            ubRemoteKillVisible = f[4];
            ubRemoteActivateVisible = f[5];
            ubBoardModeVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubControlServiceVisible, ubDeviceCheckVisible, ubCallAlertVisible, ubRemoteMonitorVisible, ubRemoteKillVisible, ubRemoteActivateVisible, ubBoardModeVisible);
        }
    }

    public struct MenuPart15
    {
        public bool ubSmsVisible, ubNewSmsVisible, ubPresetSmsVisible, ubInboxSmsVisible, ubOutboxSmsVisible, ubDraftsSmsVisible, ubSysInfVisible;

        public MenuPart15 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubSmsVisible = f[0];
            ubNewSmsVisible = f[1];
            ubPresetSmsVisible = f[2];
            ubInboxSmsVisible = f[3];
            ubOutboxSmsVisible = f[4];
            ubDraftsSmsVisible = f[5];
            ubSysInfVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubSmsVisible, ubNewSmsVisible, ubPresetSmsVisible, ubInboxSmsVisible, ubOutboxSmsVisible, ubDraftsSmsVisible, ubSysInfVisible);
        }
    }

    public struct MenuPart16
    {
        public bool ubCallLogVisible, ubCallLogOutgoingVisible, ubCallLogAnsweredVisible, ubCallLogMissedVisible;

        public MenuPart16 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubCallLogVisible = f[0];
            ubCallLogOutgoingVisible = f[1];
            ubCallLogAnsweredVisible = f[2];
            ubCallLogMissedVisible = f[3];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubCallLogVisible, ubCallLogOutgoingVisible, ubCallLogAnsweredVisible, ubCallLogMissedVisible);
        }
    }

    public struct MenuPart17
    {
        public bool ub2ToneContactListVisible;

        public MenuPart17 toModel(byte b)
        {
            // Only bit 0 is read, so toByte returns 0 or 1.
            bool[] f = Bits.Flags(b);
            ub2ToneContactListVisible = f[0];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ub2ToneContactListVisible);
        }
    }

    public struct MenuPart18
    {
        public bool ub5ToneContactListVisible, ub5ToneCallVisible, ub5ToneRemoteStunVisible, ub5ToneRemoteKillVisible, ub5ToneActivateVisible, ub5ToneMonitorVisible, ub5ToneCallAlertVisible;

        public MenuPart18 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ub5ToneContactListVisible = f[0];
            ub5ToneCallVisible = f[1];
            ub5ToneRemoteStunVisible = f[2];
            ub5ToneRemoteKillVisible = f[3];
            ub5ToneActivateVisible = f[4];
            ub5ToneMonitorVisible = f[5];
            ub5ToneCallAlertVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ub5ToneContactListVisible, ub5ToneCallVisible, ub5ToneRemoteStunVisible, ub5ToneRemoteKillVisible, ub5ToneActivateVisible, ub5ToneMonitorVisible, ub5ToneCallAlertVisible);
        }
    }

    public struct MenuPart19
    {
        public bool ubEncryptSwitchVisible, ubEncryptNewVisible, ubEncryptKeyListVisible;

        public MenuPart19 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubEncryptSwitchVisible = f[0];
            ubEncryptNewVisible = f[1];
            ubEncryptKeyListVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubEncryptSwitchVisible, ubEncryptNewVisible, ubEncryptKeyListVisible);
        }
    }

    public struct MenuPart20
    {
        public bool ubPhoneBookVisible, ubAllPhoneContactVisible, ubCheckContactVisible, ubEditContactVisible, ubNewContactVisible, ubDeletContactVisible, ubCallNumVisible;

        public MenuPart20 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubPhoneBookVisible = f[0];
            ubAllPhoneContactVisible = f[1];
            ubCheckContactVisible = f[2];
            ubEditContactVisible = f[3];
            ubNewContactVisible = f[4];
            ubDeletContactVisible = f[5];
            ubCallNumVisible = f[6];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubPhoneBookVisible, ubAllPhoneContactVisible, ubCheckContactVisible, ubEditContactVisible, ubNewContactVisible, ubDeletContactVisible, ubCallNumVisible);
        }
    }

    public struct MenuPart21
    {
        public bool ubBluetoothVisible, ubBluetoothModeVisible, ubBluetoothConnectVisible;

        public MenuPart21 toModel(byte b)
        {
            bool[] f = Bits.Flags(b);
            ubBluetoothVisible = f[0];
            ubBluetoothModeVisible = f[1];
            ubBluetoothConnectVisible = f[2];
            return this;
        }

        public byte toByte()
        {
            return Bits.Pack(ubBluetoothVisible, ubBluetoothModeVisible, ubBluetoothConnectVisible);
        }
    }
}
