/*
 * Packs radio configuration model objects into fixed-layout byte records, with one method per
 * table. Each method allocates a buffer of the table's size and writes fields in order while
 * advancing a running cursor. Multi-byte numbers go through BitConverter in the host's byte order,
 * which is little-endian on common Windows hardware. Bytes that are never written stay zero, which
 * is how reserved and tail bytes get their value. Variant methods and bool flags (fs485,
 * newFormat, extended, reversed) choose between layouts of the same table, and newFormat is tested
 * before fs485 wherever both are present. The methods need no particular call order; the only
 * shared state is the RadioDataHelper instance, while zone and channel serialization also write
 * values back into the model they are given.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Windows.Forms; 
using System.Runtime.Serialization.Json;
using DM037_V2.Model;
using BFDX.Common;
using BFDX.Windows.Forms;
using BFDX.IO;
using BFDX.Cryptography;

#region 打包

/// <summary>
/// 打包类
/// </summary>
public sealed class RadioConfigSerializer
{
    /// <summary>
    /// Shared helper for encoding names into fixed-width Unicode fields and for parsing hex phone
    /// IDs; the zone, channel and private-contact methods use it.
    /// </summary>
    private readonly RadioDataHelper dataHelper = new RadioDataHelper();

    /// <summary>
    /// 设备信息
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public byte[] SerializeProductInfo(DBT_PRODUCT_INFO mode)
    {
        // The 16-byte record is filled in full: device info at 0-7, low RF frequency at 8-9, high
        // RF frequency at 10-11, then one byte each for firmware version, firmware modification,
        // UI version and database version at 12-15.
        byte[] by = new byte[16];
        int index = 0;
        mode.ucnDeviceInfo.CopyTo(by, index); index += 8;
        // Writes low byte first on little-endian hosts; the cursor moves exactly two bytes, so the
        // high frequency always starts at offset 10.
        BitConverter.GetBytes(mode.usRfFreqLow).CopyTo(by, index); index += 2;
        BitConverter.GetBytes(mode.usRfFreqHigh).CopyTo(by, index); index += 2;
        by[index] = mode.fwVer.toByte(); index += 1;
        by[index] = mode.usFwModifiedVer; index += 1;
        by[index] = mode.uiVer.toByte(); index += 1;
        by[index] = mode.usDataBaseVer;
        return by;
    }

    /// <summary>
    /// 序列号
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public byte[] SerializeIdentityInfo(DBT_IDENTITY_INFO mode)
    {
        // The 160-byte identity record puts the serial number at 0-15 and the zone cipher text at
        // 16-31, then copies the signature from offset 32; any bytes the signature does not reach
        // stay zero.
        byte[] by = new byte[160];
        int index = 0;
        mode.ucnSerialNumber.CopyTo(by, index); index += 16;
        mode.ucnZoneCipherText.CopyTo(by, index); index += 16;
        mode.ucnZoneSignature.CopyTo(by, index);
        return by;
    }

    /// <summary>
    /// With fs485 true this returns the 68-byte compact record, and with false the 80-byte record
    /// that adds the clock and time-zone fields.
    /// </summary>
    public byte[] SerializeGeneralSettingsVariant(DBT_GS tModel, bool fs485)
    {
        if (fs485)
            return SerializeGeneralSettingsCompact(tModel);
        return SerializeGeneralSettings(tModel);
    }

    public byte[] SerializeGeneralSettings(DBT_GS tModel)
    {
        // 80-byte layout: name 0-33, power-on password 34-40, single bytes at 41-45, VOX delay
        // 46-47, low-battery time 48-49, four preset groups at 50-65, GsPart2 at 66, reserve at
        // 67, clock at 68-74 and time-zone bytes at 75-78. Byte 79 is never written and stays
        // zero.
        byte[] bretPara = new byte[80];

        int liIndex = 0;

        // The name slot is 34 bytes wide and the cursor moves 34 whatever the array's length, so
        // the password always starts at offset 34.
        tModel.strDeviceName.CopyTo(bretPara, liIndex); liIndex += 34;                //设备名称
        tModel.ucPowerOnPwd.CopyTo(bretPara, liIndex); liIndex += 7;                //开机密码
        bretPara[liIndex] = tModel.ucPowerOnPwdErrCntThr; liIndex++;    //开机密码输入错误次数门限
        bretPara[liIndex] = tModel.GsPart1.toByte(); liIndex++;     //GS部分1
        bretPara[liIndex] = tModel.ucPowerSaveDelayTime; liIndex++;       //节电时间
        bretPara[liIndex] = tModel.ueLanguageType; liIndex++;        //菜单语言
        bretPara[liIndex] = tModel.ucVoxLevel; liIndex++;               //语音激活等级


        // Two-byte numbers are written low byte first on little-endian hosts. For example, a VOX
        // delay of 300 (0x012C) becomes 0x2C at 46 and 0x01 at 47.
        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usVoxDelayTime);
        by.CopyTo(bretPara, liIndex); liIndex += 2;                  //语音激活延迟



        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usLowBatteryTime);
        by.CopyTo(bretPara, liIndex); liIndex += 2;               //低电压检测时间
        // Each preset is four bytes: zone, reserve byte, then a two-byte channel. Preset 1 starts
        // at 50, preset 2 at 54, preset 3 at 58 and preset 4 at 62.
        bretPara[liIndex] = tModel.ucPresetZone1; liIndex++;       //预置区域1
        bretPara[liIndex] = tModel.ucReserve2; liIndex++;                //Reserv2



        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel1);
        // The cursor steps exactly two bytes, so the next preset's zone byte lands at a fixed
        // offset.
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道1


        bretPara[liIndex] = tModel.ucPresetZone2; liIndex++;       //预置区域2
        bretPara[liIndex] = tModel.ucReserve3; liIndex++;                //Reserv3


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel2);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道2


        bretPara[liIndex] = tModel.ucPresetZone3; liIndex++;       //预置区域3
        bretPara[liIndex] = tModel.ucReserve4; liIndex++;                //Reserv4


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel3);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道3

        bretPara[liIndex] = tModel.ucPresetZone4; liIndex++;       //预置区域4
        bretPara[liIndex] = tModel.ucReserve5; liIndex++;                //Reserv5


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel4);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道4


        // GsPart2 is a flag group reduced to a single byte by toByte.
        bretPara[liIndex] = tModel.GsPart2.toByte(); liIndex++;     //GS部分2
        bretPara[liIndex] = tModel.ucReserve6; liIndex++;                //Reserv6

        //-----当前日期
        TimeConverter C8helper = new TimeConverter();
        // The clock fields come from a DateTime that TimeConverter builds from the model's GMT
        // hour offset, minute offset and time-zone standard bytes. The same three bytes are also
        // written raw at 75-77.
        DateTime tempTime = C8helper.ConvertUTCByte2DateTime((int)tModel.ucClockDiffenrence, (int)tModel.ucMinuteDiffenrence, (int)tModel.ucGMTStandard);
        by = new byte[2];
        by = BitConverter.GetBytes(tempTime.Year);
        // DateTime.Year is an int, so GetBytes returns four bytes and Array.Copy fills 68-71. The
        // month and day written next overwrite 70 and 71, which were the year's zero high bytes
        // since years never exceed 9999, leaving a two-byte little-endian year.
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;
        // Month, day, hour, minute and second take one byte each at 70-74.
        bretPara[liIndex] = (byte)tempTime.Month; ; liIndex++;                    //月
        bretPara[liIndex] = (byte)tempTime.Day; ; liIndex++;                      //日
        bretPara[liIndex] = (byte)tempTime.Hour; ; liIndex++;                     //时
        bretPara[liIndex] = (byte)tempTime.Minute; ; liIndex++;                   //分
        bretPara[liIndex] = (byte)tempTime.Second; ; liIndex++;                   //秒
        // The time-zone standard, hour offset, minute offset and zone ID follow at 75-78, so the
        // record carries both the converted clock and the raw zone settings.
        bretPara[liIndex] = tModel.ucGMTStandard; liIndex++;            //时区标准
        bretPara[liIndex] = tModel.ucClockDiffenrence; liIndex++;       //和GMT的相对小时差
        bretPara[liIndex] = tModel.ucMinuteDiffenrence; liIndex++;      //和GMT的相对分钟
        bretPara[liIndex] = tModel.ucTimeZoneID; liIndex++;             //时区ID

        return bretPara;

    }


    /// <summary>
    /// The 68-byte layout matches the 80-byte one byte for byte through GsPart2 at 66. It has no
    /// reserve byte after that and no clock or time-zone fields, and byte 67 stays zero.
    /// </summary>
    public byte[] SerializeGeneralSettingsCompact(DBT_GS tModel)
    {
        byte[] bretPara = new byte[68];

        int liIndex = 0;
        byte[] by = new byte[2];

        // Same 34-byte name slot and 7-byte password slot as the full layout, so every following
        // offset matches it.
        tModel.strDeviceName.CopyTo(bretPara, liIndex); liIndex += 34;                //设备名称
        tModel.ucPowerOnPwd.CopyTo(bretPara, liIndex); liIndex += 7;                //开机密码
        bretPara[liIndex] = tModel.ucPowerOnPwdErrCntThr; liIndex++;    //开机密码输入错误次数门限
        bretPara[liIndex] = tModel.GsPart1.toByte(); liIndex++;     //GS部分1
        bretPara[liIndex] = tModel.ucPowerSaveDelayTime; liIndex++;       //节电时间
        bretPara[liIndex] = tModel.ueLanguageType; liIndex++;        //菜单语言
        bretPara[liIndex] = tModel.ucVoxLevel;
        liIndex++;               //语音激活等级
                                 
        by = BitConverter.GetBytes(tModel.usVoxDelayTime);
        by.CopyTo(bretPara, liIndex); liIndex += 2;                  //语音激活延迟 


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usLowBatteryTime);
        by.CopyTo(bretPara, liIndex); liIndex += 2;               //低电压检测时间
        bretPara[liIndex] = tModel.ucPresetZone1; liIndex++;       //预置区域1
        bretPara[liIndex] = tModel.ucReserve2; liIndex++;                //Reserv2


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel1);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道1


        bretPara[liIndex] = tModel.ucPresetZone2; liIndex++;       //预置区域2
        bretPara[liIndex] = tModel.ucReserve3; liIndex++;                //Reserv3 


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel2);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道2


        bretPara[liIndex] = tModel.ucPresetZone3; liIndex++;       //预置区域3
        bretPara[liIndex] = tModel.ucReserve4; liIndex++;                //Reserv4


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel3);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道3

        bretPara[liIndex] = tModel.ucPresetZone4; liIndex++;       //预置区域4
        bretPara[liIndex] = tModel.ucReserve5; liIndex++;                //Reserv5


        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPresetChannel4);
        Array.Copy(by, 0, bretPara, liIndex, by.Length); liIndex += 2;       //频道4


        // The record ends here at offset 66. The full layout goes on with a reserve byte and the
        // clock.
        bretPara[liIndex] = tModel.GsPart2.toByte(); liIndex++;     //GS部分2



        return bretPara;

    }

    /// <summary>
    /// UI-提示 打包
    /// </summary>
    /// <param name="ch"></param>
    /// <param name="reversed"></param>
    /// <returns></returns>
    public byte[] SerializeUiPrompts(DBT_UI_PROMPT ch, bool reversed)
    {
        // All 28 bytes are written: 26 single-byte fields at 0-25, UiPrompt6 at 26 and UiPrompt7
        // at 27. Adding a field therefore means enlarging the array.
        byte[] bretPara = new byte[28];
        int iPara = 0;

        // The UiPrompt members are flag groups packed into one byte each by toByte; the uc members
        // are copied unchanged.
        bretPara[iPara] = ch.UiPrompt1.toByte(); iPara++;
        bretPara[iPara] = ch.UiPrompt2.toByte(); iPara++;
        bretPara[iPara] = ch.ucCallAlertCnt; iPara++;
        bretPara[iPara] = ch.ucSelectSpeaker; iPara++;
        bretPara[iPara] = ch.ucCallOutVol; iPara++;
        bretPara[iPara] = ch.ucVoiceEndVol; iPara++;
        bretPara[iPara] = ch.ucPrivateCallVol; iPara++;
        bretPara[iPara] = ch.ucGroupCallVol; iPara++;
        bretPara[iPara] = ch.ucCallEndVol; iPara++;
        bretPara[iPara] = ch.ucSmsVol; iPara++;
        bretPara[iPara] = ch.ucCallAlerVol; iPara++;
        bretPara[iPara] = ch.ucPriorChannelVol; iPara++;
        bretPara[iPara] = ch.ucSignalingSideVol; iPara++;
        bretPara[iPara] = ch.ucButtonVol; iPara++;
        bretPara[iPara] = ch.ucAlarmVol; iPara++;
        bretPara[iPara] = ch.ucLowBatteryVol; iPara++;
        bretPara[iPara] = ch.ucPowerOnOffVol; iPara++;
        bretPara[iPara] = ch.ucSYSVoiceInd; iPara++;
        bretPara[iPara] = ch.ucSpeedLevel; iPara++;
        bretPara[iPara] = ch.ucBacklightTime; iPara++;
        bretPara[iPara] = ch.UiPrompt3.toByte(); iPara++;
        bretPara[iPara] = ch.UiPrompt4.toByte(); iPara++;
        bretPara[iPara] = ch.ucCovertMode; iPara++;
        bretPara[iPara] = ch.UiPrompt5.toByte(); iPara++;
        bretPara[iPara] = ch.ucAutoKeyLock; iPara++;
        bretPara[iPara] = ch.ucAutoKeyLockDelayTime; iPara++;
        // Only UiPrompt6 depends on reversed. True packs it with toByteR and false with toByte,
        // and every other byte is identical in both cases.
        if (reversed)
            bretPara[iPara] = ch.UiPrompt6.toByteR();
        else
            bretPara[iPara] = ch.UiPrompt6.toByte();
        iPara++;
        // There is no cursor step after this because index 27 is the last byte.
        bretPara[iPara] = ch.UiPrompt7.toByte();

        return bretPara;
    }

    /// <summary>
    /// With extended true this returns the 160-byte layout with 17 one-touch entries; otherwise it
    /// returns the 60-byte layout with 5.
    /// </summary>
    public byte[] SerializeButtonsVariant(DBT_BUTTON tModel, bool extended)
    {
        if (extended)
            return SerializeButtonsExtended(tModel);
        return SerializeButtons(tModel);
    }

    /// <summary>
    /// 按键
    /// </summary>
    /// <param name="tModel"></param>
    /// <returns></returns>
    public byte[] SerializeButtons(DBT_BUTTON tModel)
    {
        // The 60 bytes are filled in full: long-press duration at 0-1, then 18 key bytes at 2-19
        // (short then long press for F1-F5, confirm, back, dial and handoff), then five 8-byte
        // one-touch entries at 20-59.
        byte[] btValue = new byte[60];
        int liIndex = 0;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usLongPressDuration);   //长按时间
        by.CopyTo(btValue, liIndex); liIndex += 2;
        btValue[liIndex] = tModel.ucF1ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF1LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF2ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF2LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF3ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF3LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF4ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF4LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF5ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF5LongPress; liIndex++;
        btValue[liIndex] = tModel.ucConfirmKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucConfirmKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucBackwardKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucBackwardKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucDialKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucDialKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucHandoffKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucHandoffKeyLongPress; liIndex++;

        //一键通
        for (int i = 0; i < 5; i++)
        {
            by = new byte[8];
            // tnOneTouch needs at least five elements or the indexing throws. Entry i starts at 20
            // + 8*i, so entry 4 covers 52-59.
            DB_ONE_TOUCH_ACCESS_NUM oneTouch = tModel.tnOneTouch[i];
            // Inside each entry the contact ID is at 0-1, call mode at 2, call type at 3, preset
            // SMS ID at 4 and the reserve array from 5. The entry is built in its own 8-byte
            // buffer, so a reserve array longer than three bytes makes CopyTo throw.
            BitConverter.GetBytes(oneTouch.usDstDContackId).CopyTo(by, 0);
            by[2] = oneTouch.ucCallMode;
            by[3] = oneTouch.ucCallType;
            by[4] = oneTouch.ucPresetSmsId;
            oneTouch.ucReserve.CopyTo(by, 5);
            by.CopyTo(btValue, liIndex);
            // The step is exactly eight bytes, one entry.
            liIndex += 8;
        }
        return btValue;
    }

    public byte[] SerializeButtonsExtended(DBT_BUTTON tModel)
    {
        // 160 bytes filled in full: long-press duration at 0-1, emergency-exit duration at 2-3,
        // default keypad input at 4, default knob function at 5, the same 18 key bytes at 6-23,
        // then 17 one-touch entries at 24-159.
        byte[] btValue = new byte[160];
        int liIndex = 0;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usLongPressDuration);   //长按时间
        by.CopyTo(btValue, liIndex); liIndex += 2;
        by = BitConverter.GetBytes(tModel.usEmerExitDuration);    //紧急退出时间
        by.CopyTo(btValue, liIndex); liIndex += 2;
        btValue[liIndex] = tModel.ucDefKeyPadInput; liIndex++;
        btValue[liIndex] = tModel.ucDefKnobFunction; liIndex++;
        btValue[liIndex] = tModel.ucF1ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF1LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF2ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF2LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF3ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF3LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF4ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF4LongPress; liIndex++;
        btValue[liIndex] = tModel.ucF5ShortPress; liIndex++;
        btValue[liIndex] = tModel.ucF5LongPress; liIndex++;
        btValue[liIndex] = tModel.ucConfirmKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucConfirmKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucBackwardKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucBackwardKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucDialKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucDialKeyLongPress; liIndex++;
        btValue[liIndex] = tModel.ucHandoffKeyShortPress; liIndex++;
        btValue[liIndex] = tModel.ucHandoffKeyLongPress; liIndex++;

        //一键通
        for (int i = 0; i < 17; i++)
        {
            by = new byte[8];
            // tnOneTouch needs at least 17 elements here. Entry i starts at 24 + 8*i, so entry 16
            // covers 152-159.
            DB_ONE_TOUCH_ACCESS_NUM oneTouch = tModel.tnOneTouch[i];
            // Unlike the 60-byte layout, the reserve array is not copied, so bytes 5-7 of each
            // entry stay zero.
            BitConverter.GetBytes(oneTouch.usDstDContackId).CopyTo(by, 0);
            by[2] = oneTouch.ucCallMode;
            by[3] = oneTouch.ucCallType;
            by[4] = oneTouch.ucPresetSmsId;
            by.CopyTo(btValue, liIndex);
            liIndex += 8;
        }
        return btValue;
    }

    /// <summary>
    /// All 32 bytes of the menu record are written. Both flags change the output: menuPart5 at byte
    /// 6 is packed with toByteR when fs485 or newFormat is set, and with toByte otherwise.
    /// </summary>
    public byte[] SerializeMenu(DBT_MENU tModel, bool fs485, bool newFormat)
    {
        byte[] btValue = new byte[32];

        int liIndex = 0;
        // usMenuHoldTime is stored in a single byte at offset 0.
        btValue[liIndex] = tModel.usMenuHoldTime; liIndex++;
        btValue[liIndex] = tModel.ucSettingVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart1.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart2.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart3.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart4.toByte(); liIndex++;
        if (fs485 || newFormat)
            btValue[liIndex] = tModel.menuPart5.toByteR();
        else
            btValue[liIndex] = tModel.menuPart5.toByte();
        liIndex++;
        btValue[liIndex] = tModel.ucZoneVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart6.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart7.toByte(); liIndex++;
        btValue[liIndex] = tModel.ucAccessory; liIndex++;
        btValue[liIndex] = tModel.menuPart8.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart9.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart10.toByte(); liIndex++;
        btValue[liIndex] = tModel.ucContactVisible; liIndex++;
        btValue[liIndex] = tModel.ucFrequentContactVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart11.toByte(); liIndex++;
        btValue[liIndex] = tModel.ucContactListVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart12.toByte(); liIndex++;
        btValue[liIndex] = tModel.ucContactAddVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart13.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart14.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart15.toByte(); liIndex++;
        btValue[liIndex] = tModel.menuPart16.toByte(); liIndex++;
        btValue[liIndex] = tModel.uc2ToneContactVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart17.toByte(); liIndex++;
        btValue[liIndex] = tModel.uc5ToneContactVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart18.toByte(); liIndex++;
        btValue[liIndex] = tModel.ubEncryptVisible; liIndex++;
        btValue[liIndex] = tModel.menuPart19.toByte(); liIndex++;
        // Byte 30 gets menuPart20 when newFormat is set (even if fs485 is also set) or when
        // neither flag is set. Only fs485 alone puts menuPart21 there, and in that case menuPart21
        // appears at both 30 and 31.
        if (newFormat)
            btValue[liIndex] = tModel.menuPart20.toByte();
        else if (fs485)
            btValue[liIndex] = tModel.menuPart21.toByte();
        else
            btValue[liIndex] = tModel.menuPart20.toByte();
        liIndex++;
        // The last byte, 31, always holds menuPart21.
        btValue[liIndex] = tModel.menuPart21.toByte();

        return btValue;
    }

    /// <summary>
    /// 45-byte GPS record: single bytes at 0-7 (mode, navigation, time-zone setting, speed unit,
    /// update period, gpsPart1, PTT count, link count), distance gap at 8-9 and
    /// day/hour/minute/second gaps at 10-13. These are followed by the 25-byte check command at
    /// 14-38, the compression flag at 39 and the control-center ID from 40.
    /// </summary>
    public byte[] SerializeGpsFull(DBT_GPS tModel)
    {
        byte[] btValue = new byte[45];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucGpsMode;                //GPS模式 
        liIndex++;  

        btValue[liIndex] = tModel.ucNavigation;             //导航
        liIndex++;

        btValue[liIndex] = tModel.ucTimeZoneSet;                //时区设置 
        liIndex++;

        btValue[liIndex] = tModel.ucSpeedUnit;             //速度单位
        liIndex++;
        btValue[liIndex] = tModel.ucGpsUpdateDuration;             //GPS信息更新周期
        liIndex++;

        btValue[liIndex] = tModel.gpsPart1.toByte(); liIndex++;           //其他部分
        btValue[liIndex] = tModel.ucPttCnt;             //GPS发送次数
        liIndex++;

        btValue[liIndex] = tModel.ucLinkCnt;      //解调联机确认次数
        liIndex++;

        byte[] by = BitConverter.GetBytes(tModel.ucDistanceGap);
        by.CopyTo(btValue, liIndex); liIndex += 2;            //上报指标间隔：距离
        btValue[liIndex] = tModel.ucDayGap;             //上报指标日期
        liIndex++;

        btValue[liIndex] = tModel.ucHourGap;            //上报指标小时
        liIndex++;

        btValue[liIndex] = tModel.ucMinGap;          //上报指标分钟
        liIndex++;

        btValue[liIndex] = tModel.ucSecondGap;          //上报指标秒
        liIndex++;

        // The check command slot is 25 bytes, and the cursor moves 25 whatever the array's length.
        tModel.ucnCheckCmd.CopyTo(btValue, liIndex); liIndex += 25;    //上报指标校验命令
        btValue[liIndex] = tModel.ubDataCondense;             //GPRS数据压缩
        liIndex++;

        by = BitConverter.GetBytes(tModel.ulCtlCenterId);
        by.CopyTo(btValue, liIndex);       //控制中心ID
        // There is no cursor step after the control-center ID because nothing follows it. With a
        // four-byte ID, byte 44 stays zero.
        return btValue;

    }

    /// <summary>
    /// 48-byte form of the same GPS data, differing in two places. Byte 1 holds ucTimeZoneId
    /// instead of ucNavigation, and ucNavigation moves to byte 44, after the control-center ID at
    /// 40-43. Bytes 45-47 stay zero.
    /// </summary>
    public byte[] SerializeGpsCompact(DBT_GPS tModel)
    {
        byte[] btValue = new byte[48];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucGpsMode;                //GPS模式 
        liIndex++;

        btValue[liIndex] = tModel.ucTimeZoneId;             //时区ID
        liIndex++;

        btValue[liIndex] = tModel.ucTimeZoneSet;                //时区设置 
        liIndex++;

        btValue[liIndex] = tModel.ucSpeedUnit;             //速度单位
        liIndex++;
        btValue[liIndex] = tModel.ucGpsUpdateDuration;             //GPS信息更新周期
        liIndex++;

        btValue[liIndex] = tModel.gpsPart1.toByte(); liIndex++;           //其他部分
        btValue[liIndex] = tModel.ucPttCnt;             //GPS发送次数
        liIndex++;

        btValue[liIndex] = tModel.ucLinkCnt;      //解调联机确认次数
        liIndex++;

        byte[] by = BitConverter.GetBytes(tModel.ucDistanceGap);
        by.CopyTo(btValue, liIndex); liIndex += 2;            //上报指标间隔：距离
        btValue[liIndex] = tModel.ucDayGap;             //上报指标日期
        liIndex++;

        btValue[liIndex] = tModel.ucHourGap;            //上报指标小时
        liIndex++;

        btValue[liIndex] = tModel.ucMinGap;          //上报指标分钟
        liIndex++;

        btValue[liIndex] = tModel.ucSecondGap;          //上报指标秒
        liIndex++;

        tModel.ucnCheckCmd.CopyTo(btValue, liIndex); liIndex += 25;    //上报指标校验命令
        btValue[liIndex] = tModel.ubDataCondense;             //GPRS数据压缩
        liIndex++;

        by = BitConverter.GetBytes(tModel.ulCtlCenterId);
        by.CopyTo(btValue, liIndex);
        // This explicit four-byte step is what places navigation right after the control-center
        // ID.
        liIndex += 4;       //控制中心ID
        btValue[liIndex] = tModel.ucNavigation;             //导航
        return btValue;

    }

    /// <summary>
    /// The result is whatever array tModel.ucReversed yields, so its length comes from the model
    /// rather than from the 20-byte allocation.
    /// </summary>
    public byte[] SerializePatrolUpdate(DBT_PATROL_UPDATE tModel)
    {
        byte[] btValue = new byte[20];
        btValue = tModel.ucReversed;
        return btValue;
    }

    public byte[] SerializeVoiceRecording(DBT_VOICE_RECORDING tModel)
    {
        // A null content array returns null instead of an empty record, so callers must check the
        // result.
        if (tModel.pulContent == null)
        {
            return null;
        }
        // The output is an eight-byte header plus the content. For example, 100 content bytes give
        // a 108-byte record with the content at 8-107.
        var outbytes = new byte[tModel.pulContent.Length + 8];


        // Header: recording ID at 0-3 and ulContentLen at 4-7. The length is written as stored in
        // the model, not taken from pulContent.Length, so the caller keeps the two consistent.
        int liIndex = 0;

        byte[] by = new byte[4];
        by = BitConverter.GetBytes(tModel.ulVoiceRecId);
        by.CopyTo(outbytes, liIndex); liIndex += 4;

        by = BitConverter.GetBytes(tModel.ulContentLen);
        by.CopyTo(outbytes, liIndex); liIndex += 4;


        tModel.pulContent.CopyTo(outbytes, liIndex);

        return outbytes;



    }



    /// <summary>
    /// The record is 20 bytes, but only busy, PTT and back-to-back are written, at offsets 0-2.
    /// Bytes 3-19 stay zero.
    /// </summary>
    public byte[] SerializeGpio(DBT_GPIO DBT_GPIO)
    {
        byte[] bretPara = new byte[20];
        int liIndex = 0;

        bretPara[liIndex] = DBT_GPIO.Busy; liIndex++;                 //忙   
        bretPara[liIndex] = DBT_GPIO.PTT; liIndex++;                  //PTT  
        bretPara[liIndex] = DBT_GPIO.BackToBack; liIndex++;           //BBB
       
        return bretPara;

    }


    public byte[] SerializeTelemetry(DBT_TELEMETRY tModel)
    {

        // 396 bytes are nine telemetry slots of 44 bytes. Telemetrys must hold at least nine
        // entries.
        byte[] outbytes = new byte[396];
        int liIndex = 0;

        //9个遥测 共396Byte
        for (int i = 0; i < 9; i++)
        {
            // Slot i starts at 44*i, so entry 8 starts at 352. The cursor always steps 44, so slot
            // boundaries do not depend on how many bytes ToByteArray returns.
            tModel.Telemetrys[i].ToByteArray().CopyTo(outbytes, liIndex);
            liIndex += 44;
        }
        return outbytes;
    } 


    public byte[] SerializeUpend(DBT_UPEND tModel)
    {
        // Six single-byte man-down settings go at 0-5, then the two-byte reserve at 6-7, filling
        // all eight bytes.
        byte[] bretPara = new byte[8];
        int liIndex = 0;

        bretPara[liIndex] = tModel.ucManDown; liIndex++;                 //人员倾覆告警   
        bretPara[liIndex] = tModel.ucTrigMode; liIndex++;                 //触发模式
        bretPara[liIndex] = tModel.ucTrigGradient; liIndex++;              //触发梯度     
        bretPara[liIndex] = tModel.ucTrigEntryDelayTime; liIndex++;         //进入延时    
        bretPara[liIndex] = tModel.ucTrigExitDelayTime; liIndex++;          //退出延时    
        bretPara[liIndex] = tModel.ucManDownPreAlertTime; liIndex++;        //ManDown 预警时间   
        tModel.ucReversed.CopyTo(bretPara, liIndex); liIndex += 2;


        return bretPara;

    }

    public byte[] SerializeWorkAlone(DBT_WORK_ALONE tModel)
    {
        // Four single-byte lone-worker settings fill the whole four-byte record.
        byte[] bretPara = new byte[4];
        int liIndex = 0;

        bretPara[liIndex] = tModel.ucWorkAlone; liIndex++;                 //独行模式
        bretPara[liIndex] = tModel.ucWorkAloneResponseTime; liIndex++;      //独行单呼响应时间 
        bretPara[liIndex] = tModel.ucWorkAloneReminderTime; liIndex++;      //独行提醒时间         
        bretPara[liIndex] = tModel.ucWorkAloneResponseOper; liIndex++;      //独行响应操作

        return bretPara;

    }

    public byte[] SerializeDigitalAlarm(DBT_DALARM result)
    {
        // 52-byte digital alarm: ten single bytes at 0-9, reserve at 10-11, revert channel at
        // 12-13, name at 14-47, priority flag at 48 and the second reserve array from 49.
        byte[] by = new byte[52];
        int index = 0;
        by[index] = result.ucDAlarmId; index += 1;
        by[index] = result.ucAlarmType; index += 1;
        by[index] = result.ucAlarmMode; index += 1;
        by[index] = result.ucAutoCallEnable; index += 1;
        by[index] = result.ucAlarmCallCount; index += 1;
        by[index] = result.ucHotRecvDuration; index += 1;
        by[index] = result.ucHotMicDuration; index += 1;
        by[index] = result.ucImpoliteTryNum; index += 1;
        by[index] = result.ucPoliteTryNum; index += 1;
        by[index] = result.ucLocalBeep; index += 1;
        result.ucReserve.CopyTo(by, index); index += 2;
        BitConverter.GetBytes(result.usRevertChId).CopyTo(by, index); index += 2;
        result.strName.CopyTo(by, index); index += 34;
        by[index] = result.bPriorityAlarmCall; index += 1;
        result.ucReserve1.CopyTo(by, index); 
        return by;
    }

    public byte[] SerializeAnalogAlarm(DBT_AALARM result)
    {
        // 56-byte analog alarm: nine single bytes at 0-8, a three-byte reserve at 9-11, revert
        // channel at 12-13, name at 14-47, then eight single bytes at 48-55. Unlike the digital
        // record it has no local-beep byte before the reserve.
        byte[] by = new byte[56];
        int index = 0;
        by[index] = result.ucAAlarmId; index += 1;
        by[index] = result.ucAlarmType; index += 1;
        by[index] = result.ucAlarmMode; index += 1;
        by[index] = result.ucAutoCallEnable; index += 1;
        by[index] = result.ucAlarmCallCount; index += 1;
        by[index] = result.ucHotRecvDuration; index += 1;
        by[index] = result.ucHotMicDuration; index += 1;
        by[index] = result.ucImpoliteTryNum; index += 1;
        by[index] = result.ucPoliteTryNum; index += 1;
        result.ucReversed.CopyTo(by, index); index += 3;
        BitConverter.GetBytes(result.usRevertChId).CopyTo(by, index); index += 2;
        result.strName.CopyTo(by, index); index += 34;
        by[index] = result.ucAlarmSignalType; index += 1;
        by[index] = result.ucAlarmTelegram; index += 1;
        by[index] = result.ucAlarmDuration; index += 1;
        by[index] = result.ucAlarmCount; index += 1;
        by[index] = result.ucLocalAlarmEnable; index += 1;
        by[index] = result.ucAlarmSqMode; index += 1;
        by[index] = result.ucBgToneEnable; index += 1;
        by[index] = result.ucReserve1;
        return by;
    }

    public byte[] SerializeScanBasic(DBT_SCAN_BASIC tModel)
    {
        // The hold time at 0-1 and the sample time at 2-3 fill the four-byte record.
        byte[] btValue = new byte[4];

        int liIndex = 0;
        
       

        byte[] by = BitConverter.GetBytes(tModel.usScanHoldTime);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

         
        by = BitConverter.GetBytes(tModel.usScanSampleTime);        //扫描样值时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;


        return btValue;

    }

    public byte[] SerializeScan(DBT_SCAN tModel)
    {
        // 80-byte scan list: ID at 0, ACK permit at 1, hold time at 2-3, first and second priority
        // channels at 4-7, default TX channel at 8-9, sixteen channel IDs at 10-41, name at 42-75,
        // channel count at 76 and reserve from 77.
        byte[] btValue = new byte[80];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucScanId;         //扫描Id
        liIndex++;

        btValue[liIndex] = tModel.ucBeAck;          //ACK发送许可
        liIndex++;

        byte[] by = BitConverter.GetBytes(tModel.usScanHoldTime);   //扫描保持时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usFirstPriChId);          //第一优先频道
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usSecondPriChId);         //第二优先频道
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usTxChId);         //发射默认频道
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        // usnChArray needs at least 16 entries, and all 16 are written whatever ucChNum says.
        // Channel i goes to 10 + 2*i, so channel 15 lands at 40-41.
        for (int i = 0; i < 16; i++)
        {
            by = BitConverter.GetBytes(tModel.usnChArray[i]); //频道数组
            by.CopyTo(btValue, liIndex);
            liIndex += 2;
        }


        tModel.strName.CopyTo(btValue, liIndex);                      //扫描名称
        liIndex += 34;

        btValue[liIndex] = tModel.ucChNum;           //频道数量
        liIndex++;

        tModel.ucReserve.CopyTo(btValue, liIndex);



        return btValue;

    }

    public byte[] SerializeRoamBasic(DBT_ROAM_BASIC tModel)
    {
        // Five single-byte roaming settings go at 0-4, and the reserve array is copied from offset
        // 5.
        byte[] btValue = new byte[8];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucActiveSiteSearch;   //主动站点搜索使能
        liIndex++;
      
        btValue[liIndex] = tModel.ucSiteSearchTime;     //站点搜索间隔时间
        liIndex++;
        btValue[liIndex] = tModel.ucRssiCheckTime;      //RSSI检测时间
        liIndex++;
        btValue[liIndex] = tModel.ucAutoRoamSearchTime;         //自动漫游频道搜索时间
        liIndex++;
        btValue[liIndex] = tModel.ucAutoRoamSleepTime;          //自动漫游睡眠时间
        liIndex++;
        
        tModel.ucReserve.CopyTo(btValue, liIndex);
        


        return btValue;

    }
    public byte[] SerializeRoam(DBT_ROAM tModel)
    {
        // 72-byte roam list: ID at 0, RSSI threshold at 1, channel count at 2, reserve at 3,
        // sixteen channel IDs at 4-35, name at 36-69 and the second reserve from 70.
        byte[] btValue = new byte[72];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucRoamId;         //漫游Id
        liIndex++;

        btValue[liIndex] = tModel.ucRssiThreshold;  //RSSI门限
        liIndex++;
        btValue[liIndex] = tModel.ucChNum;         //漫游包含频道
        liIndex++;
        btValue[liIndex] = tModel.ucReserve;       //保留
        liIndex++;

        byte[] by = new byte[2];

        // Like the scan list, all 16 slots are written, with channel i at 4 + 2*i.
        for (int i = 0; i < 16; i++)
        {
            by = BitConverter.GetBytes(tModel.usnChArray[i]);
            by.CopyTo(btValue, liIndex);
            liIndex += 2;
        }

        tModel.strName.CopyTo(btValue, liIndex);                     //漫游名称
        liIndex += 34;

        tModel.ucReserve2.CopyTo(btValue, liIndex);

      
      


        return btValue;

    }

    public byte[] SerializeDmrBasic(DBT_DMR_BASIC tModel)
    {
        // 40-byte DMR record: radio ID at 0-3, repeater ID at 4-7, TX preamble at 8-9, group and
        // private hang times at 10-13, remote-monitor time at 14, DMR_BASICPart1 at 15 and call
        // priority at 16.
        var btValue = new byte[40];

        int liIndex = 0;

        byte[] by = BitConverter.GetBytes(tModel.ulRadioId);            //ulRadioId
        by.CopyTo(btValue, liIndex);
        liIndex += 4;

        by = BitConverter.GetBytes(tModel.ulRepeatorId);            //ulRepeatorId
        by.CopyTo(btValue, liIndex);
        liIndex += 4;
        

        by = BitConverter.GetBytes(tModel.usTxPreambleDuration);
        by.CopyTo(btValue, liIndex);          //TX前导码时间
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usTAGroupCallHangTime);     //TA组呼挂断时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;
        by = BitConverter.GetBytes(tModel.usTAPrivateCallHangTime);   //TA私呼挂断时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        btValue[liIndex] = tModel.ucRemoteMonitorDuration;  //远程监听时间1
        liIndex++;

        btValue[liIndex] = tModel.DMR_BASICPart1.toByte(); ;          //private part 两个
        liIndex++;

        btValue[liIndex] = tModel.ucCallPriorLevel;       //语音呼叫优先级别
        liIndex++;

        // Bytes 17-19 are skipped and stay zero.
        liIndex += 3;

        btValue[liIndex] = tModel.DMR_BASICPart2.toByte();        //private part 两个
        liIndex++;

        // Bytes 21-23 are skipped, so the authentication key starts at offset 24.
        liIndex += 3;

        // A null key leaves bytes 24-39 zero; a key of up to 16 bytes fits in the remaining space.
        if (tModel.ucAuthenticationKey != null)
        {
            tModel.ucAuthenticationKey.CopyTo(btValue, liIndex);   //认证密钥
      
        }
        return btValue;


     }

    public byte[] SerializeDmrEncryptKey(DBT_DMR_ENCRYPT_KEY tModel)
    {
        // Only the enable flag at byte 0 is written; bytes 1-3 stay zero.
        byte[] btValue = new byte[4];

        int liIndex = 0;
        btValue[liIndex] = tModel.ubEncryptEnable; liIndex++;     //使能标志
      



        return btValue;

    }

    public byte[] SerializeDcg(DBT_DCG tModel)
    {
        // The size follows ChannelLimits.iMaxDcgContact: 36 fixed bytes (ID, reserve, 34-byte
        // name) plus two bytes per contact slot.
        byte[] btValue = new byte[36 + ChannelLimits.iMaxDcgContact * 2];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucDcgId;          //分组Id
        liIndex++;

        btValue[liIndex] = tModel.ucReserve;        //保留字段
        liIndex++;

        tModel.strName.CopyTo(btValue, liIndex);
        liIndex += 34;

        byte[] by = new byte[2];

        // usnContactArray needs at least iMaxDcgContact entries. Contact i lands at 36 + 2*i, so
        // the third contact (i = 2) is at 40-41.
        for (int i = 0; i < ChannelLimits.iMaxDcgContact; i++)
        {
            by = BitConverter.GetBytes(tModel.usnContactArray[i]);
            by.CopyTo(btValue, liIndex);

            liIndex += 2;
        }

        return btValue;

    }

    public byte[] SerializeDigitalContact(DBT_DCONTACT tModel )
    {
        // 44-byte digital contact, filled in full: contact ID at 0-1, sort ID at 2-3, caller ID at
        // 4-7, name at 8-41, in-use flag at 42 and JSON flag at 43.
        byte[] btValue = new byte[44];
        int liIndex = 0;

        byte[] by = BitConverter.GetBytes(tModel.usContactId); ; //联系人容器ID
        by.CopyTo(btValue, liIndex);//ID
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usSortId);
        by.CopyTo(btValue, liIndex); liIndex += 2;//排序ID

        by = BitConverter.GetBytes(tModel.ulCallerId);
        by.CopyTo(btValue, liIndex);
        liIndex += 4;

        tModel.strName.CopyTo(btValue, liIndex); liIndex += 34;
        btValue[liIndex] = tModel.ubInUse; liIndex++;
        // The bool ubJson is stored as 1 for true and 0 for false.
        btValue[liIndex] = tModel.ubJson == true ? (byte)1 : (byte)0;
        return btValue;
    }

    /// <summary>
    /// newFormat is checked first: when it is set, the 72-byte layout is used even if fs485 is also
    /// true. fs485 alone gives the 68-byte layout, and neither flag gives the 72-byte layout.
    /// </summary>
    public byte[] SerializeRxGroupListVariant(DBT_RX_GROUP_LIST tModel, bool fs485, bool newFormat)
    {
        if (newFormat)
            return SerializeRxGroupList(tModel);
        if (fs485)
            return SerializeRxGroupListCompact(tModel);
        return SerializeRxGroupList(tModel);

    }

    public byte[] SerializeRxGroupList(DBT_RX_GROUP_LIST tModel)
    {

        // 72-byte layout: list ID at 0-1, three zero bytes at 2-4, group count at 5, sixteen group
        // IDs at 6-37 and the name from 38.
        byte[] btValue = new byte[72];
        int liIndex = 0;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucRglId);
        by.CopyTo(btValue, liIndex); liIndex += 2;   //接收组列表ID
        liIndex += 3;//预留
        btValue[liIndex] = tModel.ucGroupNum; liIndex++;    //组个数

        by = new byte[2];

        // usnGroupArray needs at least 16 entries; group i goes to 6 + 2*i.
        for (int i = 0; i < 16; i++)
        {
            by = BitConverter.GetBytes(tModel.usnGroupArray[i]);
            by.CopyTo(btValue, liIndex);

            liIndex += 2;
        }
        tModel.strName.CopyTo(btValue, liIndex);//名字

        return btValue;

    }


    public byte[] SerializeRxGroupListCompact(DBT_RX_GROUP_LIST tModel)
    {

        // 68-byte layout: a one-byte list ID at 0, group count at 1, sixteen group IDs at 2-33 and
        // the name from 34.
        byte[] btValue = new byte[68];
        int liIndex = 0;
        byte[] by = new byte[2];
        // Only the low byte of the list ID is kept. For example, 0x0105 is stored as 0x05, so IDs
        // above 255 share a byte with lower ones.
        btValue[liIndex] = (byte)((tModel.ucRglId) & 0x00FF);
        liIndex++;   //接收组列表ID
        btValue[liIndex] = tModel.ucGroupNum;
        liIndex++;    //组个数
        by = new byte[2];
        for (int i = 0; i < 16; i++)
        {
            by = BitConverter.GetBytes(tModel.usnGroupArray[i]);
            by.CopyTo(btValue, liIndex);

            liIndex += 2;
        }
        tModel.strName.CopyTo(btValue, liIndex);//名字

        return btValue;

    }

    public byte[] SerializePresetSms(DBT_PRESET_SMS tModel)
    {
        // 516-byte SMS record: ID at 0, reserve at 1, content length at 2-3 and content from 4,
        // which leaves room for 512 content bytes.
        byte[] btValue = new byte[516];
        int liIndex = 0;



        btValue[liIndex] = tModel.ucSmsId;
        liIndex++;       //短信ID容器

        btValue[liIndex] = tModel.ucReserve;
        liIndex++;       //保留字段

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usContentLen);
        by.CopyTo(btValue, liIndex); liIndex += 2;    //短信内容长度

        // The content is copied as-is; the length at 2-3 comes from usContentLen and is not
        // computed from strContent.
        tModel.strContent.CopyTo(btValue, liIndex);//内容


        return btValue;

    }

    public byte[] SerializeTwoToneSystem(DBT_2TONE_SYS tModel)
    {
        // 72-byte two-tone system: ID at 0, reserve at 1, five two-byte timings at 2-11, name at
        // 12-45, polite wait at 46-47, idle ACK at 48 and reserve at 49. Then come four tone
        // frequencies at 50-57, decode type at 58-61, call type at 62-65, reply at 66-69 and the
        // third reserve from 70.
        byte[] btValue = new byte[72];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;         //参数id
        liIndex++;

        btValue[liIndex] = tModel.ucReversed1;      //保留字段1
        liIndex++;


        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPreCarrierDuration);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //前置载波持续时间

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucFirstToneHoldTime);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //第一音保持时间

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucSecondToneHoldTime);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //第二音保持时间

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucLongToneHoldTime);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //长音保持时间

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucSpaceToneInterval);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //间音载波间隔


        tModel.strName.CopyTo(btValue, liIndex);    //设备名称

        liIndex += 34;



        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucPoliteWaitTime);            //礼貌等待时间
        by.CopyTo(btValue, liIndex); liIndex += 2;

        btValue[liIndex] = tModel.ucIdleAckEnable;                      //inactive ACK使能 
        liIndex++;

        btValue[liIndex] = tModel.ucReversed2;                      //保留字段2
        liIndex++;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usToneAFre);                  //压低频率第一音
        by.CopyTo(btValue, liIndex); liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usToneBFre);                  //压低频率第二音
        by.CopyTo(btValue, liIndex); liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usToneCFre);                  //压低频率长音
        by.CopyTo(btValue, liIndex); liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usToneDFre);                  //压低频率间音
        by.CopyTo(btValue, liIndex); liIndex += 2;

        // Decode type, call type and reply are arrays, each given a four-byte slot.
        tModel.ulDecodeType.CopyTo(btValue, liIndex); liIndex += 4;  //译码类型

        tModel.ulCallType.CopyTo(btValue, liIndex); liIndex += 4;    //呼叫类型


        tModel.ulReply.CopyTo(btValue, liIndex); liIndex += 4;       //回复


        tModel.ucReversed3.CopyTo(btValue, liIndex);                    //保留字段三


        return btValue;

    }

    public byte[] SerializeTwoToneContact(DBT_2TONE_CONTACT tModel)
    {
        // 44-byte two-tone contact: four single bytes at 0-3, first tone frequency at 4-5, second
        // at 6-7, name at 8-41 and reserve from 42.
        byte[] btValue = new byte[44];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;             //参数Id
        liIndex++;

        btValue[liIndex] = tModel.ucSortId;             //排序ID
        liIndex++;

        btValue[liIndex] = tModel.ucTransitType;        //转接方式
        liIndex++;

        btValue[liIndex] = tModel.uc2ToneSysId;         //系统ID
        liIndex++;

        byte[] btArray = new byte[2];
        btArray = BitConverter.GetBytes(tModel.usFirstToneFre);
        btArray.CopyTo(btValue, liIndex); liIndex += 2;     //第一音频率

        btArray = new byte[2];
        btArray = BitConverter.GetBytes(tModel.usSecondToneFre);
        btArray.CopyTo(btValue, liIndex); liIndex += 2;     //第二音频率

        tModel.strName.CopyTo(btValue, liIndex);            //设备名称
        liIndex += 34;

        tModel.ucReversed.CopyTo(btValue, liIndex);         //保留字段1

        return btValue;

    }

    public byte[] SerializeTwoToneProperty(DBT_2TONE_PROPERTY tModel)
    {

        // 16-byte two-tone property: ID at 0, reserve at 1-3, five-byte signaling type at 4-8,
        // five-byte call list at 9-13 and the second reserve from 14.
        byte[] btValue = new byte[16];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;             //参数Id
        liIndex++;

        tModel.ucReversed1.CopyTo(btValue, liIndex); liIndex += 3;

        tModel.ucSignalingType.CopyTo(btValue, liIndex); liIndex += 5;

        tModel.ucCallList.CopyTo(btValue, liIndex); liIndex += 5;

        tModel.ucReversed2.CopyTo(btValue, liIndex);  //保留字段2

        return btValue;

    }

    public byte[] SerializeFiveToneCodeSeq(DBT_5TONE_CODE_SEQ tModel)
    {
        // 16-byte five-tone code sequence: ID at 0, reserve at 1, pre-carrier duration at 2-3,
        // first-tone extension at 4-5, eight-byte code sequence at 6-13 and reserve from 14.
        byte[] btValue = new byte[16];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;             //参数Id
        liIndex++;

        btValue[liIndex] = tModel.ucReversed1;          //保留 
        liIndex++;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usPreCarrierDuration);
        by.CopyTo(btValue, liIndex);                    //前置载波持续时间
        liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usFirstToneExt);
        by.CopyTo(btValue, liIndex);                    //第一音扩展时间
        liIndex += 2;

        tModel.ucCodeSeq.CopyTo(btValue, liIndex);
        liIndex += 8;

        tModel.ucReversed2.CopyTo(btValue, liIndex);


        return btValue;

    }

    public byte[] SerializeFiveToneSignalConfig(DBT_5TONE_SIGNAL_CONFIG tModel)
    {
        // Eight-byte signal config: sequence timeout at 0-1, ACK wait at 2, retry count at 3 and
        // carrier-detect time at 4-5. Bytes 6-7 stay zero.
        byte[] btValue = new byte[8];
        int liIndex = 0;

        byte[] by = BitConverter.GetBytes(tModel.ucSeqOverTime);    //序列超时时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        btValue[liIndex] = tModel.ucWaitAckTime;    //等待Ack 时间
        liIndex++;

        btValue[liIndex] = tModel.ucRetryCount;     //发送重试次数
        liIndex++;

        by = BitConverter.GetBytes(tModel.ucCarrierDetectTime);   //载波检测时间
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        return btValue;

    }

    public byte[] SerializeFiveToneCodeTelegram(DBT_5TONE_CODE_TELEGRAM tModel)
    {
        // 12-byte code telegram: six single bytes at 0-5, carrier hold at 6-7, ACK-expected flag
        // at 8, retry flag at 9 and reserve from 10.
        byte[] btValue = new byte[12];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;  //参数Id
        liIndex++;

        btValue[liIndex] = tModel.uc5toneSysId;   //系统id
        liIndex++;

        btValue[liIndex] = tModel.ucFirstSeq;   //第一序列
        liIndex++;

        btValue[liIndex] = tModel.ucSecondSeq;   //第二序列
        liIndex++;

        btValue[liIndex] = tModel.ucThirdSeq;   //第三序列
        liIndex++;

        btValue[liIndex] = tModel.ucReserve1;   //保留1
        liIndex++;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usCarrierHoldTime);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //载波保持

        btValue[liIndex] = tModel.ucAckExpectedEnable;   //发射后期待ack
        liIndex++;

        btValue[liIndex] = tModel.ucRetryEnable;   //重试
        liIndex++;

        tModel.ucReserve2.CopyTo(btValue, liIndex);   //保留


        return btValue;

    }

    public byte[] SerializeFiveToneDecodeDef(DBT_5TONE_DECODE_DEF tModel)
    {
        // 44-byte decode definition: five single bytes at 0-4 and a reserve at 5-7. Then come
        // three 12-byte sequence blocks at 8, 20 and 32, each a type byte, a group byte, an
        // eight-byte decode sequence and a two-byte reserve.
        byte[] btValue = new byte[44];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;   //参数Id
        liIndex++;

        btValue[liIndex] = tModel.ucDecodeType;   //译码类型
        liIndex++;

        btValue[liIndex] = tModel.ucAutoAckId;   //自动ack Id
        liIndex++;

        btValue[liIndex] = tModel.ucAutoResetEnable;   //自动复位
        liIndex++;

        btValue[liIndex] = tModel.ucCallAckEnable;   //呼叫Ack
        liIndex++;

        tModel.ucReversed0.CopyTo(btValue, liIndex); liIndex += 3;


        btValue[liIndex] = tModel.ucSeqOneType;   //序列1类型
        liIndex++;

        btValue[liIndex] = tModel.ucGroupSeqOne;   //群组序列1
        liIndex++;

        tModel.ucDecodeSeqOne.CopyTo(btValue, liIndex); liIndex += 8;


        tModel.ucReversed1.CopyTo(btValue, liIndex); liIndex += 2;  //保留字段1


        btValue[liIndex] = tModel.ucSeqTwoType;   //序列2类型
        liIndex++;

        btValue[liIndex] = tModel.ucGroupSeqTwo;   //群组序列2
        liIndex++;

        tModel.ucDecodeSeqTwo.CopyTo(btValue, liIndex); liIndex += 8;



        tModel.ucReversed2.CopyTo(btValue, liIndex); liIndex += 2;   //保留字段2


        btValue[liIndex] = tModel.ucSeqThreeType;   //序列3类型
        liIndex++;

        btValue[liIndex] = tModel.ucGroupSeqThree;   //群组序列3
        liIndex++;

        tModel.ucDecodeSeqThree.CopyTo(btValue, liIndex); liIndex += 8;


        tModel.ucReversed3.CopyTo(btValue, liIndex);   //保留字段3

        return btValue;

    }

    public byte[] SerializeFiveToneAutoAck(DBT_5TONE_AUTO_ACK tModel)
    {
        // Eight-byte auto-ACK record: ID at 0, ACK telegram ID at 1, ACK delay at 2-3, idle-check
        // flag at 4 and reserve from 5.
        byte[] btValue = new byte[8];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;   //参数Id
        liIndex++;

        btValue[liIndex] = tModel.ucAckTelegramId;   //ack电报id
        liIndex++;

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usAckDelayTime);
        by.CopyTo(btValue, liIndex); liIndex += 2;  //ack延迟时间

        btValue[liIndex] = tModel.ucChannelIdleEnable;   //信道空闲检测使能
        liIndex++;

        tModel.ucReserve.CopyTo(btValue, liIndex);   //保留


        return btValue;

    }

    public byte[] SerializeFiveToneSystem(DBT_5TONE_SYS tModel)
    {
        // The 40 bytes are filled in full: four single bytes at 0-3, single-tone interval at 4-5,
        // duration at 6, reserve at 7 and sixteen code-table entries at 8-39.
        byte[] btValue = new byte[40];
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId; liIndex++;              //参数Id
        btValue[liIndex] = tModel.ucNormalType; liIndex++;          //译码类型
        btValue[liIndex] = tModel.ucRepeatCode; liIndex++;          //重复码标示
        btValue[liIndex] = tModel.ucGroupCallCode; liIndex++;       //群呼标示

        byte[] by = new byte[2];
        by = BitConverter.GetBytes(tModel.usSingleToneInterval);
        by.CopyTo(btValue, liIndex); liIndex += 2;          //单音间隔

        btValue[liIndex] = tModel.ucSingleToneDuration; liIndex++;  //单音持续时间

        btValue[liIndex] = tModel.ucReversed; liIndex++;            //保留字段

        by = new byte[2];
        // usNormalFreCodeTable needs at least 16 entries; entry i goes to 8 + 2*i, so entry 15
        // lands at 38-39.
        for (int i = 0; i < 16; i++)
        {
            by = BitConverter.GetBytes(tModel.usNormalFreCodeTable[i]);
            by.CopyTo(btValue, liIndex);
            liIndex += 2;
        }


        return btValue;

    }

    public byte[] SerializeFiveToneContact(DBT_5TONE_CONTACT tModel)
    {
        // 44-byte five-tone contact: ID at 0, sort ID at 1, eight-byte address code at 2-9 and the
        // name from 10.
        byte[] btValue = new byte[44];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId; liIndex++;
        btValue[liIndex] = tModel.ucSortId; liIndex++;

        tModel.ucnAddrCode.CopyTo(btValue, liIndex); liIndex += 8;

        tModel.strName.CopyTo(btValue, liIndex);
        return btValue;

    }

    public byte[] SerializeFiveToneProperty(DBT_5TONE_PROPERTY tModel )
    {
        // 24-byte five-tone property: four single bytes at 0-3, signal type at 4-8, call list at
        // 9-13, service type at 14-18, reserve at 19, decode definition at 20-21 and the second
        // reserve from 22.
        byte[] btValue = new byte[24];
      
        int liIndex = 0;

        btValue[liIndex] = tModel.ucParaId;   //参数ID
        liIndex++;

        btValue[liIndex] = tModel.ucOnlineCodeMode;   //在线编译模式
        liIndex++;

        btValue[liIndex] = tModel.ucOnlineCodeTelegram;   //在线电报编码 
        liIndex++;

        btValue[liIndex] = tModel.ucOfflineCodeTelegram;   //离线电报编码
        liIndex++;

        tModel.ucSignalType.CopyTo(btValue, liIndex);
        liIndex += 5;					                      //信令类型 

        tModel.ucCallList.CopyTo(btValue, liIndex);
        liIndex += 5;					                      //呼叫列表  

        tModel.ucServiceType.CopyTo(btValue, liIndex);
        liIndex += 5;					                      //服务类型  

        btValue[liIndex] = tModel.ucReversed1;   //保留字段1
        liIndex++;


        tModel.usDecodeDefinition.CopyTo(btValue, liIndex); liIndex += 2;	 //译码定义  

        tModel.ucReversed2.CopyTo(btValue, liIndex);   //保留字段2


        return btValue;


    }

    /// <summary>
    /// newFormat selects the 164-byte zone layout; otherwise the 68-byte layout is used.
    /// </summary>
    public byte[] SerializeZoneVariant(DBT_ZONE tModel,bool newFormat)
    {
        if (newFormat)
            return SerializeZoneCompact(tModel);
        return SerializeZone(tModel);
    }

    public byte[] SerializeZone(DBT_ZONE tModel)
    {
        // 68-byte zone: ID at 0, channel count at 1, iZoneShort two-byte channel slots from 2,
        // then the 34-byte name.
        byte[] btValue = new byte[68];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucZoneId;                     //区域ID
        liIndex++;

        // The count comes from LstChannel rather than the slot array, and the byte cast wraps, so
        // 256 channels would be stored as 0.
        btValue[liIndex] = (byte)tModel.LstChannel.Count;       //区域频道个数
        liIndex++;

        ChannelBuilder cc = new ChannelBuilder();
        // ConvertList receives the channel list and iZoneShort, and its result replaces
        // tModel.usnChArray, so serializing changes the model. The loop below reads iZoneShort
        // entries from that result.
        tModel.usnChArray = cc.ConvertList(tModel.LstChannel, ChannelLimits.iZoneShort);


        byte[] by;
        for (int i = 0; i < ChannelLimits.iZoneShort; i++)
        {
            by = BitConverter.GetBytes(tModel.usnChArray[i]);
            by.CopyTo(btValue, liIndex);
            liIndex += 2;
        }


        // The helper is asked for a 34-byte field, which matches the 34-byte cursor step.
        byte[] liName = dataHelper.EncodeUnicodeString(tModel.strZoneName, 34);                     //名称
        liName.CopyTo(btValue, liIndex);
        liIndex += 34;

        return btValue;
    }

    public byte[] SerializeZoneCompact(DBT_ZONE tModel)
    {
        // 164-byte zone: the same ID and count header, then iZoneLong channel slots, zero padding
        // and the name.
        byte[] btValue = new byte[164];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucZoneId;                     //区域ID
        liIndex++;

        btValue[liIndex] = (byte)tModel.LstChannel.Count;       //区域频道个数
        liIndex++;

        ChannelBuilder cc = new ChannelBuilder();
        tModel.usnChArray = cc.ConvertList(tModel.LstChannel, ChannelLimits.iZoneLong );


        byte[] by;
        for (int i = 0; i < ChannelLimits.iZoneLong; i++)
        {
            by = BitConverter.GetBytes(tModel.usnChArray[i]);
            by.CopyTo(btValue, liIndex);
            liIndex += 2;
        }

        // Slots from iZoneLong up to iZoneMax are skipped and stay zero, so the name always starts
        // at 2 + 2*iZoneMax however many slots were filled.
        liIndex += (2 * (ChannelLimits.iZoneMax - ChannelLimits.iZoneLong));

        byte[] liName = dataHelper.EncodeUnicodeString(tModel.strZoneName, 34);                     //名称
        liName.CopyTo(btValue, liIndex);
        liIndex += 34;

        return btValue;
    }

    /// <summary>
    /// 频道
    /// </summary>
    /// <param name="tModel"></param>
    /// <param name="fs485"></param>
    /// <param name="newFormat"></param>
    /// <returns></returns>
    public byte[] SerializeChannel(
        DBT_CHANNEL tModel, 
        bool fs485,
        bool newFormat)
    {
        // The 96 bytes are filled in full. ID at 0-1, type at 2, analog hang time at 3, RX
        // frequency at 4-7, TX frequency at 8-11, scan/roam flag at 12 and its ID at 13, name at
        // 14-47, channelPart1 at 48, alarm ID at 49 and power at 50. Then access at 51, timeout at
        // 52-53, rekey delay at 54, default TX type at 55, the 12-byte digital block at 56-67 and
        // the 28-byte analog block at 68-95.
        byte[] btValue = new byte[96];
        int liIndex = 0;
        // After the bytes are written they are read back with ToUInt16 and stored in
        // tModel.usChId, so the model holds the value exactly as encoded.
        byte[] by = BitConverter.GetBytes(tModel.usChId);
        by.CopyTo(btValue, liIndex);tModel.usChId= BitConverter.ToUInt16(by,0);
        liIndex += 2;   //通道ID
        btValue[liIndex] = tModel.ucChType; liIndex++;      //通道类型
        btValue[liIndex] = tModel.ucAnalogCallHangTime; liIndex++;  //模拟电话挂断时长
        by = BitConverter.GetBytes(tModel.ulRxFre); by.CopyTo(btValue, liIndex); liIndex += 4;   //接收频率
        by = BitConverter.GetBytes(tModel.ulTxFre); by.CopyTo(btValue, liIndex); liIndex += 4;  //发射频率
        btValue[liIndex] = tModel.ucIsScanOrRoam; liIndex++; //扫描或漫游
        btValue[liIndex] = tModel.ucScanOrRoamId; liIndex++; //扫描或漫游ID
        by = dataHelper.EncodeUnicodeString(tModel.strChName, 34); by.CopyTo(btValue, liIndex); liIndex += 34;  //通道名称
        btValue[liIndex] = tModel.channelPart1.toByte(); liIndex++; //其他部分
        btValue[liIndex] = tModel.ucAlarmId; liIndex++; //告警ID
        btValue[liIndex] = tModel.ueTxPowerLevel; liIndex++; //发射功率
        btValue[liIndex] = tModel.ueChAcess; liIndex++; //频道接入
        by = BitConverter.GetBytes(tModel.usTotTime); by.CopyTo(btValue, liIndex); liIndex += 2; //超时时间
        btValue[liIndex] = tModel.ucTotRekeyDelayTime; liIndex++; //超时重置延时时间
        btValue[liIndex] = tModel.ucDefTxChType; liIndex++; //默认发射通道选择
        // newFormat takes precedence over fs485 and neither gives the original layout. All three
        // digital blocks are 12 bytes, so the analog block always starts at 68.
        if (newFormat)
            by = ChDigitalNew(tModel.tDigital);
        else if (fs485)
            by = ChDigital485(tModel.tDigital);
        else
            by = ChDigital(tModel.tDigital);
        by.CopyTo(btValue, liIndex); liIndex += 12; 
        by = ChAnalog(tModel.tAnalog); by.CopyTo(btValue, liIndex);
        return btValue;
    }

    private byte[] ChAnalog(DBT_CHANNEL_ANALOG tAnalog)
    {
        // 28-byte analog block: four single bytes at 0-3, scramble frequency at 4-5, squelch level
        // at 6, auto-reset time at 7, call response at 8, RX and TX subtone types at 9-10 and RX
        // signal system at 11. Then come four two-byte subtone codes at 12-19 and seven single
        // bytes at 20-26. Byte 27 stays zero.
        byte[] pchByteArray = new byte[28];
        int liIndex = 0;
        pchByteArray[liIndex] = tAnalog.ucSignalType; liIndex++;       //信号模式
        pchByteArray[liIndex] = tAnalog.ucPropertyList; liIndex++;         //通道属性列表
        pchByteArray[liIndex] = tAnalog.ucChannelBand; liIndex++;      //窄宽带选择
        pchByteArray[liIndex] = tAnalog.analogPart1.toByte(); liIndex++; //其他部分
        byte[] by = BitConverter.GetBytes(tAnalog.usScrambleFre);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;            //加扰频率
        pchByteArray[liIndex] = tAnalog.ucSqLevel; liIndex++;         //等级
        pchByteArray[liIndex] = tAnalog.ucAutoResetTime; liIndex++;        //自动复位时间
        pchByteArray[liIndex] = tAnalog.ucCallRespondTime; liIndex++;      //呼叫响应时间
        pchByteArray[liIndex] = tAnalog.ucRecvSubtoneType; liIndex++;  //接收亚音制式
        pchByteArray[liIndex] = tAnalog.ucSendSubtoneType; liIndex++;  //发射亚音制式
        pchByteArray[liIndex] = tAnalog.ucRecvSignalSys; liIndex++;    //接收音信系统
        by = BitConverter.GetBytes(tAnalog.ucRecvAnalogSubtoneCode);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;     //[接收模拟亚音解码]
        by = BitConverter.GetBytes(tAnalog.ucRecvDigtalSubtoneCode);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;     //[接收数字亚音解码]
        by = BitConverter.GetBytes(tAnalog.ucSendAnalogSubtoneCode);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;     //[发射模拟亚音编码]
        by = BitConverter.GetBytes(tAnalog.ucSendDigtalSubtoneCode);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;     //[发射数字亚音编码]
        pchByteArray[liIndex] = tAnalog.ucSqRecvMode; liIndex++;     //Rx静噪模式
        pchByteArray[liIndex] = tAnalog.ucSqMonitorMode; liIndex++;  //静噪监听模式
        pchByteArray[liIndex] = tAnalog.ucSqSwitch; liIndex++;       //静噪开关
        pchByteArray[liIndex] = tAnalog.ucAutoResetMode; liIndex++;  //自动复位模式
        pchByteArray[liIndex] = tAnalog.ueEndToneType; liIndex++;    //结束音类型
        pchByteArray[liIndex] = tAnalog.uePlosiveType; liIndex++;    //爆破音类型
        pchByteArray[liIndex] = tAnalog.ueAnalogAllowMode; liIndex++; //模拟使能模式
        return pchByteArray;
    }

    private byte[] ChDigital(DBT_CHANNEL_DIGITAL tDigital)
    {
        // Original 12-byte digital block: default contact at 0-1, color code at 2, slot select at
        // 3, default slot at 4, TX access at 5, RX group list at 6-7, two flag bytes at 8-9, key
        // ID at 10 and call priority at 11.
        byte[] pchByteArray = new byte[12];
        int liIndex = 0;
        byte[] by = BitConverter.GetBytes(tDigital.usDefContactId);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;        //默认联系人ID
        pchByteArray[liIndex] = tDigital.ucCcId; liIndex++;             //彩色码
        pchByteArray[liIndex] = tDigital.ucSelectSlot; liIndex++;       //时隙选择
        pchByteArray[liIndex] = tDigital.ucDefaultSlot; liIndex++;      //默认工作自隙
        pchByteArray[liIndex] = tDigital.ucCallTransAccess; liIndex++;  //选择模式(发射接入)先听后讲
        by = BitConverter.GetBytes(tDigital.ucRxGroupListId);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;        //RX组列表ID
        // Flags are collected in a BitArray and copied out with CopyTo, which puts bit 0 in the
        // least significant bit of the byte.
        System.Collections.BitArray @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubTdmaModeEnable;                               //TDMA工作模式使能
        @bitArr[1] = tDigital.ucDataConfirm;                                        //数据单呼确认
        // Only the low two bits of ueChslotCalibrator are used, in bits 2-3. For example, 2 sets
        // bit 3 alone (0x08) and 3 sets both (0x0C).
        System.Collections.BitArray @bitArr1 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueChslotCalibrator });
        @bitArr[2] = @bitArr1[0];
        @bitArr[3] = @bitArr1[1];       //通道slot校准
        @bitArr[4] = tDigital.ucPriorIntEnable;                               //优先打断编码使能
        @bitArr[5] = tDigital.ucAutoRoam;                                           //自动漫游使能
        @bitArr[6] = tDigital.ucIpSiteConnect;                                      //IP站点连接
        @bitArr[7] = tDigital.ucPrivateCallConfirm;                                 //私呼确认
        // Flag byte at offset 8. For example, TDMA enabled and private-call confirm on with all
        // else off gives 0x81.
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubEncrypt;                                        //加密信道
        // The low three bits of ueEncryptType go to bits 1-3. For example, type 5 (binary 101)
        // sets bits 1 and 3, adding 0x0A.
        System.Collections.BitArray @bitArr2 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueEncryptType });
        @bitArr[1] = @bitArr2[0];
        @bitArr[2] = @bitArr2[1];
        @bitArr[3] = @bitArr2[2];       //加密类型(私有/aes/des)
        @bitArr[4] = tDigital.ueWorkMode;                                           //工作模式:0:Common  1:AB Switch  2:AB Share
        // Second flag byte at offset 9; bits 5-7 stay clear in this layout.
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        pchByteArray[liIndex] = tDigital.ucEncryptKeyId; liIndex++;     //加密Key ID
        pchByteArray[liIndex] = tDigital.ueCallPriority;             //呼叫优先级
        return pchByteArray;
    }

    private byte[] ChDigital485(DBT_CHANNEL_DIGITAL tDigital)
    {
        // fs485 12-byte block. The first six bytes match the original, but the flags spread over
        // bytes 6, 8 and 9, the RX group list shrinks to one byte at 7, the key ID goes at 10 and
        // the compatible mode at 11, and there is no call-priority byte.
        byte[] pchByteArray = new byte[12];
        int liIndex = 0;
        byte[] by = BitConverter.GetBytes(tDigital.usDefContactId);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;        //默认联系人ID
        pchByteArray[liIndex++] = tDigital.ucCcId;             //彩色码
        pchByteArray[liIndex++] = tDigital.ucSelectSlot;       //时隙选择
        pchByteArray[liIndex++] = tDigital.ucDefaultSlot;      //默认工作自隙
        pchByteArray[liIndex++] = tDigital.ucCallTransAccess;  //选择模式(发射接入)先听后讲
        // Bit 0 of this flag byte is never set. Bits 1-7 carry work mode, auto roaming, IP site
        // connect, priority-interrupt encode and decode, reliable priority interrupt and
        // private-call confirm.
        System.Collections.BitArray @bitArr = new System.Collections.BitArray(8);
        @bitArr[1] = tDigital.ueWorkMode; //工作模式:0:Common  1:AB Switch  2:AB Share
        @bitArr[2] = tDigital.ucAutoRoam;  //自动漫游使能
        @bitArr[3] = tDigital.ucIpSiteConnect; //IP站点连接
        @bitArr[4] = tDigital.ucPriorIntEncode; //优先打断编码
        @bitArr[5] = tDigital.ucPriorIntDecode; //优先打断解码
        @bitArr[6] = tDigital.ucReliablePriorInt; //可靠性优先打断
        @bitArr[7] = tDigital.ucPrivateCallConfirm; //私呼确认
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        // Only the low byte is kept, so 0x0102 is stored as 0x02. The mask keeps the value within
        // 0-255, so Convert.ToByte cannot overflow.
        pchByteArray[liIndex++] = Convert.ToByte(tDigital.ucRxGroupListId & 0x00FF);                    //RX组列表ID
        @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubTdmaModeEnable;                //TDMA工作模式使能
        @bitArr[1] = tDigital.ucDataConfirm;                   //数据单呼确认
        System.Collections.BitArray @bitArr1 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueChslotCalibrator });
        @bitArr[2] = @bitArr1[0];
        @bitArr[3] = @bitArr1[1];       //通道slot校准
        // Bits 4-6 hold the single-frequency repeater, group-net visibility and voice-frame check
        // flags; bit 7 stays clear.
        @bitArr[4] = tDigital.ubSingleFreqReapter;
        @bitArr[5] = tDigital.ubGroupNetVisible;
        @bitArr[6] = tDigital.ubVoiceFrameCheck;
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubEncrypt;                 //加密信道
        System.Collections.BitArray @bitArr2 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueEncryptType });
        @bitArr[1] = @bitArr2[0];
        @bitArr[2] = @bitArr2[1];
        @bitArr[3] = @bitArr2[2];       //加密类型        
        // This layout adds multi-key decrypt and random-key encrypt at bits 4-5 of the encryption
        // byte.
        @bitArr[4] = tDigital.ubDecryptMultiKey;        
        @bitArr[5] = tDigital.ubEncryptRandomKey; 
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        pchByteArray[liIndex++] = tDigital.ucEncryptKeyId; //加密Key ID      
        pchByteArray[liIndex++] = tDigital.ueChCompatibleMode; 
        return pchByteArray; 
    }

    private byte[] ChDigitalNew(DBT_CHANNEL_DIGITAL tDigital)
    {
        // newFormat 12-byte block: identical to the original through offset 8, with only the
        // encryption flag byte at offset 9 laid out differently.
        byte[] pchByteArray = new byte[12];
        int liIndex = 0;
        byte[] by = BitConverter.GetBytes(tDigital.usDefContactId);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;        //默认联系人ID
        pchByteArray[liIndex] = tDigital.ucCcId; liIndex++;             //彩色码
        pchByteArray[liIndex] = tDigital.ucSelectSlot; liIndex++;       //时隙选择
        pchByteArray[liIndex] = tDigital.ucDefaultSlot; liIndex++;      //默认工作自隙
        pchByteArray[liIndex] = tDigital.ucCallTransAccess; liIndex++;  //选择模式(发射接入)先听后讲
        by = BitConverter.GetBytes(tDigital.ucRxGroupListId);
        by.CopyTo(pchByteArray, liIndex); liIndex += 2;        //RX组列表ID
        System.Collections.BitArray @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubTdmaModeEnable;                               //TDMA工作模式使能
        @bitArr[1] = tDigital.ucDataConfirm;                                        //数据单呼确认
        System.Collections.BitArray @bitArr1 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueChslotCalibrator });
        @bitArr[2] = @bitArr1[0];
        @bitArr[3] = @bitArr1[1];       //通道slot校准
        @bitArr[4] = tDigital.ucPriorIntEnable;                               //优先打断编码使能
        @bitArr[5] = tDigital.ucAutoRoam;                                           //自动漫游使能
        @bitArr[6] = tDigital.ucIpSiteConnect;                                      //IP站点连接
        @bitArr[7] = tDigital.ucPrivateCallConfirm;                                 //私呼确认
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        @bitArr = new System.Collections.BitArray(8);
        @bitArr[0] = tDigital.ubEncrypt;                                        //加密信道
        System.Collections.BitArray @bitArr2 = new System.Collections.BitArray(new byte[] { (byte)tDigital.ueEncryptType });
        @bitArr[1] = @bitArr2[0];
        @bitArr[2] = @bitArr2[1];
        @bitArr[3] = @bitArr2[2];       //加密类型(私有/aes/des)
        // Multi-key decrypt and random-key encrypt take bits 4-5, which moves work mode from bit 4
        // (its place in the original layout) to bit 6.
        @bitArr[4] = tDigital.ubDecryptMultiKey;
        @bitArr[5] = tDigital.ubEncryptRandomKey;
        @bitArr[6] = tDigital.ueWorkMode;                                           //工作模式:0:Common  1:AB Switch  2:AB Share
        @bitArr.CopyTo(pchByteArray, liIndex); liIndex++;
        pchByteArray[liIndex] = tDigital.ucEncryptKeyId; liIndex++;     //加密Key ID
        pchByteArray[liIndex] = tDigital.ueCallPriority;             //呼叫优先级
        return pchByteArray;
    }
    
    public byte[] SerializePrivateContact(DM037_V2_Model.DBT_PCONTACT tModel)
    {
        // 48-byte private contact: ID at 0-1, sort ID at 2-3, phone number at 4-11 and name at
        // 12-45. Bytes 46-47 stay zero.
        byte[] btValue = new byte[48];

        int liIndex = 0;


        byte[] by = BitConverter.GetBytes(tModel.usContactId);  ;     //联系人容器ID
        by.CopyTo(btValue, liIndex); liIndex += 2;  //ID

        by = BitConverter.GetBytes(tModel.usSortId);
        by.CopyTo(btValue, liIndex); liIndex += 2;   //排序ID

        by = new byte[8];

        // If TryParseHexPadded fails, nothing is copied and bytes 4-11 stay zero. The cursor still
        // advances eight, so the name offset never shifts.
        if (dataHelper.TryParseHexPadded(tModel.ucnPhoneID, out by))
        {
            by.CopyTo(btValue, liIndex);
        }
        liIndex += 8;   //电话号码

        by = dataHelper.EncodeUnicodeString(tModel.strName, 34);
        by.CopyTo(btValue, liIndex);
        liIndex += 34;   //名称



        return btValue;
    }


    public byte[] SerializePatrolSystem(DM037_V2_Model.DBT_PATROL_SYS tModel)
    {
        // 72-byte patrol system: response timeout in a four-byte slot at 0-3, time-zone bytes at
        // 4-7, alarm at 8, alarm type at 9, emergency contact at 10-11, send count at 12, monitor
        // and tracking bytes at 13-15, tracking interval at 16-17 and minimum distance at 18-19.
        // Then PartrolPart1 at 20, channel at 21, reserve at 22-23 and six eight-byte data-channel
        // slots at 24-71.
        byte[] btValue = new byte[72];

        int liIndex = 0;

        byte[] by = new byte[2];

        by = BitConverter.GetBytes(tModel.ucResTimeout);
        by.CopyTo(btValue, liIndex);
        // The response-timeout slot is four bytes wide; any bytes GetBytes does not supply stay
        // zero.
        liIndex += 4;  //响应超时
        btValue[liIndex] = tModel.ucClockDifference; liIndex++;     //和GMT的相对小时差
        btValue[liIndex] = tModel.ucMinuteDifference; liIndex++;    //和GMT的相对分钟
        btValue[liIndex] = tModel.ucTimeZoneID; liIndex++;          //时区ID

        btValue[liIndex] = tModel.ucGMTStandard; liIndex++;    //时区标准
        btValue[liIndex] = tModel.ucAlarm; liIndex++;       //发起告警
        btValue[liIndex] = tModel.ucAlarmType; liIndex++;               //告警类型
        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucCallContact);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;  //紧急呼叫联系人
        btValue[liIndex] = tModel.ucSendTimes; liIndex++;       //发送次数

        btValue[liIndex] = tModel.ucAutoStartMonitor; liIndex++; //自动开启监听
        btValue[liIndex] = tModel.ucAutoStartTrackingTime; liIndex++;   //自动开启跟踪时间
        btValue[liIndex] = tModel.ucTrackingMonitor; liIndex++;     //跟踪监听

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucTrackingInterval);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;    //跟踪监听间隔

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.ucMinDistance);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;  //有效位置判定

        btValue[liIndex] = tModel.PartrolPart1.toByte(); liIndex++;   //部分1
        btValue[liIndex] = tModel.ucChannel; liIndex++;     //频道选择
        
        // Bytes 22-23 are skipped and stay zero.
        liIndex += 2;//预留字段


        by = BitConverter.GetBytes(tModel.ucDataChannel0);
        by.CopyTo(btValue, liIndex);
        // Data channel k occupies 24 + 8*k through 31 + 8*k, so slot 5 covers 64-71. Bytes in a
        // slot beyond what GetBytes returns stay zero.
        liIndex += 8;  //状态数据频道


        by = BitConverter.GetBytes(tModel.ucDataChannel1);
        by.CopyTo(btValue, liIndex);
        liIndex += 8;   //定位数据频道


        by = BitConverter.GetBytes(tModel.ucDataChannel2);
        by.CopyTo(btValue, liIndex);
        liIndex += 8;   //报文数据频道


        by = BitConverter.GetBytes(tModel.ucDataChannel3);
        by.CopyTo(btValue, liIndex);
        liIndex += 8;   //交互数据频道

        by = BitConverter.GetBytes(tModel.ucDataChannel4);
        by.CopyTo(btValue, liIndex);
        liIndex += 8;  //测试

        by = BitConverter.GetBytes(tModel.ucDataChannel5);
        by.CopyTo(btValue, liIndex);
        liIndex += 8;  //设备维护数据频道




        return btValue;

    }


    /// <summary>
    /// 蓝牙
    /// </summary>
    /// <param name="mode"></param>
    /// <returns></returns>
    public byte[] SerializeBluetooth(DBT_BLUETOOTH mode)
    {
        // Only the mode at byte 0 is written; bytes 1-3 stay zero.
        byte[] btValue = new byte[4];
        int liIndex = 0;
        btValue[liIndex] = mode.Mode;// 模式  
        return btValue;
    }
    public byte[] SerializeCommData(DBT_COMMData tModel)
    {
        // An eight-byte header plus the payload: table ID at 0, operation at 1, total item count
        // at 2-3, item size at 4-5, start index at 6-7 and data from 8. For example, 40 data bytes
        // give a 48-byte record. A null ucnData throws before any buffer is built.
        byte[] btValue = new byte[tModel.ucnData.Length + 8];

        int liIndex = 0;

        btValue[liIndex] = tModel.ucTableId;         //表ID
        liIndex++;

        btValue[liIndex] = tModel.ucOptType;         //操作类型
        liIndex++;

        byte[] by = new byte[2];

        by = BitConverter.GetBytes(tModel.usItemTotalNum);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usItemSize);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usCurItemStartIndex);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        tModel.ucnData.CopyTo(btValue, liIndex);

        return btValue;
    }

    public byte[] SerializeCommCommand(DBT_COMMCMD tModel)
    {
        // An eight-byte header plus parameters: frame prefix at 0-1, CRC at 2-3, command at 4,
        // encryption mode at 5, parameter length at 6-7 and parameters from 8. The CRC and length
        // are written as held in the model; nothing here computes them.
        byte[] btValue = new byte[tModel.ucnPara.Length + 8];

        int liIndex = 0;

        byte[] by = new byte[2];

        by = BitConverter.GetBytes(tModel.usFramePrefix);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        by = BitConverter.GetBytes(tModel.usCrcResult);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        btValue[liIndex] = tModel.ucCpsCmd;         //命令
        liIndex++;

        btValue[liIndex] = tModel.ucEncyptMode;         //加密模式
        liIndex++;

        by = new byte[2];
        by = BitConverter.GetBytes(tModel.usParaLen);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        tModel.ucnPara.CopyTo(btValue, liIndex);

        return btValue;
    }

    #region 升级

    /// <summary>
    /// 打包（升级文件分块）
    /// </summary>
    /// <returns></returns>
    public byte[] SerializeFileBlock(FileBlockModel tModel)
    {
        // The buffer is ucBlockSize plus eight: size at 0-1, two zero bytes at 2-3, offset at 4-7
        // and block data from 8. For example, a 256-byte block gives a 264-byte record.
        // ucDataBlock must not exceed ucBlockSize bytes or CopyTo throws.
        byte[] btValue = new byte[tModel.ucBlockSize + 8]; 
      
        int liIndex = 0;
        byte[] by = new byte[2];

        by = BitConverter.GetBytes(tModel.ucBlockSize);
        by.CopyTo(btValue, liIndex);
        liIndex += 2;

        liIndex += 2;       //保留字段2


        by = new byte[4];
        by = BitConverter.GetBytes(tModel.ucOffset);
        by.CopyTo(btValue, liIndex);
        liIndex += 4;

        tModel.ucDataBlock.CopyTo(btValue, liIndex);

        return btValue;
    }


    /// <summary>
    /// 打包（发送升级[保存数据] 写射频命令）
    /// </summary>
    /// <returns></returns>
    public byte[] SerializeSaveRfData(CCP_IND_SAVE_RF_DATA ccp_ind_save_rf_data)
    {
        // Returns a new four-byte array of zeros.
        byte[] btValue = new byte[4];
        return btValue;

    }

    /// <summary>
    /// 打包（恢复数据）
    /// </summary>
    /// <returns></returns>
    public byte[] SerializeRestoreFactoryData(CCP_IND_RESTORE_FACTORY_DATA ccp_ind_restore_factory_data)
    {
        // Returns a new four-byte array of zeros.
        byte[] btValue = new byte[4];
        return btValue;

    }

    #endregion

}

#endregion
