/*
 * Builds the default records that make up a radio codeplug, with one public Build method per
 * record type. Each method creates a new model object, fills its fields with fixed starting values
 * and returns it without storing it anywhere. Methods that take a RadioCodeplug read it to get the
 * next id and name from a helper created for that call, or to read the model, option function,
 * product info and existing lists. The only shared state is the RadioDataHelper field, which packs
 * strings into fixed-length byte fields. BuildChannel reads product info, Build2ToneProperty reads
 * the first two-tone contact, and BuildDigitalChannel and Build5ToneProperty look at existing
 * lists, so those records should be in the codeplug first.
 */
using System;
using Model = DM037_V2.Model;
using System.Collections.Generic;
using DM037_V2;
using DM037.Properties;

/// <summary>
/// Holds no per-record state between calls, so one instance can serve every Build method in any
/// order. Each method only returns its record, and adding that record to the codeplug is left to
/// the caller.
/// </summary>
public sealed class RadioConfigFactory
{
    /// <summary>
    /// The one encoder every builder shares. EncodeAsciiString and EncodeUnicodeString turn a
    /// string into a byte field whose size is the second argument: 8 for codes, 16 for the DMR
    /// authentication field and 34 for every name and description. HasMPowerFunction decides the
    /// transmit power level in BuildChannel.
    /// </summary>
    private RadioDataHelper bytesConvert = new RadioDataHelper();

    //------------------------------ Local config ------------------------------

    public Model.DBT_PRODUCT_INFO BuildProductInfo(RadioCodeplug mcpsParams)
    {
        // Builds the product identity block from the selected model: an 8-byte model code that may
        // be tagged with the option function, the model's frequency range, and fixed firmware, UI
        // and database version numbers. The only version choice depends on whether the model is
        // R7F.
        Model.DBT_PRODUCT_INFO oDBT_PRODUCT_INFO = new Model.DBT_PRODUCT_INFO();
        // Fills the device info field from the model code with a requested length of 8. The next
        // step may overwrite the last of those bytes.
        oDBT_PRODUCT_INFO.ucnDeviceInfo = bytesConvert.EncodeAsciiString(mcpsParams.GetModel().ModelCode, 8);

        if (mcpsParams.GetModel().HasOptionFunction)
        {
            // Only models with an option function get byte 7 replaced by the option's code number,
            // so the code takes the final slot of the 8 requested for the model code. For an
            // integer value the byte cast keeps only the low 8 bits, so 300 would be stored as 44.
            oDBT_PRODUCT_INFO.ucnDeviceInfo[7] = (byte)mcpsParams.GetOptionalFunction().CodeNumber;
        }

        //产品频率
        oDBT_PRODUCT_INFO.usRfFreqLow = (ushort)mcpsParams.GetModel().Frequency.Minimum;
        // Both bounds are narrowed to ushort. BuildChannel later multiplies usRfFreqLow by
        // 1,000,000 to seed each new channel's receive and transmit frequency, so a low bound of
        // 400 gives 400,000,000.
        oDBT_PRODUCT_INFO.usRfFreqHigh = (ushort)mcpsParams.GetModel().Frequency.Maximum;


        Model.FwVer curr_FwVer = new Model.FwVer();
        // R7F models report firmware 2.0 and every other model reports 1.0. The sub version is 0
        // in both branches, so only the main number tells them apart.
        if (mcpsParams.GetModel().IsR7F)
        {
            curr_FwVer.usFwMainVer = 2;
            curr_FwVer.usFwSubVer = 0;
        }
        else
        {
            curr_FwVer.usFwMainVer = 1;
            curr_FwVer.usFwSubVer = 0;
        }

        //固件版本
        oDBT_PRODUCT_INFO.fwVer = curr_FwVer;
        // The modified version is 1 for every model, whichever branch ran above.
        oDBT_PRODUCT_INFO.usFwModifiedVer = 1;

        //界面版本
        oDBT_PRODUCT_INFO.uiVer = new Model.UIVer
                                           {
                                               usUIMainVer = 1,
                                               usUISubVer = 0,
                                           };

        //数据库版本
        oDBT_PRODUCT_INFO.usDataBaseVer = 0;

        return oDBT_PRODUCT_INFO;
    }

    //------------------------------ validity config ------------------------------
    public Model.DBT_IDENTITY_INFO BuildIdentityInfo()
    {
        // Creates the identity block with buffers only: 16 bytes of serial number, 16 of zone
        // cipher text and 128 of zone signature. Nothing is written into them, so every byte stays
        // at the zero C# gives new arrays.
        Model.DBT_IDENTITY_INFO oDBT_IDENTITY_INFO = new Model.DBT_IDENTITY_INFO();
        oDBT_IDENTITY_INFO.ucnSerialNumber = new byte[16];
        oDBT_IDENTITY_INFO.ucnZoneCipherText = new byte[16];
        oDBT_IDENTITY_INFO.ucnZoneSignature = new byte[128];
        return oDBT_IDENTITY_INFO;
    }

    //------------------------------ General config ------------------------------

    public Model.DBT_GS BuildGeneralSettings(string deviceName)
    {
        // Builds the general settings block. deviceName is the only caller input. Every other
        // field is a fixed default except the language, which follows the application's saved
        // Language setting.
        Model.DBT_GS oDBT_GSSetting = new Model.DBT_GS();
        // Encodes the device name into a 34-unit field, the same size this class uses for every
        // other name.
        oDBT_GSSetting.strDeviceName = bytesConvert.EncodeUnicodeString(deviceName, 34);
        // Allocates a 7-byte power-on password buffer, all zeros, with ucPowerOnPwdErrCntThr set
        // to 3 next to it.
        oDBT_GSSetting.ucPowerOnPwd = new byte[7];
        oDBT_GSSetting.ucPowerOnPwdErrCntThr = 0x3;

        // GS1
        oDBT_GSSetting.GsPart1 = new Model.GSPart1
        {
            ubShowChFre = 0x2, //  支持4种模式  0 显示信道名称;1 显示频率;2 显示频率和信道名称;3 显示频率和额外的信道名称。
            ubCloseMenuFunc = false,
            ucPowerSaveMode = 0x2, //Doze Mode,
            ubPowerOnUiEnable = true,//PowerOnUi,
            ubAllowEraseData= false,
        };


        // Power-save delay of 5, set alongside the power-save mode chosen in GsPart1 above.
        oDBT_GSSetting.ucPowerSaveDelayTime = 0x5;

        // The comparison is exact and case-sensitive. Only the string "Russian" selects e_Russia.
        // Any other value, including a different casing or null, falls through to e_English. The
        // enum member is cast to byte to fit the field.
        if(Settings.Default.Language == "Russian")
        {
            oDBT_GSSetting.ueLanguageType = (byte)Model.DBT_LANGUANGE_TYPE.e_Russia;
        }
        else
        {
            oDBT_GSSetting.ueLanguageType = (byte)Model.DBT_LANGUANGE_TYPE.e_English;
        }

        oDBT_GSSetting.ucVoxLevel = 0x0;
        oDBT_GSSetting.usVoxDelayTime = 500;

        oDBT_GSSetting.usLowBatteryTime = 120;

        // The four preset slots repeat one pattern: zone 0xFF, a zero reserve byte and channel
        // 0xFFFF. These are the all-ones values of 8-bit and 16-bit fields, the same values this
        // class writes into unused slots of the scan and roam channel lists.
        oDBT_GSSetting.ucPresetZone1 = 0xFF;
        oDBT_GSSetting.ucReserve2 = 0x0;
        oDBT_GSSetting.ucPresetChannel1 = 0xFFFF;

        oDBT_GSSetting.ucPresetZone2 = 0xFF;
        oDBT_GSSetting.ucReserve3 = 0x0;
        oDBT_GSSetting.ucPresetChannel2 = 0xFFFF;

        oDBT_GSSetting.ucPresetZone3 = 0xFF;
        oDBT_GSSetting.ucReserve4 = 0x0;
        oDBT_GSSetting.ucPresetChannel3 = 0xFFFF;

        oDBT_GSSetting.ucPresetZone4 = 0xFF;
        oDBT_GSSetting.ucReserve5 = 0x0;
        oDBT_GSSetting.ucPresetChannel4 =  0xFFFF;

        // GS2
        oDBT_GSSetting.GsPart2 = new Model.GSPart2
            {
                ucCallShowMode = 0x0,
                ucShowStrangeNum = true,
            };
        oDBT_GSSetting.ucReserve6 = 0x0;
        oDBT_GSSetting.ucTimeYear = 2020;
        oDBT_GSSetting.ucTimeYear = 1;
        oDBT_GSSetting.ucTimeDate = 1;
        // The stored clock starts at 0:00:00 on fixed date fields. Nothing here reads the
        // computer's current time.
        oDBT_GSSetting.ucTimeClock = 0;
        oDBT_GSSetting.ucTimeMinute = 0;
        oDBT_GSSetting.ucTimeSecond = 0;
        // The time zone fields are fixed defaults: ucGMTStandard 1, hour difference 8, minute
        // difference 0 and time zone id 8. They are not derived from the local machine's settings.
        oDBT_GSSetting.ucGMTStandard = 1;
        oDBT_GSSetting.ucClockDiffenrence = 0x8;
        oDBT_GSSetting.ucMinuteDiffenrence = 0x0;
        oDBT_GSSetting.ucTimeZoneID = 0x8;

        return oDBT_GSSetting;
    }

    //------------------------------ UI prompt config ------------------------------

    public Model.DBT_UI_PROMPT BuildUiPrompt()
    {
        // Builds the prompt, tone, LED, backlight, covert and key-lock defaults, none of which
        // depend on the codeplug. Every per-event volume below is written as 0, while most
        // indication flags in UiPrompt1 and UiPrompt2 are true.
        Model.DBT_UI_PROMPT oDBT_UI_PROMPT = new Model.DBT_UI_PROMPT();
        // All tones are left enabled. Voice end, private call, group call, call end and SMS
        // receive indications are on, with call-out indication mode 0.
        oDBT_UI_PROMPT.UiPrompt1 = new Model.UIPrompt1
        {
            bAllToneDisable = false,
            bCallOutIndMode = 0,
            bVoiceEndInd = true,
            bPrivateCallInd = true,
            bGroupCallInd = true,
            bCallEndInd = true,
            bSmsRcvInd = true,
        };
        // Every indication in the second group is on: call alert, prior channel, signaling side,
        // key tone, alarm, low battery, power on/off and channel.
        oDBT_UI_PROMPT.UiPrompt2 = new Model.UIPrompt2
        {
            bCallAlertInd = true,
            bPriorChannelInd = true,
            bSignalingSideInd = true,
            bKeyToneInd = true,
            bAlarmInd = true,
            bLowBatteryInd = true,
            bPowerOnOffInd = true,
            bChannelInd = true,
        };
        // Call alert count 0 and speaker selection 0x3, followed by one volume field per
        // indication in the order the flags appear above. Every volume is 0.
        oDBT_UI_PROMPT.ucCallAlertCnt = 0x0;
        oDBT_UI_PROMPT.ucSelectSpeaker = 0x3;
        oDBT_UI_PROMPT.ucCallOutVol = 0x0;
        oDBT_UI_PROMPT.ucVoiceEndVol = 0x0;
        oDBT_UI_PROMPT.ucPrivateCallVol = 0x0;
        oDBT_UI_PROMPT.ucGroupCallVol = 0x0;
        oDBT_UI_PROMPT.ucCallEndVol = 0x0;
        oDBT_UI_PROMPT.ucSmsVol = 0x0;
        oDBT_UI_PROMPT.ucCallAlerVol = 0x0;
        oDBT_UI_PROMPT.ucPriorChannelVol = 0x0;
        oDBT_UI_PROMPT.ucSignalingSideVol = 0x0;
        oDBT_UI_PROMPT.ucButtonVol = 0x0;
        oDBT_UI_PROMPT.ucAlarmVol = 0x0;
        oDBT_UI_PROMPT.ucLowBatteryVol = 0x0;
        oDBT_UI_PROMPT.ucPowerOnOffVol = 0x0;

        // System voice indication is on (0x1), and the speed level and backlight time are the raw
        // codes 4 and 5.
        oDBT_UI_PROMPT.ucSYSVoiceInd = 0x1;

        oDBT_UI_PROMPT.ucSpeedLevel = 0x4;
        oDBT_UI_PROMPT.ucBacklightTime = 0x5;
        // LED settings: the global disable flag and every individual LED flag are all true here.
        oDBT_UI_PROMPT.UiPrompt3 = new Model.UIPrompt3
        {
            bAllLedDisable = true,
            bTxLedEnable = true,
            bRxLedEnable = true,
            bScanRoamLedEnable = true,
            bLowBatteryLedEnable = true,
            bCallHangLedEnable = true,
        };
        oDBT_UI_PROMPT.UiPrompt4 = new Model.UIPrompt4
            {
                bBacklightMode = 0x2, // 按键后背光常亮
                bVibration = false,
                bPrivateCallVibration = false,
                bMessageVibration = false,
                bAlertCallVibration = false,
            };
        // Covert mode starts at 0, and all four covert-specific options in UiPrompt5 are false, so
        // switching covert mode on later starts from no covert option set.
        oDBT_UI_PROMPT.ucCovertMode = 0x0;
        oDBT_UI_PROMPT.UiPrompt5 = new Model.UIPrompt5
            {
                ucCovertLed = false,
                ucCovertKL = false,
                ucCovertBackLight = false,
                ucCovertVibration = false,
            };
        // Auto key lock is 0, but its delay of 5 is already filled in. UiPrompt6 and UiPrompt7
        // then set every per-key lock flag and the knob lock flag to false.
        oDBT_UI_PROMPT.ucAutoKeyLock = 0x0;
        oDBT_UI_PROMPT.ucAutoKeyLockDelayTime = 5;

        oDBT_UI_PROMPT.UiPrompt6 = new Model.UIPrompt6
            {
                bF1KeyLockEnable = false,
                bF2KeyLockEnable = false,
                bF3KeyLockEnable = false,
                bDialKeyLockEnable = false,
                bHandoffKeyLockEnable = false,
                bPttKeyLockEnable = false,
                bF4KeyLockEnable = false,
                bF5KeyLockEnable = false,
            };
        oDBT_UI_PROMPT.UiPrompt7 = new Model.UIPrompt7
            {
                bKnobLockEnable = false,
            };

        return oDBT_UI_PROMPT;
    }

    //------------------------------ Key config ------------------------------

    public Model.DBT_BUTTON BuildButtonDefaults()
    {
        // Builds the basic key map. Programmable keys F1 to F5 get code 0 for both presses. The
        // fixed confirm, back, dial and handoff keys get their named functions for a short press
        // and e_DMR_NONE for a long press. Five one-touch slots are filled from one template.
        // BuildButtonPresets keeps the fixed keys and timings but changes the F-key codes and the
        // slot count.
        Model.DBT_BUTTON oDBT_BUTTON = new Model.DBT_BUTTON();
        oDBT_BUTTON.usLongPressDuration =1000;
        // 0x07D0 is 2000 in decimal, the same emergency exit duration BuildButtonPresets writes as
        // a plain number. The long-press duration is 1000 in both.
        oDBT_BUTTON.usEmerExitDuration = 0x07D0;
        oDBT_BUTTON.ucF1LongPress = 0x0;
        oDBT_BUTTON.ucF1ShortPress = 0x0;
        oDBT_BUTTON.ucF2LongPress = 0x0;
        oDBT_BUTTON.ucF2ShortPress = 0x0;
        oDBT_BUTTON.ucF3LongPress = 0x0;
        oDBT_BUTTON.ucF3ShortPress = 0x0;
        oDBT_BUTTON.ucF4LongPress = 0x0;
        oDBT_BUTTON.ucF4ShortPress = 0x0;
        oDBT_BUTTON.ucF5LongPress = 0x0;
        oDBT_BUTTON.ucF5ShortPress = 0x0;
        // Each DBT_BUTTON_FUNC member is cast to byte to fill the key field. A short press on
        // confirm opens the menu and a short press on back goes back.
        oDBT_BUTTON.ucConfirmKeyShortPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_MENU;
        oDBT_BUTTON.ucConfirmKeyLongPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucBackwardKeyShortPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_BACK;
        oDBT_BUTTON.ucBackwardKeyLongPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucDialKeyShortPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_CH_SELECT;
        oDBT_BUTTON.ucDialKeyLongPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucHandoffKeyShortPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_SCAN_START_STOP;
        oDBT_BUTTON.ucHandoffKeyLongPress = (byte)Model.DBT_BUTTON_FUNC.e_DMR_NONE;

        // The slot count 5 appears twice, here and as the loop bound below. Both must change
        // together, or the loop either leaves slots unset or indexes past the end of the array.
        oDBT_BUTTON.tnOneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM[5];
        // One template entry: contact id 65535, and call mode, call type and preset SMS id 0xFF,
        // each the all-ones value of its field, plus a 3-byte zero reserve.
        Model.DB_ONE_TOUCH_ACCESS_NUM oDB_ONE_TOUCH_ACCESS_NUM = new Model.DB_ONE_TOUCH_ACCESS_NUM();
        oDB_ONE_TOUCH_ACCESS_NUM.usDstDContackId = 65535;
        oDB_ONE_TOUCH_ACCESS_NUM.ucCallMode = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucCallType = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucPresetSmsId = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucReserve = new byte[3];
        // Writes the template into every slot, index 0 through 4.
        for (int i = 0; i < 5; i++)
        {
            oDBT_BUTTON.tnOneTouch[i] = oDB_ONE_TOUCH_ACCESS_NUM;
        }
        return oDBT_BUTTON;

    }

    public Model.DBT_BUTTON BuildButtonPresets()
    {
        // Builds the preset key map. It matches BuildButtonDefaults for the fixed keys and both
        // durations, but gives F1, F4 and F5 concrete function codes, leaves F2 and F3 at
        // e_DMR_NONE, and creates 17 one-touch slots instead of 5.
        Model.DBT_BUTTON oDBT_BUTTON = new Model.DBT_BUTTON();
        oDBT_BUTTON.usLongPressDuration = 1000;
        oDBT_BUTTON.usEmerExitDuration = 2000;
        // F1, F4 and F5 get numeric codes written directly rather than through DBT_BUTTON_FUNC
        // members. These fields take DBT_BUTTON_FUNC values everywhere else, so the numbers are
        // read against that enum.
        oDBT_BUTTON.ucF1LongPress = 2;
        oDBT_BUTTON.ucF1ShortPress = 1;
        // Here the same enum members are cast to int, where BuildButtonDefaults casts them to
        // byte. Both forms compile against these fields and store the same numeric values.
        oDBT_BUTTON.ucF2LongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucF2ShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucF3LongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucF3ShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucF4LongPress = 8;
        oDBT_BUTTON.ucF4ShortPress = 22;
        oDBT_BUTTON.ucF5LongPress = 9;
        oDBT_BUTTON.ucF5ShortPress = 23;
        oDBT_BUTTON.ucConfirmKeyShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_MENU;
        oDBT_BUTTON.ucConfirmKeyLongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucBackwardKeyShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_BACK;
        oDBT_BUTTON.ucBackwardKeyLongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucDialKeyShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_CH_SELECT;
        oDBT_BUTTON.ucDialKeyLongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;
        oDBT_BUTTON.ucHandoffKeyShortPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_SCAN_START_STOP;
        oDBT_BUTTON.ucHandoffKeyLongPress = (int)Model.DBT_BUTTON_FUNC.e_DMR_NONE;

        // 17 slots here against 5 in BuildButtonDefaults. Again the array size and the loop bound
        // must stay equal.
        oDBT_BUTTON.tnOneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM[17];
        Model.DB_ONE_TOUCH_ACCESS_NUM oDB_ONE_TOUCH_ACCESS_NUM = new Model.DB_ONE_TOUCH_ACCESS_NUM();
        oDB_ONE_TOUCH_ACCESS_NUM.usDstDContackId = 65535;
        oDB_ONE_TOUCH_ACCESS_NUM.ucCallMode = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucCallType = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucPresetSmsId = 0xFF;
        oDB_ONE_TOUCH_ACCESS_NUM.ucReserve = new byte[3];
        for (int i = 0; i < 17; i++)
        {
            oDBT_BUTTON.tnOneTouch[i] = oDB_ONE_TOUCH_ACCESS_NUM;
        }
        return oDBT_BUTTON;
    }

    //------------------------------ Menu config ------------------------------

    public Model.DBT_MENU BuildMenu()
    {
        // Builds menu visibility. Whole menus use byte fields set to DM_VISIBLE.VISIBLE_EN, and
        // their entries are boolean flags grouped in menuPart1 to menuPart21. Most entries are
        // shown. The roaming, GPS, patrol, voice recording and Bluetooth groups are hidden
        // entirely, in line with BuildBluetooth starting at e_Off and BuildRoamBasic setting
        // active site search to e_OFF.
        Model.DBT_MENU oDBT_MENU = new Model.DBT_MENU();
        // The menu hold time is 0x0A, decimal 10.
        oDBT_MENU.usMenuHoldTime = 0x0A;
        oDBT_MENU.ucSettingVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        // Every device-setting entry in the first group is visible, from language and LED through
        // VOX level and back-to-back.
        oDBT_MENU.menuPart1 = new Model.MenuPart1
                                       {
                                           ubDeviceSetVisible = true,
                                           ubLanguageSetVisible = true,
                                           ubLedVisible = true,
                                           ubBackLightVisible = true,
                                           ubToneAlertVisible = true,
                                           ubKeypadLockVisible = true,
                                           ubVoxLevelVisible = true,
                                           ubBackToBackVisible = true,
                                       };
        // Within menuPart2 only the power-on password entry is hidden. This matches the 7-byte
        // zero password buffer set in BuildGeneralSettings.
        oDBT_MENU.menuPart2 = new Model.MenuPart2
                                       {
                                           ubUpendVisible = true,
                                           ubCovertVisible = true,
                                           ubWorkAloneVisible = true,
                                           ubPowerOnPwdVisible = false,
                                           ubPowerOnUiVisible = true,
                                           ubSetLocalTimeVisble = true,
                                           ubVoiceSetVisible = true,                                            
                                       };
        oDBT_MENU.menuPart3 = new Model.MenuPart3
                                       {
                                           ubChannelSetVisible = true,
                                           ubChannelNameVisible = true,
                                           ubTOTVisible = true,
                                           ubPowerLevelVisible = true,
                                           ubSendFreVisible = true,
                                           ubRecvFreVisible = true,
                                           ubTalkAroundVisible = true,
                                           ubSquelchLevelVisible = true,
                                       };
        // The transmit contact and receive group list entries are hidden, while the other channel
        // entries in this group and menuPart3 stay visible.
        oDBT_MENU.menuPart4 = new Model.MenuPart4
                                       {
                                           ubScrambleVisible = true,
                                           ubSubaudioFreVisible = true,
                                           ubColorCodeVisible = true,
                                           ubRepeatSlotVisible = true,
                                           ubSlotSelectVisible = true,
                                           ubTxContactVisible = false,
                                           ubRxGroupListVisible = false,
                                       };
        // Every device-information entry is visible, including the Bluetooth info entry, even
        // though the Bluetooth menu group in menuPart21 is hidden.
        oDBT_MENU.menuPart5 = new Model.MenuPart5
                                       {
                                           ubDeviceInfoVisible = true,
                                           ubBatteryRemainVisible = true,
                                           ubLocalIdVisible = true,
                                           ubLocalNameVisible = true,
                                           ubHwVersionVisible = true,
                                           ubCpVersionVisible = true,
                                           ubUiVersionVisible = true,
                                           ubLocalTimeVisible = true,
                                           ubBluetoothInfoVisible = true, 
                                       };
        oDBT_MENU.ucZoneVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart6 = new Model.MenuPart6
                                       {
                                           ubScanVisible = true,
                                           ubScanSwitchVisible = true,
                                           ubScanEditVisible = true,
                                       };
        // All roaming entries are hidden, as are GPS, patrol and voice recording in the next three
        // groups.
        oDBT_MENU.menuPart7 = new Model.MenuPart7
                                       {
                                           ubRoamVisible = false,
                                           ubSiteLockVisible = false,
                                           ubManualSiteRoamVisible = false,
                                       };
        oDBT_MENU.ucAccessory = 0x0;
        oDBT_MENU.menuPart8 = new Model.MenuPart8
                                       {
                                           ubGpsVisible = false,
                                           ubGpsSwitchVisible = false,
                                           ubGpsLocationVisible = false,
                                           ubGpsUploadVisible = false,
                                       };
        oDBT_MENU.menuPart9 = new Model.MenuPart9
                                       {
                                           ubPatrolVisible = false,
                                           ubPatrolScanVisible = false,
                                           ubPatrolRecordVisible = false,
                                           ubPatrolReportVisible = false,
                                       };
        oDBT_MENU.menuPart10 = new Model.MenuPart10
                                       {
                                           ubVoiceRecVisible = false,
                                           ubVoiceRecSwitchVisible = false,
                                           ubVoiceRecPlayVisible = false,
                                       };
        // Contact menus use the byte visibility field for each top-level menu and boolean flags
        // for their sub-entries, all visible here.
        oDBT_MENU.ucContactVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.ucFrequentContactVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart11 = new Model.MenuPart11
                                        {
                                            ubGroupContactVisible = true,
                                            ubNewGroupContactVisible = true,
                                        };
        oDBT_MENU.ucContactListVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart12 = new Model.MenuPart12
                                        {
                                            ubPrivateContactVisible = true,
                                            ubGrpCallContactVisible = true,
                                            ubAllContactVisible = true,
                                            ubContactViewVisible = true,
                                            ubContactEditVisible = true,
                                            ubContactDeleteVisible = true,     
                                        };
        oDBT_MENU.ucContactAddVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart13 = new Model.MenuPart13
                                        {
                                            ubManualDialVisible = true,
                                            ubPrivateDialVisible = true,
                                            ubGroupDialVisible = true,
                                        };
        // In the control-service group, the group itself and call alert are shown. Device check,
        // remote monitor, remote kill, remote activate and board mode are hidden.
        oDBT_MENU.menuPart14 = new Model.MenuPart14
                                        {
                                            ubControlServiceVisible = true,
                                            ubDeviceCheckVisible = false,
                                            ubCallAlertVisible = true,
                                            ubRemoteMonitorVisible = false,
                                            ubRemoteKillVisible = false,
                                            ubRemoteActivateVisible = false,
                                            ubBoardModeVisible = false,
                                        };
        // Every SMS entry is visible, covering new, preset, inbox, outbox, drafts and system info.
        oDBT_MENU.menuPart15 = new Model.MenuPart15
                                        {
                                            ubSmsVisible = true,
                                            ubNewSmsVisible = true,
                                            ubPresetSmsVisible = true,
                                            ubInboxSmsVisible = true,
                                            ubOutboxSmsVisible = true,
                                            ubDraftsSmsVisible = true,
                                            ubSysInfVisible = true,
                                        };
        oDBT_MENU.menuPart16 = new Model.MenuPart16
                                        {
                                            ubCallLogVisible = true,
                                            ubCallLogOutgoingVisible = true,
                                            ubCallLogAnsweredVisible = true,
                                            ubCallLogMissedVisible = true,
                                        };
        // Two-tone and five-tone contact menus are both visible along with all their entries.
        oDBT_MENU.uc2ToneContactVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart17 = new Model.MenuPart17
                                        {
                                            ub2ToneContactListVisible = true,
                                        };
        oDBT_MENU.uc5ToneContactVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart18 = new Model.MenuPart18
                                        {
                                            ub5ToneContactListVisible = true,
                                            ub5ToneCallVisible = true,
                                            ub5ToneRemoteStunVisible = true,
                                            ub5ToneRemoteKillVisible = true,
                                            ub5ToneActivateVisible = true,
                                            ub5ToneMonitorVisible = true,
                                            ub5ToneCallAlertVisible = true,
                                        };
        // The encryption menu and its switch, new key and key list entries are visible.
        oDBT_MENU.ubEncryptVisible = (byte)Model.DM_VISIBLE.VISIBLE_EN;
        oDBT_MENU.menuPart19 = new Model.MenuPart19
                                        {
                                            ubEncryptSwitchVisible = true,
                                            ubEncryptNewVisible = true,
                                            ubEncryptKeyListVisible = true,
                                        };
        oDBT_MENU.menuPart20 = new Model.MenuPart20
                                        {
                                            ubPhoneBookVisible = true,
                                            ubAllPhoneContactVisible = true,
                                            ubCheckContactVisible = true,
                                            ubEditContactVisible = true,
                                            ubNewContactVisible = true,
                                            ubDeletContactVisible = true,
                                            ubCallNumVisible = true,
                                        };
        // All Bluetooth entries are hidden, in line with BuildBluetooth setting Mode to e_Off.
        oDBT_MENU.menuPart21 = new Model.MenuPart21
                                        {
                                            ubBluetoothVisible = false,
                                            ubBluetoothModeVisible = false,
                                            ubBluetoothConnectVisible = false,
                                        };
        oDBT_MENU.ucReserve = 0x00;
        return oDBT_MENU;
    }

    //------------------------------ GPS config ------------------------------

    public Model.DBT_GPS BuildGps()
    {
        // Builds the GPS block in one initializer. Every trigger flag in gpsPart1 is false, yet
        // the PTT count, link count, distance gap and day, hour, minute and second gaps still
        // carry nonzero values. The speed unit is e_MileHour, ucnCheckCmd is 25 zero bytes and the
        // control centre id is 1.
        Model.DBT_GPS oDBT_GPS = new Model.DBT_GPS
            {
                ucGpsMode = 0,
                ucNavigation = 0,
                ucTimeZoneSet = 28,
                ucSpeedUnit = (byte)Model.GPS_SPEED_UNIT.e_MileHour,
                ucGpsUpdateDuration = 5,
                gpsPart1 = new Model.GPSPart1
                    {
                        bButtonEnable = false,
                        bPowerOnEnable = false,
                        bPowerOffEnable = false,
                        bTimeEnable = false,
                        bDistanceEnable = false,
                        bPowerPwdErrEnable = false,
                        bRemoteMonitor = false,
                        bDeviceKill = false,
                    },
                ucPttCnt = 10,
                ucLinkCnt = 8,
                ucDistanceGap = 100,
                ucDayGap = 1,
                ucHourGap = 1,
                ucMinGap = 1,
                ucSecondGap = 1,
                ucnCheckCmd = new byte[25],
                ulCtlCenterId = 1,
            };

        return oDBT_GPS;
    }

    public Model.DBT_BLUETOOTH BuildBluetooth()
    {
        // Bluetooth starts at e_Off. The enum member is cast to int to fill Mode.
        Model.DBT_BLUETOOTH oDBT_BLUETOOTH = new Model.DBT_BLUETOOTH
                                                    {
                                                        Mode = (int) Model.DBT_BLUETOOTH_MODE.e_Off
                                                    };
        return oDBT_BLUETOOTH;
    }

    public Model.DBT_PATROL_UPDATE BuildPatrolUpdate()
    {
        Model.DBT_PATROL_UPDATE oDBT_PATROL_UPDATE = new Model.DBT_PATROL_UPDATE();
        // Only the 20-byte zero buffer is set. Any other fields keep the defaults C# gives a new
        // object.
        oDBT_PATROL_UPDATE.ucReversed = new byte[20];
        return oDBT_PATROL_UPDATE;
    }

    //------------------------------ Voice recording config ------------------------------

    public Model.DBT_VOICE_RECORDING BuildVoiceRecording()
    {
        Model.DBT_VOICE_RECORDING oDBT_VOICE_RECORDING = new Model.DBT_VOICE_RECORDING();
        // An empty recording: id 0 and content length 0. The content buffer is still allocated at
        // 4 zero bytes, so the length field and the array length differ.
        oDBT_VOICE_RECORDING.ulVoiceRecId = 0;
        oDBT_VOICE_RECORDING.ulContentLen = 0;
        oDBT_VOICE_RECORDING.pulContent = new byte[4];
        return oDBT_VOICE_RECORDING;
    }

    //------------------------------ GPIO config ------------------------------

    public Model.DBT_GPIO BuildGpio()
    {
        // Only BackToBack is set to 1. Busy and PTT are 0, and the 17 reserve bytes are zero.
        Model.DBT_GPIO oDBT_GPIO = new Model.DBT_GPIO { Busy = 0, PTT = 0, BackToBack = 1, ucReversed = new byte[17] };

        return oDBT_GPIO;
    }

    //------------------------------ Telemetry config ------------------------------

    public Model.DBT_TELEMETRY BuildTelemetry()
    {
        // Builds the telemetry table with exactly nine entries, one for each DBT_TELEMETRY_FEATURE
        // used below, in slots 0 to 8. Every entry shares the same defaults: action, target and
        // quick text 0xFF, digital call 0xFFFF, pulse time 200 and 2 reserve bytes. Entries differ
        // only in feature and description. The array length 9 and the indices below must agree, or
        // a slot stays unset or indexing throws.
        Model.DBT_TELEMETRY oDBT_TELEMETRY = new Model.DBT_TELEMETRY {Telemetrys = new Model.DBT_TELEMETRY_ELEMENT[9]};

        // The single variable is reassigned for each entry. Each assignment creates a new object,
        // so the array slots never share one element.
        Model.DBT_TELEMETRY_ELEMENT oDBT_TELEMETRY_ELEMENT;
        // Each description comes from StringTable.Get with its own numeric key and is encoded to
        // 34 units, like every other name here.
        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_OFF,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143551), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[0] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_RX_OFF,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143521), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[1] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_POSITION_SEND,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143507), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[2] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_POSITION_TIMING,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143493), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[3] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_INFO_SEND,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143601), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[4] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_INFO_TIMING,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143597), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[5] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_NAVI_INFO_SEND,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143577), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[6] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_PARTROL_SEND,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143669), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[7] = oDBT_TELEMETRY_ELEMENT;

        oDBT_TELEMETRY_ELEMENT = new Model.DBT_TELEMETRY_ELEMENT
                                  {
                                      ucFeature = (byte)Model.DBT_TELEMETRY_FEATURE.APRS_COMMAND,
                                      ucAction = 0xFF,
                                      strDescription = bytesConvert.EncodeUnicodeString(StringTable.Get(-450143649), 34),
                                      usPulseTime = 200,
                                      usDigitalCall = 0xFFFF,
                                      ucTargetVio = 0xFF,
                                      ucQuickText = 0xFF,
                                      ucReserve = new byte[2],
                                  };
        oDBT_TELEMETRY.Telemetrys[8] = oDBT_TELEMETRY_ELEMENT;

        return oDBT_TELEMETRY;
    }

    //------------------------------ Upend config ------------------------------

    public Model.DBT_UPEND BuildUpend()
    {
        // Builds man-down defaults. Only the timing values are nonzero: entry and exit delays of
        // 10 and a pre-alert time of 5. The man-down flag, trigger mode and gradient all start at
        // 0.
        Model.DBT_UPEND oDBT_UPEND = new Model.DBT_UPEND();
        oDBT_UPEND.ucManDown = 0;
        oDBT_UPEND.ucTrigMode = 0;
        oDBT_UPEND.ucTrigGradient = 0;
        oDBT_UPEND.ucTrigEntryDelayTime = 10;
        oDBT_UPEND.ucTrigExitDelayTime = 10;
        oDBT_UPEND.ucManDownPreAlertTime = 5;
        oDBT_UPEND.ucReversed = new byte[2];
        return oDBT_UPEND;
    }

    //------------------------------ Work alone config ------------------------------

    public Model.DBT_WORK_ALONE BuildWorkAlone()
    {
        // Work-alone starts at 0, but response and reminder times of 10 and response action 0 are
        // already filled in.
        Model.DBT_WORK_ALONE oDBT_WORK_ALONE = new Model.DBT_WORK_ALONE
            {
                ucWorkAlone = 0,
                ucWorkAloneResponseTime = 10,
                ucWorkAloneReminderTime = 10,
                ucWorkAloneResponseOper = 0,
            };

        return oDBT_WORK_ALONE;
    }

    //------------------------------ dalarm config ------------------------------

    public Model.DBT_DALARM BuildDigitalAlarm(RadioCodeplug mcpsParams)
    {
        // Builds a digital alarm record. A new DigitalAlarmHelper is created for each call and
        // asked twice about the same codeplug, once for the next id and once for the next name, so
        // both reflect the codeplug as it is when this runs.
        DigitalAlarmHelper pbtDalarm = new DigitalAlarmHelper();
        Model.DBT_DALARM oDBT_DALARM = new Model.DBT_DALARM();
        oDBT_DALARM.ucDAlarmId = pbtDalarm.GetNextId(mcpsParams);
        oDBT_DALARM.ucAlarmType = (byte)Model.DBT_ALARM_TYPE.e_D_ALARM;
        oDBT_DALARM.ucAlarmMode = (byte)Model.DBT_D_ALARM_MODE.e_NormalMode;
        oDBT_DALARM.ucAutoCallEnable = 0;
        oDBT_DALARM.ucAlarmCallCount = 1;
        oDBT_DALARM.ucHotRecvDuration = 10;// 100ms
        oDBT_DALARM.ucHotMicDuration = 10;// 100ms
        // The retry counts are 15 impolite and 5 polite, the same pair BuildAnalogAlarm uses.
        oDBT_DALARM.ucImpoliteTryNum = 15;
        oDBT_DALARM.ucPoliteTryNum = 5;
        oDBT_DALARM.ucReserve = new byte[3];
        // Revert channel 65534 is the same value this class uses for the scan handoff channel, the
        // first slot of the scan and roam channel lists, and the patrol call contact.
        oDBT_DALARM.usRevertChId = 65534;
        oDBT_DALARM.strName = bytesConvert.EncodeUnicodeString(pbtDalarm.GetNextName(mcpsParams), 34);
        oDBT_DALARM.bPriorityAlarmCall = 0;     // 是否优选告警 0：禁用 1：启用
        oDBT_DALARM.ucReserve1 = new byte[3];
        return oDBT_DALARM;
    }

    //------------------------------ aalarm config ------------------------------

    public Model.DBT_AALARM BuildAnalogAlarm(RadioCodeplug mcpsParams)
    {
        // Builds the analog alarm with the same shared defaults as BuildDigitalAlarm (call count
        // 1, durations 10, retries 15 and 5, revert channel 65534), then adds the analog-only
        // signal, telegram, duration, count and squelch fields. Enum members are cast to int here
        // where the digital version casts to byte.
        AnalogAlarmHelper pbtAalarm = new AnalogAlarmHelper();
        Model.DBT_AALARM oDBT_AALARM = new Model.DBT_AALARM();
        oDBT_AALARM.ucAAlarmId = pbtAalarm.GetNextId(mcpsParams);
        oDBT_AALARM.ucAlarmType = (int)Model.DBT_ALARM_TYPE.e_A_ALARM;
        oDBT_AALARM.ucAlarmMode = (int)Model.DBT_A_ALARM_MODE.e_NormalMode;
        oDBT_AALARM.ucAutoCallEnable = 0;
        oDBT_AALARM.ucAlarmCallCount = 1;
        oDBT_AALARM.ucHotRecvDuration = 10;// 100ms
        oDBT_AALARM.ucHotMicDuration = 10; // 100ms
        oDBT_AALARM.ucImpoliteTryNum = 15;
        oDBT_AALARM.ucPoliteTryNum = 5;
        oDBT_AALARM.ucReversed = new byte[3];
        oDBT_AALARM.usRevertChId = 65534;
        oDBT_AALARM.strName = bytesConvert.EncodeUnicodeString(pbtAalarm.GetNextName(mcpsParams), 34);
        oDBT_AALARM.ucAlarmSignalType = 0;// 告警报文报警信号类型 0 1-99 秒
        oDBT_AALARM.ucAlarmTelegram = 255; // 告警报文 4 + 1位ASCII码GPS数据
        oDBT_AALARM.ucAlarmDuration = 10;  // 告警静音时长 1-99 秒
        oDBT_AALARM.ucAlarmCount = 1; // 告警重复次数 1
        oDBT_AALARM.ucLocalAlarmEnable = 0; // 本机告警使能 0：禁用 1：启用
        oDBT_AALARM.ucAlarmSqMode = 0; // 模拟通道告警解静噪模式 0
        oDBT_AALARM.ucBgToneEnable = 0;  // 背景音产生 1：启用 0：禁用
        oDBT_AALARM.ucReserve1 = 0;
        return oDBT_AALARM;
    }

    //------------------------------ Scanbasic config ------------------------------

    public Model.DBT_SCAN_BASIC BuildScanBasic()
    {
        // Scan basics: hold time 4000 and sample time 200. BuildScan repeats the 4000 hold time in
        // each scan list it creates.
        Model.DBT_SCAN_BASIC oDBT_SCAN_BASIC = new Model.DBT_SCAN_BASIC {usScanHoldTime = 4000, usScanSampleTime = 200};

        return oDBT_SCAN_BASIC;
    }

    //------------------------------ scan config ------------------------------

    public Model.DBT_SCAN BuildScan(RadioCodeplug mcpsParams)
    {
        // Builds one scan list whose id and name come from a new ScanHelper queried against the
        // codeplug. Both priority channels are 65535, the handoff channel is 65534 and ACK is on.
        ScanHelper pbtScan = new ScanHelper();
        Model.DBT_SCAN oDBT_SCAN = new Model.DBT_SCAN();
        oDBT_SCAN.ucScanId = pbtScan.GetNextId(mcpsParams);
        oDBT_SCAN.ucBeAck = 1;// 传送 ACK, 1 0
        oDBT_SCAN.usScanHoldTime = 4000;// 扫描停止时间     10ms
        oDBT_SCAN.usFirstPriChId = 65535;// 第一优先级信道 16
        oDBT_SCAN.usSecondPriChId = 65535;// 第二优先级信道 16
        oDBT_SCAN.usTxChId = 65534;// handoff 信道 16
        // Sixteen channel slots: the first holds 65534 and the other fifteen hold 65535. ucChNum
        // is set to 1 below to match the single entry that is not 65535. Keep that count in step
        // with the array if entries change.
        oDBT_SCAN.usnChArray =
            new ushort[] { 65534, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535 };
        oDBT_SCAN.strName = bytesConvert.EncodeUnicodeString(pbtScan.GetNextName(mcpsParams), 34);
        oDBT_SCAN.ucChNum = 1;
        oDBT_SCAN.ucReserve = new byte[3];
        return oDBT_SCAN;
    }

    //------------------------------ Roam basic config ------------------------------

    public Model.DBT_ROAM_BASIC BuildRoamBasic()
    {
        // Active site search is e_OFF with a search time of 0. The RSSI check, auto-roam search
        // and sleep times still carry values (60, 10 and 30) for when search is enabled.
        Model.DBT_ROAM_BASIC oDBT_ROAM_BASIC = new Model.DBT_ROAM_BASIC();
        oDBT_ROAM_BASIC.ucActiveSiteSearch = (byte)Model.DBT_ACTIVE_SEARCH.e_OFF;
        oDBT_ROAM_BASIC.ucSiteSearchTime = 0;
        oDBT_ROAM_BASIC.ucRssiCheckTime = 60;// 1/10s
        oDBT_ROAM_BASIC.ucAutoRoamSearchTime = 10;// 1/10 s
        oDBT_ROAM_BASIC.ucAutoRoamSleepTime = 30;//Seconds
        oDBT_ROAM_BASIC.ucReserve = new byte[3];

        return oDBT_ROAM_BASIC;
    }

    //------------------------------ Roam config ------------------------------

    public Model.DBT_ROAM BuildRoam(RadioCodeplug mcpsParams)
    {
        // Builds one roam list. Unlike the other list builders, the id comes from GetListMaxId
        // rather than GetNextId. The name still comes from GetNextName on the same helper.
        RoamHelper pbtRoam = new RoamHelper();
        Model.DBT_ROAM oDBT_ROAM = new Model.DBT_ROAM();
        oDBT_ROAM.ucRoamId = pbtRoam.GetListMaxId(mcpsParams);
        oDBT_ROAM.ucRssiThreshold = 0;
        oDBT_ROAM.ucChNum = 1;
        oDBT_ROAM.ucReserve = 0;
        // Uses the same sixteen-slot layout as a scan list: 65534 first, then fifteen 65535
        // entries, with ucChNum 1. The RSSI threshold starts at 0.
        oDBT_ROAM.usnChArray =
            new ushort[] { 65534, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535 };
        oDBT_ROAM.strName = bytesConvert.EncodeUnicodeString(pbtRoam.GetNextName(mcpsParams), 34);
        oDBT_ROAM.ucReserve2 = new byte[2];
        return oDBT_ROAM;
    }

    //------------------------------ DMR basic config ------------------------------

    public Model.DBT_DMR_BASIC BuildDmrBasic()
    {
        // Builds the DMR basics. The radio id starts at 1. The repeater id 16777215 is 0xFFFFFF,
        // every bit of a 24-bit value set, the same number BuildDigitalContact uses for an
        // all-call callee. Preamble 960 and both hang times 2000. Every decode, authentication and
        // priority option is off except emergency remote monitor decode.
        Model.DBT_DMR_BASIC oDBT_DMR_BASIC = new Model.DBT_DMR_BASIC
                                                      {
                                                          ulRadioId = 1,
                                                          ulRepeatorId = 16777215,
                                                          usTxPreambleDuration = 960 ,
                                                          usTAGroupCallHangTime = 2000,
                                                          usTAPrivateCallHangTime = 2000,
                                                          ucRemoteMonitorDuration = 10,
                                                          DMR_BASICPart1 = new Model.DMR_BASICPart1
                                                                                    {
                                                                                        ubRefuseStraneCall = false,
                                                                                        ubTalkAroundMode = false,
                                                                                        ucVoiceEncryptType = 0,
                                                                                        ubSmsPrior = false,
                                                                                        ubRemoteKillPrior = false,
                                                                                        ubAllCallPrior = false,
                                                                                    },
                                                          ucCallPriorLevel = 0,

                                                          DMR_BASICPart2 = new Model.DMR_BASICPart2
                                                                                    {
                                                                                        ubCallAlertDecode = false,
                                                                                        ubDeviceCheckDecode = false,
                                                                                        ubEmgRemoteMonitorDecode = true,
                                                                                        ubRemoteCtlAuthentication = false,
                                                                                        ubRemoteCtlDecode = false,
                                                                                        ubRemoteMonitorAuthentication = false,
                                                                                        ubRemoteMonitorDecode = false,
                                                                                    },

                                                          ucAuthenticationKey = bytesConvert.EncodeAsciiString("000000000000", 16),
                                                      };
        return oDBT_DMR_BASIC;
    }

    //------------------------------ DMR encrypt key config ------------------------------

    public Model.DBT_DMR_ENCRYPT_KEY BuildDmrEncryptKey(RadioCodeplug mcpsParams)
    {
        // Encryption starts disabled, with a 3-byte zero reserve.
        Model.DBT_DMR_ENCRYPT_KEY oDBT_DMR_ENCRYPT_KEY = new Model.DBT_DMR_ENCRYPT_KEY();
        oDBT_DMR_ENCRYPT_KEY.ubEncryptEnable = 0;
        oDBT_DMR_ENCRYPT_KEY.ucReserve = new byte[3];
        return oDBT_DMR_ENCRYPT_KEY;
    }

    //------------------------------ dcg config ------------------------------

    public Model.DBT_DCG BuildDcg(RadioCodeplug mcpsParams)
    {
        // Builds a digital contact group. The id chosen by a new DcgHelper decides the name: id 0
        // takes a fixed label from RadioDataHelper.LabelTexts, looked up by the string a
        // StringTable key returns, and any other id takes the helper's next name.
        DcgHelper pbtDcg = new DcgHelper();
        Model.DBT_DCG oDBT_DCG = new Model.DBT_DCG();
        oDBT_DCG.ucDcgId = pbtDcg.GetNextId(mcpsParams);

        if (oDBT_DCG.ucDcgId == 0)
        {
            oDBT_DCG.strName = bytesConvert.EncodeUnicodeString(RadioDataHelper.LabelTexts[StringTable.Get(-450143736)], 34);
        }
        else
        {
            oDBT_DCG.strName = bytesConvert.EncodeUnicodeString(pbtDcg.GetNextName(mcpsParams), 34);
        }
        oDBT_DCG.ucReserve = 0;
        // All 128 member slots are set to 65535, the all-ones 16-bit value this class uses for
        // unused slots elsewhere. The array size and the loop bound are both 128 and must match.
        oDBT_DCG.usnContactArray = new ushort[128];
        for (int i = 0; i < 128; i++)
        {
            oDBT_DCG.usnContactArray[i] = 65535;
        }
        return oDBT_DCG;
    }

    //------------------------------ DMR DContact config ------------------------------

    public Model.DBT_DCONTACT BuildDigitalContact(ListOptions.ContactKind callType, RadioCodeplug mcpsParams)
    {
        // Builds one digital contact of the given kind. The contact id comes from ContactDirectory
        // with sort id 0. The callee number is 0xFFFFFF for AllCall and otherwise the directory's
        // next call id for that kind. BuildCallerId then combines kind, callee and the model's
        // HightVer flag into ulCallerId.
        ContactDirectory pbtDContact = new ContactDirectory();
        Model.DBT_DCONTACT oDBT_DCONTACT = new Model.DBT_DCONTACT();
        oDBT_DCONTACT.usContactId = pbtDContact.GetNextId(mcpsParams);
        oDBT_DCONTACT.usSortId = 0;

        int calleeID = 0;
        if (callType == ListOptions.ContactKind.AllCall)
        {
            // 0xffffff is 16,777,215, the largest 24-bit value, and the same number BuildDmrBasic
            // writes as the repeater id.
            calleeID = 0xffffff;
        }
        else
        {
            calleeID = pbtDContact.GetNextCallId(callType, mcpsParams);
        }

        // callType is passed as its int value. The name also comes from the directory for that
        // kind before being encoded to 34 units.
        oDBT_DCONTACT.ulCallerId = pbtDContact.BuildCallerId((int)callType, calleeID, mcpsParams.GetModel().HightVer);
        string name = pbtDContact.GetNextName(callType, mcpsParams);
        oDBT_DCONTACT.strName = bytesConvert.EncodeUnicodeString(name, 34);
        // A new contact starts with ubInUse 0 and ubJson false.
        oDBT_DCONTACT.ubInUse = 0;
        oDBT_DCONTACT.ubJson = false;
        return oDBT_DCONTACT;
    }

    public Model.DBT_DCG BuildDcgDefault(RadioCodeplug mcpsParams)
    {
        DcgHelper pbtDcg = new DcgHelper();

        byte ucDcgId = pbtDcg.GetNextId(mcpsParams);
        string dcgName = string.Empty;
        if (ucDcgId == 0)
        {
            dcgName = RadioDataHelper.LabelTexts[StringTable.Get(-450143736)];
        }
        else
        {
            dcgName = pbtDcg.GetNextName(mcpsParams);
        }
        bytesConvert.EncodeUnicodeString(dcgName, 34);
        Model.DBT_DCG oDBT_DCG = new Model.DBT_DCG();
        return oDBT_DCG;
    }

    //------------------------------ DMR RxGroupList config ------------------------------

    public Model.DBT_RX_GROUP_LIST BuildRxGroupList(RadioCodeplug mcpsParams)
    {
        // Builds one receive group list with a single member. The limit passed to RxGroupHelper
        // depends on the model. R7F is checked first and gets the low limit, HightVer then gets
        // the high limit, and everything else gets the low limit, so an R7F model with HightVer
        // set still uses iMaxRxGroupListLow.
        ContactDirectory pbtDContact = new ContactDirectory();
        int maxNum;
        if (mcpsParams.GetModel().IsR7F)
        {
            maxNum = ChannelLimits.iMaxRxGroupListLow;
        }
        else if (mcpsParams.GetModel().HightVer)
        {
            maxNum = ChannelLimits.iMaxRxGroupListHigh;
        }
        else
        {
            maxNum = ChannelLimits.iMaxRxGroupListLow;
        }
        
        RxGroupHelper pbtRxGroupList = new RxGroupHelper(maxNum);

        Model.DBT_RX_GROUP_LIST oDBT_RX_GROUP_LIST = new Model.DBT_RX_GROUP_LIST();
        // The id comes from the helper built with that limit, and ucGroupNum is fixed at 1.
        oDBT_RX_GROUP_LIST.ucRglId = pbtRxGroupList.GetNextId(mcpsParams);
        oDBT_RX_GROUP_LIST.ucGroupNum = 1;
        // A result of -1 maps to 65535. Any other id is cast to ushort, which keeps only its low
        // 16 bits.
        int id = pbtDContact.GetFirstGroupContactId(mcpsParams);
        ushort selectID = 0;
        if(id == -1)
        {
            selectID = 65535;
        }
        else
        {
            selectID = (ushort)id;
        }
        // The member array has 16 slots. Slot 0 takes the chosen id and the other fifteen stay
        // 0xFFFF.
        ushort[] allGroup = new ushort[] { 0, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF, 0xFFFF };
        allGroup[0] = selectID;
        oDBT_RX_GROUP_LIST.usnGroupArray = allGroup;
        // The name comes from the same limited helper and is encoded to 34 units.
        oDBT_RX_GROUP_LIST.strName = bytesConvert.EncodeUnicodeString(pbtRxGroupList.GetNextName(mcpsParams), 34);
        return oDBT_RX_GROUP_LIST;
    }

    //------------------------------ PresetSms config ------------------------------

    public IList<Model.DBT_PRESET_SMS> BuildPresetSmsList()
    {
        // Builds the whole preset SMS table at once: ChannelLimits.iMaxPresetSms entries, each
        // with id 0xFF, content length 0 and a 512-byte zero buffer. If the limit is 0 or less,
        // the loop never runs and an empty list is returned.
        IList<Model.DBT_PRESET_SMS> presetList = new List<Model.DBT_PRESET_SMS>();
        Model.DBT_PRESET_SMS oDBT_PRESET_SMS;
        
        for (int i = 0; i < ChannelLimits.iMaxPresetSms; i++)
        {
            // Each pass creates a new record, so list entries never share a content buffer.
            oDBT_PRESET_SMS = new Model.DBT_PRESET_SMS
                                   {
                                       ucSmsId = 0xFF, 
                                       ucReserve = 0, 
                                       usContentLen = 0,
                                       strContent = new byte[512],
                                   };
            presetList.Add(oDBT_PRESET_SMS);
        }

        return presetList;
    }

    //------------------------------ 2Tone sys config ------------------------------

    public Model.DBT_2TONE_SYS Build2ToneSys(RadioCodeplug mcpsParams)
    {
        // Builds a two-tone system record. The timing values are written as products: pre-carrier
        // and first tone 50 × 20 = 1000, second tone 150 × 20 = 3000, long tone 50 × 100 = 5000,
        // and a space interval of 0.
        TwoToneSysHelper pbtTwoToneSys = new TwoToneSysHelper();
        Model.DBT_2TONE_SYS oDBT_2TONE_SYS = new Model.DBT_2TONE_SYS();
        oDBT_2TONE_SYS.ucParaId = pbtTwoToneSys.GetNextId(mcpsParams);
        oDBT_2TONE_SYS.ucReversed1 = 0;
        oDBT_2TONE_SYS.ucPreCarrierDuration = 50 * 20;
        oDBT_2TONE_SYS.ucFirstToneHoldTime = 50 * 20;
        oDBT_2TONE_SYS.ucSecondToneHoldTime = 150 * 20;
        oDBT_2TONE_SYS.ucLongToneHoldTime = 50 * 100;
        oDBT_2TONE_SYS.ucSpaceToneInterval = 0;
        // The name comes from the same TwoToneSysHelper that chose the id, encoded to 34 units.
        // Polite wait time and idle ACK both start at 0.
        oDBT_2TONE_SYS.strName = bytesConvert.EncodeUnicodeString(pbtTwoToneSys.GetNextName(mcpsParams), 34);
        oDBT_2TONE_SYS.ucPoliteWaitTime = 0;
        oDBT_2TONE_SYS.ucIdleAckEnable = 0;
        oDBT_2TONE_SYS.ucReversed2 = 0;
        // Four tone frequencies labelled A to D. D repeats the value of C.
        oDBT_2TONE_SYS.usToneAFre = 2880;
        oDBT_2TONE_SYS.usToneBFre = 10000;
        oDBT_2TONE_SYS.usToneCFre = 20000;
        oDBT_2TONE_SYS.usToneDFre = 20000;
        // Decode type, call type and reply are parallel 4-element arrays with one entry per index.
        // Call type is 3 in every position, and reply starts all zero.
        oDBT_2TONE_SYS.ulDecodeType = new byte[4] { 0, 12, 13, 8 };
        oDBT_2TONE_SYS.ulCallType = new byte[4] { 3, 3, 3, 3 };
        oDBT_2TONE_SYS.ulReply = new byte[4];
        oDBT_2TONE_SYS.ucReversed3 = new byte[2];
        return oDBT_2TONE_SYS;
    }

    //------------------------------ 2Tone contact config ------------------------------

    public Model.DBT_2TONE_CONTACT Build2ToneContact(RadioCodeplug mcpsParams)
    {
        // Builds a two-tone contact. Id, sort id and name each come from one new TwoToneHelper
        // queried against the codeplug. The system id is 0 and both tone frequencies are 5000.
        TwoToneHelper pbt2toneConact = new TwoToneHelper();
        Model.DBT_2TONE_CONTACT oDBT_2TONE_CONTACT = new Model.DBT_2TONE_CONTACT();
        oDBT_2TONE_CONTACT.ucParaId = pbt2toneConact.GetNextId(mcpsParams);
        oDBT_2TONE_CONTACT.ucSortId = pbt2toneConact.GetNextSortId(mcpsParams);
        oDBT_2TONE_CONTACT.ucTransitType = 1;// Private call
        oDBT_2TONE_CONTACT.uc2ToneSysId = 0;
        oDBT_2TONE_CONTACT.usFirstToneFre = 5000;
        oDBT_2TONE_CONTACT.usSecondToneFre = 5000;
        string name = pbt2toneConact.GetNextName(mcpsParams);
        oDBT_2TONE_CONTACT.strName = bytesConvert.EncodeUnicodeString(name, 34);
        oDBT_2TONE_CONTACT.ucReversed = new byte[2];
        return oDBT_2TONE_CONTACT;
    }

    //------------------------------ 2Tone property config ------------------------------

    public Model.DBT_2TONE_PROPERTY Build2ToneProperty(RadioCodeplug mcpsParams)
    {
        // Builds a two-tone property record. Signaling types start as five zero bytes, and the
        // call list is five copies of the ucParaId of the first two-tone contact in the codeplug.
        TwoTonePropertyHelper pbtTwoToneProperty = new TwoTonePropertyHelper();
        Model.DBT_2TONE_PROPERTY oDBT_2TONE_PROPERTY = new Model.DBT_2TONE_PROPERTY();
        oDBT_2TONE_PROPERTY.ucParaId = pbtTwoToneProperty.GetNextId(mcpsParams);
        oDBT_2TONE_PROPERTY.ucReversed1 = new byte[3];
        oDBT_2TONE_PROPERTY.ucSignalingType = new byte[5];// Default 2Tone
        // Reads element 0 directly, so GetTwoToneContacts must hold at least one contact before
        // this runs. Build2ToneContact produces one.
        byte toneSystem = mcpsParams.GetTwoToneContacts()[0].ucParaId;
        oDBT_2TONE_PROPERTY.ucCallList = new byte[5] { toneSystem, toneSystem, toneSystem, toneSystem, toneSystem };
        oDBT_2TONE_PROPERTY.ucReversed2 = new byte[2];
        
        return oDBT_2TONE_PROPERTY;
    }

    //------------------------------ 5Tone code seq config ------------------------------

    public Model.DBT_5TONE_CODE_SEQ Build5ToneCodeSeq(RadioCodeplug mcpsParams)
    {
        // A code sequence whose text is "0" encoded into 8 bytes, with pre-carrier 140 and
        // first-tone extension 0. The id comes from a new FiveToneCodeHelper.
        FiveToneCodeHelper pbtfiveToneCodeSeq = new FiveToneCodeHelper();
        Model.DBT_5TONE_CODE_SEQ oDBT_5TONE_CODE_SEQ = new Model.DBT_5TONE_CODE_SEQ();
        oDBT_5TONE_CODE_SEQ.ucParaId = pbtfiveToneCodeSeq.GetNextId(mcpsParams);
        oDBT_5TONE_CODE_SEQ.ucReversed1 = 0;
        oDBT_5TONE_CODE_SEQ.usPreCarrierDuration = 140;
        oDBT_5TONE_CODE_SEQ.usFirstToneExt = 0;
        oDBT_5TONE_CODE_SEQ.ucCodeSeq = bytesConvert.EncodeAsciiString("0", 8);
        oDBT_5TONE_CODE_SEQ.ucReversed2 = new byte[2];

        return oDBT_5TONE_CODE_SEQ;
    }

    //------------------------------ 5Tone signal config ------------------------------

    public Model.DBT_5TONE_SIGNAL_CONFIG Build5ToneSignalConfig()
    {
        // Needs no codeplug input, and every value is a constant: sequence overtime 200, wait ACK
        // 5, retry 1 and carrier detect 60.
        Model.DBT_5TONE_SIGNAL_CONFIG oDBT_5TONE_SIGNAL_CONFIG = new Model.DBT_5TONE_SIGNAL_CONFIG();
        oDBT_5TONE_SIGNAL_CONFIG.ucSeqOverTime = 200;
        oDBT_5TONE_SIGNAL_CONFIG.ucWaitAckTime = 5;
        oDBT_5TONE_SIGNAL_CONFIG.ucRetryCount = 1;
        oDBT_5TONE_SIGNAL_CONFIG.ucCarrierDetectTime = 60;
        oDBT_5TONE_SIGNAL_CONFIG.ucReversed = new byte[2];

        return oDBT_5TONE_SIGNAL_CONFIG;
    }

    //------------------------------ 5Tone code telegram config ------------------------------

    public Model.DBT_5TONE_CODE_TELEGRAM Build5ToneCodeTelegram(RadioCodeplug mcpsParams)
    {
        // A telegram whose system id and all three sequence slots are 255, the all-ones byte. ACK
        // expected and retry are off, and the carrier hold time is 100.
        FiveToneTelegramHelper pbt5toneCodeTelegram = new FiveToneTelegramHelper();
        Model.DBT_5TONE_CODE_TELEGRAM oDBT_5TONE_CODE_TELEGRAM = new Model.DBT_5TONE_CODE_TELEGRAM();
        oDBT_5TONE_CODE_TELEGRAM.ucParaId = pbt5toneCodeTelegram.GetNextId(mcpsParams);
        oDBT_5TONE_CODE_TELEGRAM.uc5toneSysId = 255;
        oDBT_5TONE_CODE_TELEGRAM.ucFirstSeq = 255;
        oDBT_5TONE_CODE_TELEGRAM.ucSecondSeq = 255;
        oDBT_5TONE_CODE_TELEGRAM.ucThirdSeq = 255;
        oDBT_5TONE_CODE_TELEGRAM.ucReserve1 = 0;
        oDBT_5TONE_CODE_TELEGRAM.usCarrierHoldTime = 100;
        oDBT_5TONE_CODE_TELEGRAM.ucAckExpectedEnable = 0;
        oDBT_5TONE_CODE_TELEGRAM.ucRetryEnable = 0;
        oDBT_5TONE_CODE_TELEGRAM.ucReserve2 = new byte[2];

        return oDBT_5TONE_CODE_TELEGRAM;
    }

    //------------------------------ 5Tone decode def config ------------------------------

    public Model.DBT_5TONE_DECODE_DEF Build5ToneDecodeDef(RadioCodeplug mcpsParams)
    {
        // Builds a five-tone decode definition. Auto reset and call ACK are on (1) and the
        // auto-ack id is 255. The three decode sequences below are set identically: type 0, group
        // 0, the text "0" in 8 bytes, and 2 reserve bytes each.
        FiveToneDecodeHelper pbtFiveToneDecodeDef = new FiveToneDecodeHelper();
        Model.DBT_5TONE_DECODE_DEF oDBT_5TONE_DECODE_DEF = new Model.DBT_5TONE_DECODE_DEF();
        oDBT_5TONE_DECODE_DEF.ucParaId = pbtFiveToneDecodeDef.GetNextId(mcpsParams);
        oDBT_5TONE_DECODE_DEF.ucDecodeType = 0;
        oDBT_5TONE_DECODE_DEF.ucAutoAckId = 255;
        oDBT_5TONE_DECODE_DEF.ucAutoResetEnable = 1;
        oDBT_5TONE_DECODE_DEF.ucCallAckEnable = 1;
        oDBT_5TONE_DECODE_DEF.ucReversed0 = new byte[3];
        oDBT_5TONE_DECODE_DEF.ucSeqOneType = 0;
        oDBT_5TONE_DECODE_DEF.ucGroupSeqOne = 0;
        oDBT_5TONE_DECODE_DEF.ucDecodeSeqOne =bytesConvert.EncodeAsciiString("0", 8);
        oDBT_5TONE_DECODE_DEF.ucReversed1 = new byte[2];
        oDBT_5TONE_DECODE_DEF.ucSeqTwoType = 0;
        oDBT_5TONE_DECODE_DEF.ucGroupSeqTwo = 0;
        oDBT_5TONE_DECODE_DEF.ucDecodeSeqTwo = bytesConvert.EncodeAsciiString("0", 8);
        oDBT_5TONE_DECODE_DEF.ucReversed2 = new byte[2];
        oDBT_5TONE_DECODE_DEF.ucSeqThreeType = 0;
        oDBT_5TONE_DECODE_DEF.ucGroupSeqThree = 0;
        oDBT_5TONE_DECODE_DEF.ucDecodeSeqThree = bytesConvert.EncodeAsciiString("0", 8);
        oDBT_5TONE_DECODE_DEF.ucReversed3 = new byte[2];

        return oDBT_5TONE_DECODE_DEF;
    }

    //------------------------------ 5Tone auto ack config ------------------------------

    public Model.DBT_5TONE_AUTO_ACK Build5ToneAutoAck(RadioCodeplug mcpsParams)
    {
        // The id comes from a new FiveToneAutoAckHelper. The ACK telegram id 254, delay 0 and
        // channel idle flag 0 are constants.
        FiveToneAutoAckHelper pbtFiveToneAutoAcknowledge = new FiveToneAutoAckHelper();
        Model.DBT_5TONE_AUTO_ACK oDBT_5TONE_AUTO_ACK = new Model.DBT_5TONE_AUTO_ACK();
        oDBT_5TONE_AUTO_ACK.ucParaId = pbtFiveToneAutoAcknowledge.GetNextId(mcpsParams);
        oDBT_5TONE_AUTO_ACK.ucAckTelegramId = 254;
        oDBT_5TONE_AUTO_ACK.usAckDelayTime = 0;
        oDBT_5TONE_AUTO_ACK.ucChannelIdleEnable = 0;
        oDBT_5TONE_AUTO_ACK.ucReserve = new byte[3];
        return oDBT_5TONE_AUTO_ACK;
    }

    //------------------------------ 5Tone sys config ------------------------------

    public Model.DBT_5TONE_SYS Build5ToneSys(RadioCodeplug mcpsParams)
    {
        // Builds a five-tone system with normal type 0 and single-tone interval 60 and duration
        // 40. The frequency table has 16 entries in a fixed order.
        FiveToneSysHelper pbtFiveToneSys = new FiveToneSysHelper();
        Model.DBT_5TONE_SYS oDBT_5TONE_SYS = new Model.DBT_5TONE_SYS
                                                    {
                                                        ucParaId = pbtFiveToneSys.GetNextId(mcpsParams),
                                                        ucNormalType = 0,
                                                        ucRepeatCode = 0x41,
                                                        ucGroupCallCode = 0x42,
                                                        usSingleToneInterval = 60,
                                                        ucSingleToneDuration = 40,
                                                        ucReversed = 0,

                                                        usNormalFreCodeTable = new ushort[]
                                                                                       {
                                                                                            Convert.ToUInt16(24000),
                                                                                            Convert.ToUInt16(10600),
                                                                                            Convert.ToUInt16(11600),
                                                                                            Convert.ToUInt16(12700),
                                                                                            Convert.ToUInt16(14000),
                                                                                            Convert.ToUInt16(15300),
                                                                                            Convert.ToUInt16(16700),
                                                                                            Convert.ToUInt16(18300),
                                                                                            Convert.ToUInt16(20000),
                                                                                            Convert.ToUInt16(22000),
                                                                                            Convert.ToUInt16(28000),
                                                                                            Convert.ToUInt16(8100),
                                                                                            Convert.ToUInt16(9700),
                                                                                            Convert.ToUInt16(8850),
                                                                                            Convert.ToUInt16(26000),
                                                                                            Convert.ToUInt16(6800)
                                                                                       },
                                                    };
        return oDBT_5TONE_SYS;
    }

    //------------------------------ 5Tone Contact config ------------------------------

    public Model.DBT_5TONE_CONTACT Build5ToneContact(RadioCodeplug mcpsParams)
    {
        // Builds a five-tone contact. GetNextId is called twice on the same helper and codeplug,
        // once for ucParaId and once for the address code. The sort id and name also come from
        // that helper.
        FiveToneContactHelper pbtFiveToneContact = new FiveToneContactHelper();
        Model.DBT_5TONE_CONTACT oDBT_5TONE_CONTACT = new Model.DBT_5TONE_CONTACT();
        oDBT_5TONE_CONTACT.ucParaId = pbtFiveToneContact.GetNextId(mcpsParams);
        oDBT_5TONE_CONTACT.ucSortId = pbtFiveToneContact.GetNextSortId(mcpsParams);

        // Calculate addr code
        oDBT_5TONE_CONTACT.ucnAddrCode = bytesConvert.EncodeAsciiString((pbtFiveToneContact.GetNextId(mcpsParams) + 1).ToString(), 8);   // ucParaId 0 换成数字1 , 1 换成数字 2， 依次类推
        string name = pbtFiveToneContact.GetNextName(mcpsParams);
        oDBT_5TONE_CONTACT.strName = bytesConvert.EncodeUnicodeString(name, 34);

        return oDBT_5TONE_CONTACT;
    }

    //------------------------------ 5Tone property config ------------------------------

    public Model.DBT_5TONE_PROPERTY Build5ToneProperty(RadioCodeplug mcpsParams)
    {
        // Builds a five-tone property record. The online code mode is 1, and the online telegram
        // comes from the codeplug's first code telegram when one exists. The offline telegram
        // stays 0xFF and the five-entry call list is all 0xFF.
        FiveTonePropertyHelper pbtFiveToneProperty = new FiveTonePropertyHelper();
        Model.DBT_5TONE_PROPERTY oDBT_5TONE_PROPERTY = new Model.DBT_5TONE_PROPERTY();
        oDBT_5TONE_PROPERTY.ucParaId = pbtFiveToneProperty.GetNextId(mcpsParams);
        oDBT_5TONE_PROPERTY.ucOnlineCodeMode = 1; // Use internal

        // Count is checked before element 0 is read, so an empty telegram list gives 0xFF instead
        // of an index error.
        if (mcpsParams.GetFiveToneCodeTelegrams().Count > 0)
        {
            oDBT_5TONE_PROPERTY.ucOnlineCodeTelegram = mcpsParams.GetFiveToneCodeTelegrams()[0].ucParaId;
        }
        else
        {
            oDBT_5TONE_PROPERTY.ucOnlineCodeTelegram = 0xFF;
        }

        oDBT_5TONE_PROPERTY.ucOfflineCodeTelegram = 0xFF;
        oDBT_5TONE_PROPERTY.ucSignalType = new byte[5];// Global
        oDBT_5TONE_PROPERTY.ucCallList = new byte[5] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };      // None
        oDBT_5TONE_PROPERTY.ucServiceType = new byte[5];   // Default 5tone
        oDBT_5TONE_PROPERTY.ucReversed1 = 0;
        oDBT_5TONE_PROPERTY.usDecodeDefinition = new byte[2];  // Default used decode def
        oDBT_5TONE_PROPERTY.ucReversed2 = new byte[2];

        return oDBT_5TONE_PROPERTY;
    }

    //------------------------------ Zone config ------------------------------

    public Model.DBT_ZONE BuildZone(RadioCodeplug mcpsParams)
    {
        // Builds an empty zone. The id and name come from ChannelBuilder and the channel count is
        // 0. The channel-id array's length comes from GetZoneChannelCount using the model's
        // HightVer flag, every slot is 0xFFFF, and LstChannel starts as a new empty list.
        ChannelBuilder pbtZone = new ChannelBuilder();
        Model.DBT_ZONE oDBT_ZONE = new Model.DBT_ZONE();
        oDBT_ZONE.ucZoneId = pbtZone.GetNextZoneId(mcpsParams);
        oDBT_ZONE.ucChNum = 0;
        int chNum = pbtZone.GetZoneChannelCount(mcpsParams.GetModel().HightVer);
        oDBT_ZONE.usnChArray = new ushort[chNum];

        for (int i = 0; i < chNum; i++)
        {
            oDBT_ZONE.usnChArray[i] = 0xFFFF;
        }
        oDBT_ZONE.LstChannel = new List<Model.DBT_CHANNEL>();
        // The zone name is assigned exactly as GetNextZoneName returns it, without going through
        // the encoder used for other names in this class.
        oDBT_ZONE.strZoneName = pbtZone.GetNextZoneName(mcpsParams);
        return oDBT_ZONE;
    }

    //------------------------------ Channel config ------------------------------

    public Model.DBT_CHANNEL BuildChannel(RadioCodeplug mcpsParams, byte type)
    {
        // Builds a channel of the given type with both an analog and a digital sub-block, whatever
        // the type. The id and the type-dependent name come from a new ChannelHelper. Codeplug
        // product info must be set before this runs, because both frequencies are derived from it.
        ChannelHelper pbtChannel = new ChannelHelper();
        Model.DBT_CHANNEL oDBT_CHANNEL = new Model.DBT_CHANNEL();
        oDBT_CHANNEL.usChId = pbtChannel.GetNextId(mcpsParams);
        oDBT_CHANNEL.ucChType = type;
        oDBT_CHANNEL.ucAnalogCallHangTime = 0;// Seconds
        oDBT_CHANNEL.uloffSet = 0;
        // Receive and transmit both start at the product's low band edge times 1,000,000, so 136
        // gives 136,000,000. The multiply is done in uint, so a low edge above 4294 would wrap
        // past 4,294,967,295.
        oDBT_CHANNEL.ulRxFre = mcpsParams.GetProductInfo().usRfFreqLow * 1000000u;
        oDBT_CHANNEL.ulTxFre = mcpsParams.GetProductInfo().usRfFreqLow * 1000000u;
        // The scan/roam flag and its id are both 0xFF, the all-ones byte used here for unset
        // references, as is ucAlarmId below.
        oDBT_CHANNEL.ucIsScanOrRoam = 0xFF;
        oDBT_CHANNEL.ucScanOrRoamId = 0xFF;
        oDBT_CHANNEL.strChName = pbtChannel.GetNextName(mcpsParams,type);
        // Every channel option flag starts false: auto scan, receive-only, talk-around, the
        // emergency alarm and call indications, networking and local call.
        oDBT_CHANNEL.channelPart1 = new Model.ChannelPart1
                                             {
                                                 ubAutoScan = false,
                                                 ubRcvOnly = false,
                                                 ubEnableTalkAround = false,
                                                 ubEmergencyAlarmInd = false,
                                                 ubEmergencyAlarmAck = false,
                                                 ubEmergencyCallInd = false,
                                                 ubNetWorking = false,
                                                 ubLocalCall = false,
                                             };
        oDBT_CHANNEL.ucAlarmId = 0xFF;

        // 根据信道属性及产品属性确定信道的Power等级value
        bool isHigh = bytesConvert.HasMPowerFunction(mcpsParams.GetModel(),
                                                     mcpsParams.GetModel().ModelFunction.DigitCh.MiddlePower,
                                                     mcpsParams.GetOptionalFunction());
        // Power level has three cases. Without the model's middle-power function the level is
        // e_DMR_H_13W. With it, HasMPowerFunction decides: true gives e_DMR_H_13W, and false gives
        // e_DMR_M_2W for a digital channel type and e_DMR_L_0_5W for any other type.
        if (mcpsParams.GetModel().ModelFunction.DigitCh.MiddlePower)
        {
            if (isHigh)
            {
                oDBT_CHANNEL.ueTxPowerLevel = (int)Model.DBT_CHANNEL_POWER.e_DMR_H_13W;
            }
            else
            {
                // ucChType holds the type argument passed in, and it is compared with the digital
                // member of IChannel.Fun_Channel_Type cast to byte.
                if (oDBT_CHANNEL.ucChType.Equals((byte)IChannel.Fun_Channel_Type.Fun_Channel_Type_Digital))
                {
                    oDBT_CHANNEL.ueTxPowerLevel = (int)Model.DBT_CHANNEL_POWER.e_DMR_M_2W;
                }
                else
                {
                    oDBT_CHANNEL.ueTxPowerLevel = (int)Model.DBT_CHANNEL_POWER.e_DMR_L_0_5W;
                }
            }
        }
        else
        {
            oDBT_CHANNEL.ueTxPowerLevel = (int)Model.DBT_CHANNEL_POWER.e_DMR_H_13W;
        }
        

        oDBT_CHANNEL.ueChAcess = 0; //  默认DMR
        // Time-out time is 5 × 99 = 495. The rekey delay and the default transmit channel type
        // start at 0.
        oDBT_CHANNEL.usTotTime = 5 * 99;
        oDBT_CHANNEL.ucTotRekeyDelayTime = 0; // TOT补时间
        oDBT_CHANNEL.ucDefTxChType = 0; // 初始发射信道类型
        // The sub-blocks are built last, through this instance's own builders. BuildDigitalChannel
        // reads the codeplug's receive group lists at this point.
        oDBT_CHANNEL.tAnalog = this.BuildAnalogChannel();
        oDBT_CHANNEL.tDigital = this.BuildDigitalChannel(mcpsParams);
        return oDBT_CHANNEL;
    }

    //------------------------------ Channel analog config ------------------------------
    
    public Model.DBT_CHANNEL_ANALOG BuildAnalogChannel()
    {
        // Analog sub-block defaults, independent of the codeplug. Receive and transmit subtones
        // mirror each other: type 1, analog code 670 and digital code 0x17. Squelch level is 3,
        // the receive signal system is e_DBT_AGSET_USER, and auto reset is
        // e_DBT_TALK_END_AUTORESET. Weighting and end-tone elimination are the only analogPart1
        // flags set true.
        Model.DBT_CHANNEL_ANALOG oDBT_CHANNEL_ANALOG = new Model.DBT_CHANNEL_ANALOG
                                                           {
                                                               ucSignalType = 0,
                                                               ucPropertyList = 0xFF,
                                                               ucChannelBand = 0,
                                                               analogPart1 = new Model.AnalogPart1
                                                                                   {
                                                                                       ubSendRightInvalid = false,
                                                                                       ubWeightFlag = true,
                                                                                       ubCompandEnable = false,
                                                                                       ubScrambleEnable = false,
                                                                                       ubEndtoneEliminate = true,
                                                                                   },
                                                               usScrambleFre = 0,
                                                               ucSqLevel = 3,
                                                               ucAutoResetTime = 1,
                                                               ucCallRespondTime = 10,

                                                               ucRecvSubtoneType = 1,
                                                               ucSendSubtoneType = 1,
                                                               ucRecvSignalSys = (byte)Model.DBT_ANALOG_SIG_SYS.e_DBT_AGSET_USER,
                                                               ucRecvAnalogSubtoneCode = 670,
                                                               ucRecvDigtalSubtoneCode = 0x17,
                                                               ucSendAnalogSubtoneCode = 670,
                                                               ucSendDigtalSubtoneCode = 0x17,

                                                               ucSqRecvMode = 1,
                                                               ucSqMonitorMode = 1,
                                                               ucSqSwitch = 0,
                                                               ucAutoResetMode = (byte)Model.DBT_ANALOG_AUTORESET.e_DBT_TALK_END_AUTORESET,
                                                               ueEndToneType = 1,
                                                               uePlosiveType = 1,
                                                               ueAnalogAllowMode = 0,
                                                           };
        return oDBT_CHANNEL_ANALOG;
    }

    //------------------------------ Channel digital config ------------------------------

    public Model.DBT_CHANNEL_DIGITAL BuildDigitalChannel(RadioCodeplug mcpsParams)
    {
        // Digital sub-block defaults. The default contact, ucCcId and slot selection start at 0,
        // the default slot is 1 and call transmit access is 1.
        Model.DBT_CHANNEL_DIGITAL oDBT_CHANNEL_DIGITAL = new Model.DBT_CHANNEL_DIGITAL();
        oDBT_CHANNEL_DIGITAL.usDefContactId = 0;
        oDBT_CHANNEL_DIGITAL.ucCcId = 0;
        oDBT_CHANNEL_DIGITAL.ucSelectSlot = 0;
        oDBT_CHANNEL_DIGITAL.ucDefaultSlot = 1;
        oDBT_CHANNEL_DIGITAL.ucCallTransAccess = 1;
        // The receive group list is the first list's ucRglId when the codeplug holds any. Count is
        // checked first so that an empty list does not cause an index error.
        if (mcpsParams.GetRxGroupLists().Count > 0)
        {
            oDBT_CHANNEL_DIGITAL.ucRxGroupListId = mcpsParams.GetRxGroupLists()[0].ucRglId;
        }
        else
        {
            oDBT_CHANNEL_DIGITAL.ucRxGroupListId = 0xFFFF;
        }
        // The remaining mode, confirm, roam and encryption flags start false. The encryption key
        // id is preset to 0x20, the slot calibrator is half, call priority is low and compatible
        // mode is BASIC.
        oDBT_CHANNEL_DIGITAL.ueWorkMode = false;
        oDBT_CHANNEL_DIGITAL.ubTdmaModeEnable = false;
        oDBT_CHANNEL_DIGITAL.ucDataConfirm = false;
        oDBT_CHANNEL_DIGITAL.ueChslotCalibrator = (byte)Model.DBT_DMR_CHSLOT_CALI.e_DBT_DMR_CHSLOT_CALI_HALF;
        oDBT_CHANNEL_DIGITAL.ucPriorIntEnable = false;
        oDBT_CHANNEL_DIGITAL.ucAutoRoam = false;
        oDBT_CHANNEL_DIGITAL.ucIpSiteConnect = false;
        oDBT_CHANNEL_DIGITAL.ucPrivateCallConfirm = false;
        oDBT_CHANNEL_DIGITAL.ubEncrypt = false;
        oDBT_CHANNEL_DIGITAL.ueEncryptType = 0;
        oDBT_CHANNEL_DIGITAL.ucEncryptKeyId = 0x20;
        oDBT_CHANNEL_DIGITAL.ubDecryptMultiKey = false;
        oDBT_CHANNEL_DIGITAL.ubEncryptRandomKey = false;
        oDBT_CHANNEL_DIGITAL.ucPriorIntEnable = false;
        oDBT_CHANNEL_DIGITAL.ucPriorIntDecode = false;
        oDBT_CHANNEL_DIGITAL.ucReliablePriorInt = false;
        oDBT_CHANNEL_DIGITAL.ueCallPriority = (byte)Model.DBT_DMR_CH_DCALL.e_DBT_DMR_CHDCALL_LOW;
        oDBT_CHANNEL_DIGITAL.ubSingleFreqReapter = false;
        oDBT_CHANNEL_DIGITAL.ubGroupNetVisible = false;
        oDBT_CHANNEL_DIGITAL.ubVoiceFrameCheck = false;
        oDBT_CHANNEL_DIGITAL.ueChCompatibleMode = (int)Model.DBT_CH_COMPATIBLE.BASIC;
        return oDBT_CHANNEL_DIGITAL;
    }
    
    //------------------------------ Phone Contact config ------------------------------
    
    public DM037_V2_Model.DBT_PCONTACT BuildPhoneContact(RadioCodeplug mcpsParams)
    {
        // Builds a phone contact. Id, sort id, phone number and name all come from one new
        // PhoneContactHelper queried against the same codeplug, and are assigned as returned
        // without going through the encoder.
        PhoneContactHelper pbtPContact = new PhoneContactHelper();
        DM037_V2_Model.DBT_PCONTACT oDBT_PCONTACT = new DM037_V2_Model.DBT_PCONTACT
                                                                 {
                                                                     usContactId = pbtPContact.GetNextId(mcpsParams),
                                                                     usSortId = pbtPContact.GetNextSortId(mcpsParams),
                                                                     ucnPhoneID = pbtPContact.GetNextPhoneNumber(mcpsParams),
                                                                     strName = pbtPContact.GetNextName(mcpsParams),
                                                                 };
        
        return oDBT_PCONTACT;
    }
    
    //------------------------------ Patrol Sys config ------------------------------
    
    public DM037_V2_Model.DBT_PATROL_SYS BuildPatrolSys()
    {
        // Builds patrol system defaults with time zone id 5, alarm 1, send times 3 and response
        // timeout 5000. ucCallContact is 65535 - 1 = 65534, the same value used for the alarm
        // revert channels and the scan handoff channel. The data-channel fields take fixed 64-bit
        // unsigned literals, marked by the UL suffix.
        DM037_V2_Model.DBT_PATROL_SYS oDBT_PATROL_SYS = new DM037_V2_Model.DBT_PATROL_SYS
                                                                    {
                                                                        ucResTimeout = 5000,
                                                                        ucClockDifference = 0,
                                                                        ucMinuteDifference = 0,
                                                                        ucTimeZoneID = 5,
                                                                        ucGMTStandard = 0,
                                                                        ucAlarm = 1,
                                                                        ucAlarmType = 0,
                                                                        ucCallContact = 65535 - 1,
                                                                        ucSendTimes = 0x03,
                                                                        ucAutoStartMonitor = 20,
                                                                        ucAutoStartTrackingTime = 30,
                                                                        ucTrackingMonitor = 1,
                                                                        ucTrackingInterval = 300,
                                                                        ucMinDistance = 50,
                                                                        PartrolPart1 = new DM037_V2_Model.PartrolPart1
                                                                                           {
                                                                                               ubActiveRFIDEnable = false,
                                                                                               ubActiveRFIDMode = false,
                                                                                               ucPower = 0,
                                                                                               ubAnswer = false,
                                                                                           },
                                                                        ucChannel = 2,
                                                                        ucDataChannel0 = 995693180279UL,
                                                                        ucDataChannel1 = 836491199170UL,
                                                                        ucDataChannel2 = 836491199171UL,
                                                                        ucDataChannel3 = 836491199172UL,
                                                                        ucDataChannel4 = 836491199173UL,
                                                                        ucDataChannel5 = 836491199174UL,
                                                                    };
        return oDBT_PATROL_SYS;
    }
}
