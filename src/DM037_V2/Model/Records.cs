global using DM037_V2_Model = DM037_V2.Model;

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// DM037_V2 codeplug records. RadioDataParser/RadioConfigSerializer read and write them by hand; fields are in wire order.
namespace DM037_V2.Model
{
    /// <summary>
    /// Array fields here are references: copying one of these structs shares its arrays, so a
    /// change made through a copy's array shows in the original too.
    /// </summary>
    public struct DBT_PRODUCT_INFO
    {
        public byte[] ucnDeviceInfo;
        public ushort usRfFreqLow, usRfFreqHigh;
        public FwVer fwVer;
        public byte usFwModifiedVer;
        public UIVer uiVer;
        public byte usDataBaseVer;
    }

    public struct DBT_IDENTITY_INFO
    {
        public byte[] ucnSerialNumber, ucnZoneCipherText, ucnZoneSignature;
    }

    public struct DBT_PROGRAM_KEY
    {
        public byte[] ucnProgramKey;
    }

    public struct DBT_GS
    {
        public byte[] strDeviceName, ucPowerOnPwd;
        public byte ucPowerOnPwdErrCntThr;
        public GSPart1 GsPart1;
        public byte ucPowerSaveDelayTime, ueLanguageType, ucVoxLevel;
        public ushort usVoxDelayTime, usLowBatteryTime;
        public byte ucPresetZone1, ucReserve2;
        public ushort ucPresetChannel1;
        public byte ucPresetZone2, ucReserve3;
        public ushort ucPresetChannel2;
        public byte ucPresetZone3, ucReserve4;
        public ushort ucPresetChannel3;
        public byte ucPresetZone4, ucReserve5;
        public ushort ucPresetChannel4;
        public GSPart2 GsPart2;
        public byte ucReserve6;
        public ushort ucTimeYear;
        public byte ucTimeMonth, ucTimeDate, ucTimeClock, ucTimeMinute, ucTimeSecond;
        public byte ucGMTStandard, ucClockDiffenrence, ucMinuteDiffenrence, ucTimeZoneID;
    }

    public struct DBT_UI_PROMPT
    {
        public UIPrompt1 UiPrompt1;
        public UIPrompt2 UiPrompt2;
        public byte ucCallAlertCnt, ucSelectSpeaker, ucCallOutVol, ucVoiceEndVol, ucPrivateCallVol, ucGroupCallVol;
        public byte ucCallEndVol, ucSmsVol, ucCallAlerVol, ucPriorChannelVol, ucSignalingSideVol, ucButtonVol;
        public byte ucAlarmVol, ucLowBatteryVol, ucPowerOnOffVol, ucSYSVoiceInd, ucSpeedLevel, ucBacklightTime;
        public UIPrompt3 UiPrompt3;
        public UIPrompt4 UiPrompt4;
        public byte ucCovertMode;
        public UIPrompt5 UiPrompt5;
        public byte ucAutoKeyLock, ucAutoKeyLockDelayTime;
        public UIPrompt6 UiPrompt6;
        public UIPrompt7 UiPrompt7;
    }

    public struct DB_ONE_TOUCH_ACCESS_NUM
    {
        public ushort usDstDContackId;
        public byte ucCallMode, ucCallType, ucPresetSmsId;
        public byte[] ucReserve;
    }

    public struct DBT_BUTTON
    {
        public ushort usLongPressDuration, usEmerExitDuration;
        public byte ucDefKeyPadInput, ucDefKnobFunction;
        public byte ucF1ShortPress, ucF1LongPress, ucF2ShortPress, ucF2LongPress, ucF3ShortPress, ucF3LongPress;
        public byte ucF4ShortPress, ucF4LongPress, ucF5ShortPress, ucF5LongPress;
        public byte ucConfirmKeyShortPress, ucConfirmKeyLongPress, ucBackwardKeyShortPress, ucBackwardKeyLongPress;
        public byte ucDialKeyShortPress, ucDialKeyLongPress, ucHandoffKeyShortPress, ucHandoffKeyLongPress;
        public DB_ONE_TOUCH_ACCESS_NUM[] tnOneTouch;
    }

    public struct DBT_MENU
    {
        public byte usMenuHoldTime, ucSettingVisible;
        public MenuPart1 menuPart1;
        public MenuPart2 menuPart2;
        public MenuPart3 menuPart3;
        public MenuPart4 menuPart4;
        public MenuPart5 menuPart5;
        public byte ucZoneVisible;
        public MenuPart6 menuPart6;
        public MenuPart7 menuPart7;
        public byte ucAccessory;
        public MenuPart8 menuPart8;
        public MenuPart9 menuPart9;
        public MenuPart10 menuPart10;
        public byte ucContactVisible, ucFrequentContactVisible;
        public MenuPart11 menuPart11;
        public byte ucContactListVisible;
        public MenuPart12 menuPart12;
        public byte ucContactAddVisible;
        public MenuPart13 menuPart13;
        public MenuPart14 menuPart14;
        public MenuPart15 menuPart15;
        public MenuPart16 menuPart16;
        public byte uc2ToneContactVisible;
        public MenuPart17 menuPart17;
        public byte uc5ToneContactVisible;
        public MenuPart18 menuPart18;
        public byte ubEncryptVisible;
        public MenuPart19 menuPart19;
        public MenuPart20 menuPart20;
        public MenuPart21 menuPart21;
        public byte ucReserve;
    }

    public struct DBT_GPS
    {
        public byte ucGpsMode, ucTimeZoneId, ucTimeZoneSet, ucSpeedUnit, ucGpsUpdateDuration;
        public GPSPart1 gpsPart1;
        public byte ucPttCnt, ucLinkCnt;
        public ushort ucDistanceGap;
        public byte ucDayGap, ucHourGap, ucMinGap, ucSecondGap;
        public byte[] ucnCheckCmd;
        public byte ubDataCondense;
        public uint ulCtlCenterId;
        public byte ucNavigation;
    }

    public struct DBT_BLUETOOTH
    {
        public byte Mode;
    }

    public struct DBT_PATROL_UPDATE
    {
        public byte[] ucReversed;
    }

    public struct DBT_VOICE_RECORDING
    {
        public uint ulVoiceRecId, ulContentLen;
        public byte[] pulContent;
    }

    public struct DBT_GPIO
    {
        public byte Busy, PTT, BackToBack;
        public byte[] ucReversed;
    }

    public struct DBT_TELEMETRY
    {
        public DBT_TELEMETRY_ELEMENT[] Telemetrys;
    }

    // 44-byte record, 9 of them make the telemetry table (RadioDataParser.ParseTelemetry).
    public struct DBT_TELEMETRY_ELEMENT
    {
        public byte ucFeature, ucAction;
        public byte[] strDescription;
        public ushort usPulseTime, usDigitalCall;
        public byte ucTargetVio, ucQuickText;
        public byte[] ucReserve;

        /// <summary>
        /// Reads a 44-byte record: description at 2 to 35, ushorts at 36 and 38, two bytes at 40
        /// and 41, reserve at 42 to 43. The data must hold at least 44 bytes. Fills this value and
        /// returns a copy, so callers should use the result.
        /// </summary>
        public DBT_TELEMETRY_ELEMENT ToModel(byte[] data)
        {
            ucFeature = data[0];
            ucAction = data[1];
            strDescription = new byte[34];
            Array.Copy(data, 2, strDescription, 0, 34);
            // BitConverter follows the host byte order, and ToByteArray writes with the same
            // order, so a read-then-write round trip keeps the values.
            usPulseTime = BitConverter.ToUInt16(data, 36);
            usDigitalCall = BitConverter.ToUInt16(data, 38);
            ucTargetVio = data[40];
            ucQuickText = data[41];
            ucReserve = new byte[2];
            Array.Copy(data, 42, ucReserve, 0, 2);
            return this;
        }

        /// <summary>
        /// strDescription must hold at most 34 bytes and ucReserve at most 2, or they spill into
        /// later offsets or throw; a shorter array leaves zeros behind it.
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] data = new byte[44];
            data[0] = ucFeature;
            data[1] = ucAction;
            strDescription.CopyTo(data, 2);
            BitConverter.GetBytes(usPulseTime).CopyTo(data, 36);
            BitConverter.GetBytes(usDigitalCall).CopyTo(data, 38);
            data[40] = ucTargetVio;
            data[41] = ucQuickText;
            ucReserve.CopyTo(data, 42);
            return data;
        }
    }

    public struct DBT_UPEND
    {
        public byte ucManDown, ucTrigMode, ucTrigGradient, ucTrigEntryDelayTime, ucTrigExitDelayTime, ucManDownPreAlertTime;
        public byte[] ucReversed;
    }

    public struct DBT_WORK_ALONE
    {
        public byte ucWorkAlone, ucWorkAloneResponseTime, ucWorkAloneReminderTime, ucWorkAloneResponseOper;
    }

    public struct DBT_PATROL_SYS
    {
        public uint ucResTimeout;
        public byte ucClockDifference, ucMinuteDifference, ucTimeZoneID, ucGMTStandard, ucAlarm, ucAlarmType;
        public ushort ucCallContact;
        public byte ucSendTimes, ucAutoStartMonitor, ucAutoStartTrackingTime, ucTrackingMonitor;
        public ushort ucTrackingInterval, ucMinDistance;
        public PartrolPart1 PartrolPart1;
        public byte ucChannel;
        public ulong ucDataChannel0, ucDataChannel1, ucDataChannel2, ucDataChannel3, ucDataChannel4, ucDataChannel5;
    }

    public struct DBT_DALARM
    {
        public byte ucDAlarmId, ucAlarmType, ucAlarmMode, ucAutoCallEnable, ucAlarmCallCount;
        public byte ucHotRecvDuration, ucHotMicDuration, ucImpoliteTryNum, ucPoliteTryNum, ucLocalBeep;
        public byte[] ucReserve;
        public ushort usRevertChId;
        public byte[] strName;
        public byte bPriorityAlarmCall;
        public byte[] ucReserve1;
    }

    public struct DBT_AALARM
    {
        public byte ucAAlarmId, ucAlarmType, ucAlarmMode, ucAutoCallEnable, ucAlarmCallCount;
        public byte ucHotRecvDuration, ucHotMicDuration, ucImpoliteTryNum, ucPoliteTryNum;
        public byte[] ucReversed;
        public ushort usRevertChId;
        public byte[] strName;
        public byte ucAlarmSignalType, ucAlarmTelegram, ucAlarmDuration, ucAlarmCount;
        public byte ucLocalAlarmEnable, ucAlarmSqMode, ucBgToneEnable, ucReserve1;
    }

    public struct DBT_SCAN_BASIC
    {
        public ushort usScanHoldTime, usScanSampleTime;
    }

    public struct DBT_SCAN
    {
        public byte ucScanId, ucBeAck;
        public ushort usScanHoldTime, usFirstPriChId, usSecondPriChId, usTxChId;
        public ushort[] usnChArray;
        public byte[] strName;
        public byte ucChNum;
        public byte[] ucReserve;
    }

    public struct DBT_ROAM_BASIC
    {
        public byte ucActiveSiteSearch, ucSiteSearchTime, ucRssiCheckTime, ucAutoRoamSearchTime, ucAutoRoamSleepTime;
        public byte[] ucReserve;
    }

    public struct DBT_ROAM
    {
        public byte ucRoamId, ucRssiThreshold, ucChNum, ucReserve;
        /// <summary>
        /// 0xFFFE stands for the selected channel; RoamHelper overwrites ids of deleted channels
        /// with its empty value in this array.
        /// </summary>
        public ushort[] usnChArray;
        public byte[] strName, ucReserve2;
    }

    public struct DBT_DMR_BASIC
    {
        public uint ulRadioId, ulRepeatorId;
        public ushort usTxPreambleDuration, usTAGroupCallHangTime, usTAPrivateCallHangTime;
        public byte ucRemoteMonitorDuration;
        public DMR_BASICPart1 DMR_BASICPart1;
        public byte ucCallPriorLevel;
        public DMR_BASICPart2 DMR_BASICPart2;
        public byte[] ucAuthenticationKey;
    }

    public struct DBT_DMR_ENCRYPT_KEY
    {
        public byte ubEncryptEnable;
        public byte[] ucReserve;
    }

    // Key list item. No code shows its wire form; inferred layout: key id, key number, alias[34], hide flag,
    // key length, key value (ASCII, length + 1 with the terminator), reserve[2]. The list kind (0/5/6) is the encrypt type.
    public struct DBT_DMR_ENCRYPT_KEY_T
    {
        public byte ucKeyId, ucKeyNumber;
        public byte[] ucKeyAlias;
        /// <summary>
        /// True only for byte 1; any other stored value reads as false and is written back as 0.
        /// </summary>
        public bool ifHide;
        public byte ucKeyLen;
        public byte[] ucKeyValue;
        /// <summary>
        /// Not part of the record bytes: ToModel sets it from the list kind and ToByteArray leaves
        /// it out.
        /// </summary>
        public byte ucEncryptType;
        public byte[] ucReserve;

        /// <summary>
        /// Variable-length record of 38 header bytes, ucKeyLen + 1 value bytes and 2 reserve bytes.
        /// E.g. ucKeyLen 8 puts the value at 38 to 46 and the reserve at 47 to 48, 49 bytes in all;
        /// data must be at least that long.
        /// </summary>
        public DBT_DMR_ENCRYPT_KEY_T ToModel(byte[] data, int kind, bool hightVer)
        {
            ucKeyId = data[0];
            ucKeyNumber = data[1];
            ucKeyAlias = new byte[34];
            Array.Copy(data, 2, ucKeyAlias, 0, 34);
            ifHide = data[36] == 1;
            ucKeyLen = data[37];
            // One byte more than ucKeyLen, for the terminator.
            ucKeyValue = new byte[ucKeyLen + 1];
            Array.Copy(data, 38, ucKeyValue, 0, ucKeyValue.Length);
            ucReserve = new byte[2];
            Array.Copy(data, 38 + ucKeyValue.Length, ucReserve, 0, 2);
            ucEncryptType = (byte)kind;
            return this;
        }

        public byte[] ToByteArray(bool hightVer)
        {
            // 40 + ucKeyLen + 1 equals 38 + (ucKeyLen + 1) + 2, the same size ToModel reads.
            byte[] data = new byte[40 + ucKeyLen + 1];
            data[0] = ucKeyId;
            data[1] = ucKeyNumber;
            ucKeyAlias.CopyTo(data, 2);
            data[36] = ifHide ? (byte)1 : (byte)0;
            data[37] = ucKeyLen;
            // ucKeyValue needs at least ucKeyLen + 1 bytes or Array.Copy throws.
            Array.Copy(ucKeyValue, 0, data, 38, ucKeyLen + 1);
            // 39 + ucKeyLen is the byte right after the value's terminator, matching where ToModel
            // reads the reserve.
            ucReserve.CopyTo(data, 39 + ucKeyLen);
            return data;
        }
    }

    public struct DBT_DCG
    {
        public byte ucDcgId, ucReserve;
        public byte[] strName;
        public ushort[] usnContactArray;
    }

    public struct DBT_DCONTACT
    {
        public ushort usContactId, usSortId;
        public uint ulCallerId;
        public byte[] strName;
        public byte ubInUse;
        public bool ubJson;
    }

    public struct DBT_RX_GROUP_LIST
    {
        /// <summary>
        /// RxGroupHelper hands out 0 once the next id reaches its limit.
        /// </summary>
        public ushort ucRglId;
        public byte ucGroupNum;
        public ushort[] usnGroupArray;
        public byte[] strName;
    }

    public struct DBT_PRESET_SMS
    {
        /// <summary>
        /// 0xFF marks an unused slot; PresetSmsReader drops those slots.
        /// </summary>
        public byte ucSmsId, ucReserve;
        public ushort usContentLen;
        public byte[] strContent;
    }

    public struct DBT_2TONE_SYS
    {
        public byte ucParaId, ucReversed1;
        public ushort ucPreCarrierDuration, ucFirstToneHoldTime, ucSecondToneHoldTime, ucLongToneHoldTime, ucSpaceToneInterval;
        public byte[] strName;
        public ushort ucPoliteWaitTime;
        public byte ucIdleAckEnable, ucReversed2;
        public ushort usToneAFre, usToneBFre, usToneCFre, usToneDFre;
        public byte[] ulDecodeType, ulCallType, ulReply, ucReversed3;
    }

    public struct DBT_2TONE_CONTACT
    {
        public byte ucParaId, ucSortId, ucTransitType, uc2ToneSysId;
        public ushort usFirstToneFre, usSecondToneFre;
        public byte[] strName, ucReversed;
    }

    public struct DBT_2TONE_PROPERTY
    {
        public byte ucParaId;
        public byte[] ucReversed1, ucSignalingType, ucCallList, ucReversed2;
    }

    public struct DBT_5TONE_CODE_SEQ
    {
        public byte ucParaId, ucReversed1;
        public ushort usPreCarrierDuration, usFirstToneExt;
        public byte[] ucCodeSeq, ucReversed2;
    }

    public struct DBT_5TONE_SIGNAL_CONFIG
    {
        public ushort ucSeqOverTime;
        public byte ucWaitAckTime, ucRetryCount;
        public ushort ucCarrierDetectTime;
        public byte[] ucReversed;
    }

    public struct DBT_5TONE_CODE_TELEGRAM
    {
        public byte ucParaId, uc5toneSysId, ucFirstSeq, ucSecondSeq, ucThirdSeq, ucReserve1;
        public ushort usCarrierHoldTime;
        public byte ucAckExpectedEnable, ucRetryEnable;
        public byte[] ucReserve2;
    }

    public struct DBT_5TONE_DECODE_DEF
    {
        public byte ucParaId, ucDecodeType, ucAutoAckId, ucAutoResetEnable, ucCallAckEnable;
        public byte[] ucReversed0;
        public byte ucSeqOneType, ucGroupSeqOne;
        public byte[] ucDecodeSeqOne, ucReversed1;
        public byte ucSeqTwoType, ucGroupSeqTwo;
        public byte[] ucDecodeSeqTwo, ucReversed2;
        public byte ucSeqThreeType, ucGroupSeqThree;
        public byte[] ucDecodeSeqThree, ucReversed3;
    }

    public struct DBT_5TONE_AUTO_ACK
    {
        public byte ucParaId, ucAckTelegramId;
        public ushort usAckDelayTime;
        public byte ucChannelIdleEnable;
        public byte[] ucReserve;
    }

    public struct DBT_5TONE_SYS
    {
        public byte ucParaId, ucNormalType, ucRepeatCode, ucGroupCallCode;
        public ushort usSingleToneInterval;
        public byte ucSingleToneDuration, ucReversed;
        public ushort[] usNormalFreCodeTable;
    }

    public struct DBT_5TONE_CONTACT
    {
        public byte ucParaId, ucSortId;
        public byte[] ucnAddrCode, strName;
    }

    public struct DBT_5TONE_PROPERTY
    {
        public byte ucParaId, ucOnlineCodeMode, ucOnlineCodeTelegram, ucOfflineCodeTelegram;
        public byte[] ucSignalType, ucCallList, ucServiceType;
        public byte ucReversed1;
        public byte[] usDecodeDefinition, ucReversed2;
    }

    public struct DBT_ZONE
    {
        public byte ucZoneId, ucChNum;
        /// <summary>
        /// The stored id list, padded with 0xFFFF by ChannelBuilder.ConvertList; LstChannel holds
        /// the channels those ids resolve to, in the same order (ChannelBuilder.GetZoneChannels).
        /// </summary>
        public ushort[] usnChArray;
        public List<DBT_CHANNEL> LstChannel;
        public string strZoneName;
    }

    public struct DBT_CHANNEL
    {
        public ushort usChId;
        public byte ucChType, ucAnalogCallHangTime;
        public uint ulRxFre, ulTxFre;
        public int uloffSet;
        public byte ucIsScanOrRoam, ucScanOrRoamId;
        public string strChName;
        public ChannelPart1 channelPart1;
        public byte ucAlarmId, ueTxPowerLevel, ueChAcess;
        public ushort usTotTime;
        public byte ucTotRekeyDelayTime, ucDefTxChType;
        public DBT_CHANNEL_DIGITAL tDigital;
        public DBT_CHANNEL_ANALOG tAnalog;
    }

    public struct DBT_CHANNEL_DIGITAL
    {
        public ushort usDefContactId;
        public byte ucCcId, ucSelectSlot, ucDefaultSlot, ucCallTransAccess;
        public ushort ucRxGroupListId;
        public bool ubTdmaModeEnable, ucDataConfirm;
        public byte ueChslotCalibrator;
        public bool ucPriorIntEnable, ucAutoRoam, ucIpSiteConnect, ucPrivateCallConfirm;
        public bool ucPriorIntEncode, ucPriorIntDecode, ucReliablePriorInt;
        public bool ubSingleFreqReapter, ubGroupNetVisible, ubVoiceFrameCheck;
        public bool ubEncrypt;
        public byte ueEncryptType;
        public bool ubDecryptMultiKey, ubEncryptRandomKey, ueWorkMode;
        public byte ucEncryptKeyId, ueCallPriority, ueChCompatibleMode;
    }

    public struct DBT_CHANNEL_ANALOG
    {
        public byte ucSignalType, ucPropertyList, ucChannelBand;
        public AnalogPart1 analogPart1;
        public ushort usScrambleFre;
        public byte ucSqLevel, ucAutoResetTime, ucCallRespondTime, ucRecvSubtoneType, ucSendSubtoneType, ucRecvSignalSys;
        public ushort ucRecvAnalogSubtoneCode, ucRecvDigtalSubtoneCode, ucSendAnalogSubtoneCode, ucSendDigtalSubtoneCode;
        public byte ucSqRecvMode, ucSqMonitorMode, ucSqSwitch, ucAutoResetMode, ueEndToneType, uePlosiveType, ueAnalogAllowMode;
    }

    public struct DBT_PCONTACT
    {
        public ushort usContactId, usSortId;
        public string ucnPhoneID, strName;
    }

    public struct DBT_COMMCMD
    {
        public ushort usFramePrefix, usCrcResult;
        public byte ucCpsCmd, ucEncyptMode;
        public ushort usParaLen;
        public byte[] ucnPara;
    }

    public struct DBT_COMMData
    {
        public byte ucTableId, ucOptType;
        public ushort usItemTotalNum, usItemSize, usCurItemStartIndex;
        public byte[] ucnData;
    }

    public struct FM_PARA_T
    {
        public uint ulFreq;
        public ushort usParaValue;
    }

    public struct CCP_DB_RF_PARA_DT
    {
        public uint ulRxFreq, ulTxFreq;
        public ushort usParaValue;
    }

    /// <summary>
    /// A class, unlike the other records, so assigning it shares one instance.
    /// </summary>
    public class DBT_RF_DATA_DT
    {
        public byte ucTableId, ucSubItemCnt;
        public List<CCP_DB_RF_PARA_DT> lstRMPara;
    }

    public struct CCP_IND_SAVE_RF_DATA
    {
    }

    public struct CCP_IND_RESTORE_FACTORY_DATA
    {
    }

    public struct RF_TX_CONTROL
    {
        public uint ucFrequency;
        public byte ucID, ucState;
    }

    /// <summary>
    /// Pack = 1 leaves no padding, so the marshalled size is 2 + 2 = 4 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadFileModel
    {
        public ushort ucFileId;
        /// <summary>
        /// The array must have exactly 2 elements when marshalled, or marshalling throws.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucnReserved;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RSPReadFile
    {
        public uint ucFileLength;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ReadFileBlock
    {
        public uint ucOffSet;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct WriteFile
    {
        /// <summary>
        /// Marshals to 32 + 4 = 36 bytes; ucnFileName must have exactly 32 elements.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] ucnFileName;
        public uint ucFileSize;
    }

    // Data block sized to fill one frame payload: RadioProgrammer.BlockSize (524) - 8 header bytes.
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FileBlockModel
    {
        public ushort ucBlockSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] ucReserve;
        public uint ucOffset;
        /// <summary>
        /// Marshalling needs exactly 516 elements, even for a block that carries less data.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 516)]
        public byte[] ucDataBlock;
    }
}
