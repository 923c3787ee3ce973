/*
 * Decodes fixed-layout binary records into model objects, one Parse method per record kind, with
 * small dispatchers that choose a layout from flags such as isVariant, isBp,
 * isUnifiedStartFrequency or deduplicate. Each decoder walks an offset from 0. Single bytes are
 * stored directly, and multi-byte integers go through a small buffer and BitConverter in host byte
 * order. Names and reserved areas are copied raw or decoded by dataHelper, and packed flag bytes
 * go to the toModel or toModelR of the matching Part types. No method checks data length, so a
 * short record throws from indexing or Array.Copy.
 */
using System;
using System.Linq;
using Model = DM037_V2.Model;

/// <summary>
/// 数据帧解码类
/// </summary>
public sealed class RadioDataParser
{
    /// <summary>
    /// Only state the parser holds; the zone, channel and phone-contact decoders use it to decode
    /// their 34-byte name fields and the phone id bytes. The other methods read nothing but their
    /// arguments, so calls may come in any order.
    /// </summary>
    private readonly RadioDataHelper dataHelper = new RadioDataHelper();

    /// <summary>
    /// 数据帧解码方法
    /// </summary>
    public RadioDataParser()
    {
    }

    /// <summary>
    /// 产品信息解码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_PRODUCT_INFO ParseProductInfo(byte[] data)
    {
        // The layout is 16 bytes: 8 device-info bytes, two 16-bit frequency bounds at offsets 8
        // and 10, then one byte each at 12 to 15 for firmware version, firmware modified version,
        // UI version and database version. Bytes past 15 are ignored, and a shorter array makes
        // Array.Copy or the index throw.
        var result = new Model.DBT_PRODUCT_INFO();

        int i = 0;

        // The device-info bytes are kept as a raw array and are not converted to any number.
        byte[] deviceInfo = new byte[8];
        result.ucnDeviceInfo = deviceInfo;
        System.Array.Copy(data, i, result.ucnDeviceInfo, 0, result.ucnDeviceInfo.Length);
        i += 8;

        byte[] buffer = new byte[2];
        // BitConverter reads in the host byte order, which is little-endian on usual platforms, so
        // the bytes 0x10 0x27 give 0x2710 = 10000.
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usRfFreqLow = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usRfFreqHigh = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // The firmware version byte at offset 12 is handed to FwVer.toModel, and whatever that
        // returns is stored in fwVer; the UI version at offset 14 goes through UIVer the same way.
        Model.FwVer fwVer = new Model.FwVer();
        result.fwVer = fwVer.toModel(data[i]);
        i += 1;

        result.usFwModifiedVer = data[i];
        i += 1;

        Model.UIVer uiVer = new Model.UIVer();
        result.uiVer = uiVer.toModel(data[i]);
        i += 1;

        // Offset 15 is the last byte read, and i is not advanced past it.
        result.usDataBaseVer = data[i];

        return result;
    }

    /// <summary>
    /// 设置身份信息解码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_IDENTITY_INFO ParseIdentityInfo(byte[] data)
    {
        // Fixed 160-byte layout: serial number at 0 to 15, zone cipher text at 16 to 31 and a
        // 128-byte zone signature at 32 to 159. Each part is copied verbatim into its own new
        // array.
        var result = new Model.DBT_IDENTITY_INFO();

        int i = 0;

        byte[] serialNumber = new byte[16];
        result.ucnSerialNumber = serialNumber;
        System.Array.Copy(data, i, result.ucnSerialNumber, 0, result.ucnSerialNumber.Length);
        i += 16;

        result.ucnZoneCipherText = new Byte[16];
        System.Array.Copy(data, i, result.ucnZoneCipherText, 0, result.ucnZoneCipherText.Length);
        i += 16;

        result.ucnZoneSignature = new Byte[128];
        // Bytes beyond 160 are ignored; with fewer than 160 bytes this copy throws.
        System.Array.Copy(data, i, result.ucnZoneSignature, 0, result.ucnZoneSignature.Length);

        return result;
    }

    /// <summary>
    /// 常规设置代码
    /// </summary>
    /// <param name="data">解码数据</param>
    /// <param name="isUnifiedStartFrequency">是否为DM037统一起始频率</param>
    /// <returns></returns>
    public Model.DBT_GS ParseGeneralSettings(byte[] data, bool isUnifiedStartFrequency)
    {
        // true selects the 67-byte layout that ends after GsPart2, false the 79-byte layout that
        // goes on to a date, time and time-zone block. Both fill the same DBT_GS type, so the time
        // fields stay as a new DBT_GS leaves them when the shorter layout is read.
        if (isUnifiedStartFrequency)
        {
            return ParseGeneralSettingsPwdFirst(data);
        }
        else
        {
            return ParseGeneralSettingsPwdLast(data);
        }
    }
    /// <summary>
    /// 常规设置代码(使用智能公网起始频率)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_GS ParseGeneralSettingsPwdLast(byte[] data)
    {
        // Reads a 79-byte record. The first 67 bytes match ParseGeneralSettingsPwdFirst byte for
        // byte: a 34-byte name, a 7-byte power-on password, single-byte settings and four preset
        // zone/channel entries. Offsets 67 to 78 add a reserved byte, a 16-bit ucTimeYear, and one
        // byte each for month, date, ucTimeClock, minute, second, GMT standard, the two difference
        // bytes and the time-zone id.
        var result = new Model.DBT_GS();

        int i = 0;

        // The name bytes stay raw here, whereas the zone and channel decoders pass their names
        // through dataHelper.
        byte[] nameBytes = new Byte[34];
        result.strDeviceName = nameBytes;
        System.Array.Copy(data, i, result.strDeviceName, 0, nameBytes.Length);
        i += 34;

        // The seven password bytes at offsets 34 to 40 are copied as they are, followed by the
        // error-count threshold at 41.
        byte[] pwdBytes = new Byte[7];
        result.ucPowerOnPwd = pwdBytes;
        System.Array.Copy(data, i, result.ucPowerOnPwd, 0, result.ucPowerOnPwd.Length);
        i += 7;

        result.ucPowerOnPwdErrCntThr = data[i];
        i += 1;

        // Offset 42 is a packed byte expanded by GSPart1.toModel; offset 66 feeds GSPart2 the same
        // way further down.
        Model.GSPart1 gsPart1 = new Model.GSPart1();
        result.GsPart1 = gsPart1.toModel(data[i]);
        i += 1;

        result.ucPowerSaveDelayTime = data[i];
        i += 1;

        result.ueLanguageType = data[i];
        i += 1;

        result.ucVoxLevel = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usVoxDelayTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usLowBatteryTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // Four preset entries start at offset 50, each a zone byte, a reserved byte and a 16-bit
        // channel: zone 1 at 50, channel 1 at 52-53, zone 2 at 54, and so on up to channel 4 at
        // 64-65.
        result.ucPresetZone1 = data[i];
        i += 1;

        result.ucReserve2 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel1 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone2 = data[i];
        i += 1;

        result.ucReserve3 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel2 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone3 = data[i];
        i += 1;

        result.ucReserve4 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel3 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone4 = data[i];
        i += 1;

        result.ucReserve5 = data[i];

        // Here the buffer is allocated before i steps past ucReserve5, unlike the three entries
        // above, but the offsets come out the same and channel 4 is still read from 64-65.
        buffer = new byte[2];
        i += 1;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel4 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        Model.GSPart2 gsPart2 = new Model.GSPart2();
        result.GsPart2 = gsPart2.toModel(data[i]);
        i += 1;

        result.ucReserve6 = data[i];
        i += 1;

        // The two-byte buffer from the channel-4 read is reused for the year; Array.Copy
        // overwrites both bytes before the conversion.
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucTimeYear = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucTimeMonth = data[i];
        i += 1;

        result.ucTimeDate = data[i];
        i += 1;

        result.ucTimeClock = data[i];
        i += 1;

        result.ucTimeMinute = data[i];
        i += 1;

        result.ucTimeSecond = data[i];
        i += 1;

        result.ucGMTStandard = data[i];
        i += 1;

        result.ucClockDiffenrence = data[i];
        i += 1;

        result.ucMinuteDiffenrence = data[i];
        i += 1;

        // Offset 78 is the last byte read. A record of only 67 bytes throws earlier, at the
        // ucReserve6 read from offset 67.
        result.ucTimeZoneID = data[i];

        return result;

    }

    /// <summary>
    /// 常规设置代码（使用老动态起始频率）
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_GS ParseGeneralSettingsPwdFirst(byte[] data)
    {
        // Reads exactly as ParseGeneralSettingsPwdLast does up to GsPart2 at offset 66, then
        // stops. The record needs 67 bytes, and the time fields of the result are never assigned.
        var result = new Model.DBT_GS();

        int i = 0;

        byte[] nameBytes = new Byte[34];
        result.strDeviceName = nameBytes;
        System.Array.Copy(data, i, result.strDeviceName, 0, nameBytes.Length);
        i += 34;

        byte[] pwdBytes = new Byte[7];
        result.ucPowerOnPwd = pwdBytes;
        System.Array.Copy(data, i, result.ucPowerOnPwd, 0, result.ucPowerOnPwd.Length);
        i += 7;

        result.ucPowerOnPwdErrCntThr = data[i];
        i += 1;

        Model.GSPart1 gsPart1 = new Model.GSPart1();
        result.GsPart1 = gsPart1.toModel(data[i]);
        i += 1;

        result.ucPowerSaveDelayTime = data[i];
        i += 1;

        result.ueLanguageType = data[i];
        i += 1;

        result.ucVoxLevel = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usVoxDelayTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usLowBatteryTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone1 = data[i];
        i += 1;

        result.ucReserve2 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel1 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone2 = data[i];
        i += 1;

        result.ucReserve3 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel2 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone3 = data[i];
        i += 1;

        result.ucReserve4 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel3 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucPresetZone4 = data[i];
        i += 1;

        result.ucReserve5 = data[i];
        i += 1;

        buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucPresetChannel4 = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        Model.GSPart2 gsPart2 = new Model.GSPart2();
        result.GsPart2 = gsPart2.toModel(data[i]);
        i += 1;

        return result;
    }

    /// <summary>
    /// UI提示代码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isVariant">是否为变体型号,是否对提示方式做调整</param>
    /// <returns></returns>
    public Model.DBT_UI_PROMPT ParseUiPrompt(byte[] data, bool isVariant)
    {
        // Reads 28 consecutive bytes with no multi-byte values. The packed bytes at offsets 0, 1,
        // 20, 21, 23, 26 and 27 go to UIPrompt1 through UIPrompt7, and every other byte is a
        // count, volume or time stored as read.
        var result = new Model.DBT_UI_PROMPT();

        int i = 0;

        Model.UIPrompt1 prompt1 = new Model.UIPrompt1();
        result.UiPrompt1 = prompt1.toModel(data[i]);
        i += 1;

        Model.UIPrompt2 prompt2 = new Model.UIPrompt2();
        result.UiPrompt2 = prompt2.toModel(data[i]);
        i += 1;

        // Offsets 2 to 19 hold the alert count, the speaker choice, thirteen volume bytes at 4 to
        // 16, the system voice indicator, speed level and backlight time, in that order.
        result.ucCallAlertCnt = data[i];
        i += 1;

        result.ucSelectSpeaker = data[i];
        i += 1;

        result.ucCallOutVol = data[i];
        i += 1;

        result.ucVoiceEndVol = data[i];
        i += 1;

        result.ucPrivateCallVol = data[i];
        i += 1;

        result.ucGroupCallVol = data[i];
        i += 1;

        result.ucCallEndVol = data[i];
        i += 1;

        result.ucSmsVol = data[i];
        i += 1;

        result.ucCallAlerVol = data[i];
        i += 1;

        result.ucPriorChannelVol = data[i];
        i += 1;

        result.ucSignalingSideVol = data[i];
        i += 1;

        result.ucButtonVol = data[i];
        i += 1;

        result.ucAlarmVol = data[i];
        i += 1;

        result.ucLowBatteryVol = data[i];
        i += 1;

        result.ucPowerOnOffVol = data[i];
        i += 1;

        result.ucSYSVoiceInd = data[i];
        i += 1;

        result.ucSpeedLevel = data[i];
        i += 1;

        result.ucBacklightTime = data[i];
        i += 1;

        Model.UIPrompt3 prompt3 = new Model.UIPrompt3();
        result.UiPrompt3 = prompt3.toModel(data[i]);
        i += 1;

        Model.UIPrompt4 prompt4 = new Model.UIPrompt4();
        result.UiPrompt4 = prompt4.toModel(data[i]);
        i += 1;

        result.ucCovertMode = data[i];
        i += 1;

        Model.UIPrompt5 prompt5 = new Model.UIPrompt5();
        result.UiPrompt5 = prompt5.toModel(data[i]);
        i += 1;

        result.ucAutoKeyLock = data[i];
        i += 1;

        result.ucAutoKeyLockDelayTime = data[i];
        i += 1;

        Model.UIPrompt6 prompt6 = new Model.UIPrompt6();
        // Only the byte at offset 26 depends on isVariant: a variant model decodes it with
        // UIPrompt6.toModelR, and every other byte is read the same way for both.
        if (isVariant)
        {
            result.UiPrompt6 = prompt6.toModelR(data[i]);
        }
        else
        {
            result.UiPrompt6 = prompt6.toModel(data[i]);
        }
        i += 1;

        Model.UIPrompt7 prompt7 = new Model.UIPrompt7();
        // Offset 27 is the final byte, and i is not advanced after it.
        result.UiPrompt7 = prompt7.toModel(data[i]);
        return result;
    }

    /// <summary>
    /// 按键操作代码(五组一键通)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_BUTTON ParseButtonsFiveTouch(byte[] data)
    {
        // Decodes a 60-byte button record. It starts with a 16-bit long-press duration at 0-1,
        // then eighteen short/long press bytes at 2 to 19 for F1 to F5 and the confirm, backward,
        // dial and handoff keys. Five 8-byte one-touch entries follow at offsets 20, 28, 36, 44
        // and 52.
        var result = new Model.DBT_BUTTON();

        var i = 0;

        byte[] buffer = new byte[2];

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucF1ShortPress = data[i];
        i += 1;

        result.ucF1LongPress = data[i];
        i += 1;

        result.ucF2ShortPress = data[i];
        i += 1;

        result.ucF2LongPress = data[i];
        i += 1;

        result.ucF3ShortPress = data[i];
        i += 1;

        result.ucF3LongPress = data[i];
        i += 1;

        result.ucF4ShortPress = data[i];
        i += 1;

        result.ucF4LongPress = data[i];
        i += 1;

        result.ucF5ShortPress = data[i];
        i += 1;

        result.ucF5LongPress = data[i];
        i += 1;

        result.ucConfirmKeyShortPress = data[i];
        i += 1;

        result.ucConfirmKeyLongPress = data[i];
        i += 1;

        result.ucBackwardKeyShortPress = data[i];
        i += 1;

        result.ucBackwardKeyLongPress = data[i];
        i += 1;

        result.ucDialKeyShortPress = data[i];
        i += 1;

        result.ucDialKeyLongPress = data[i];
        i += 1;

        result.ucHandoffKeyShortPress = data[i];
        i += 1;

        result.ucHandoffKeyLongPress = data[i];
        i += 1;

        Model.DB_ONE_TOUCH_ACCESS_NUM oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

        // The array has 17 slots, but only slots 0 to 4 are filled here; slots 5 to 16 stay null
        // unless the caller fills them, as ParseButtonsLegacy does.
        result.tnOneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM[17];

        buffer = new byte[2];

        for (int k = 0; k < 5; k++)
        {
            // Each entry is first copied out and then decoded from its own offsets: bytes 0-1
            // contact id, 2 call mode, 3 call type, 4 preset SMS id, 5-7 reserved. For example, k
            // = 3 copies data[44..51].
            byte[] entry = new byte[8];

            Array.Copy(data, i, entry, 0, entry.Length);

            buffer = new byte[2];
            oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

            Array.Copy(entry, 0, buffer, 0, buffer.Length);
            oneTouch.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            oneTouch.ucCallMode = entry[2];
            oneTouch.ucCallType = entry[3];
            oneTouch.ucPresetSmsId = entry[4];

            oneTouch.ucReserve = new Byte[3];

            Array.Copy(entry, 5, oneTouch.ucReserve, 0, oneTouch.ucReserve.Length);

            result.tnOneTouch[k] = oneTouch;

            // Stepping by exactly 8 keeps the next entry aligned; a record shorter than 60 bytes
            // throws in the copy above.
            i += 8;
        }
        return result;
    }

    /// <summary>
    /// 按键操作代码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isBp">是否为BP型号</param>
    /// <returns></returns>
    public Model.DBT_BUTTON ParseButtons(byte[] data, bool isBp)
    {
        // isBp picks the 160-byte layout with two extra key settings and 17 one-touch entries;
        // otherwise the legacy decoder chooses a layout by length.
        if (isBp)
            return ParseButtonsFull(data);
        else
        {
            return ParseButtonsLegacy(data);
        }
    }
    /// <summary>
    /// 按键操作代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_BUTTON ParseButtonsLegacy(byte[] data)
    {
        // The two layouts are told apart by length alone. A 64- or 65-byte record is read with the
        // five-entry decoder and padded to 17 entries. Any other length is read in the same field
        // order into a 5-slot array.
        var result = new Model.DBT_BUTTON();

        if (data.Length == 64 || data.Length == 65) // DM037_V2.0.9A和DM037_V2.0.9A地址数组长度都是17
        {
            // ParseButtonsFiveTouch reads only the first 60 bytes, so the 4 or 5 trailing bytes of
            // such a record are ignored.
            result = ParseButtonsFiveTouch(data);
            // The padding entry marks empty slots with all-ones values (0xFFFF for the id, 0xFF
            // for mode, type and SMS id) and three zero reserve bytes. One object is placed in
            // every slot from 5 to 16, so a change made through one slot shows in all twelve.
            var emptyTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();
            emptyTouch.usDstDContackId = 0XFFFF;
            emptyTouch.ucCallMode = 0XFF;
            emptyTouch.ucCallType = 0XFF;
            emptyTouch.ucPresetSmsId = 0XFF;
            emptyTouch.ucReserve = new byte[3];

            for (int k = 5; k < 17; k++)
            {
                result.tnOneTouch[k] = emptyTouch; // 装载数据
            }
            return result;
        }

        // From here the record must hold at least 60 bytes, and bytes past 60 are ignored.
        var i = 0;

        byte[] buffer = new byte[2];

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucF1ShortPress = data[i];
        i += 1;

        result.ucF1LongPress = data[i];
        i += 1;

        result.ucF2ShortPress = data[i];
        i += 1;

        result.ucF2LongPress = data[i];
        i += 1;

        result.ucF3ShortPress = data[i];
        i += 1;

        result.ucF3LongPress = data[i];
        i += 1;

        result.ucF4ShortPress = data[i];
        i += 1;

        result.ucF4LongPress = data[i];
        i += 1;

        result.ucF5ShortPress = data[i];
        i += 1;

        result.ucF5LongPress = data[i];
        i += 1;

        result.ucConfirmKeyShortPress = data[i];
        i += 1;

        result.ucConfirmKeyLongPress = data[i];
        i += 1;

        result.ucBackwardKeyShortPress = data[i];
        i += 1;

        result.ucBackwardKeyLongPress = data[i];
        i += 1;

        result.ucDialKeyShortPress = data[i];
        i += 1;

        result.ucDialKeyLongPress = data[i];
        i += 1;

        result.ucHandoffKeyShortPress = data[i];
        i += 1;

        result.ucHandoffKeyLongPress = data[i];
        i += 1;

        Model.DB_ONE_TOUCH_ACCESS_NUM oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

        // This path builds a five-slot array, unlike the 17 slots of the other two decoders, so
        // indexing slot 5 or above on it throws.
        result.tnOneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM[5];

        buffer = new byte[2];

        // Same entry layout as ParseButtonsFiveTouch: 8 bytes each from offset 20, where entry k
        // starts at 20 + 8k.
        for (int k = 0; k < 5; k++)
        {
            byte[] entry = new byte[8];

            Array.Copy(data, i, entry, 0, entry.Length);

            buffer = new byte[2];
            oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

            Array.Copy(entry, 0, buffer, 0, buffer.Length);
            oneTouch.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            oneTouch.ucCallMode = entry[2];
            oneTouch.ucCallType = entry[3];
            oneTouch.ucPresetSmsId = entry[4];

            oneTouch.ucReserve = new Byte[3];

            Array.Copy(entry, 5, oneTouch.ucReserve, 0, oneTouch.ucReserve.Length);

            result.tnOneTouch[k] = oneTouch;

            i += 8;
        }
        return result;
    }

    /// <summary>
    /// 按键操作代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_BUTTON ParseButtonsFull(byte[] data)
    {
        // BP
        var result = new Model.DBT_BUTTON();

        // BP layout: long-press duration at 0-1, emergency exit duration at 2-3, default keypad
        // input at 4 and knob function at 5. The eighteen key bytes follow at 6 to 23, then
        // seventeen 8-byte one-touch entries from 24. The record needs 24 + 17 × 8 = 160 bytes.
        var i = 0;

        byte[] buffer = new byte[2];

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usLongPressDuration = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // The two-byte buffer is reused, and the copy overwrites it fully before the conversion.
        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usEmerExitDuration = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucDefKeyPadInput = data[i];
        i += 1;

        result.ucDefKnobFunction = data[i];
        i += 1;

        result.ucF1ShortPress = data[i];
        i += 1;

        result.ucF1LongPress = data[i];
        i += 1;

        result.ucF2ShortPress = data[i];
        i += 1;

        result.ucF2LongPress = data[i];
        i += 1;

        result.ucF3ShortPress = data[i];
        i += 1;

        result.ucF3LongPress = data[i];
        i += 1;

        result.ucF4ShortPress = data[i];
        i += 1;

        result.ucF4LongPress = data[i];
        i += 1;

        result.ucF5ShortPress = data[i];
        i += 1;

        result.ucF5LongPress = data[i];
        i += 1;

        result.ucConfirmKeyShortPress = data[i];
        i += 1;

        result.ucConfirmKeyLongPress = data[i];
        i += 1;

        result.ucBackwardKeyShortPress = data[i];
        i += 1;

        result.ucBackwardKeyLongPress = data[i];
        i += 1;

        result.ucDialKeyShortPress = data[i];
        i += 1;

        result.ucDialKeyLongPress = data[i];
        i += 1;

        result.ucHandoffKeyShortPress = data[i];
        i += 1;

        result.ucHandoffKeyLongPress = data[i];
        i += 1;

        Model.DB_ONE_TOUCH_ACCESS_NUM oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

        result.tnOneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM[17];

        buffer = new byte[2];

        // All 17 slots are read from data here, so no padding is needed. Entry k starts at 24 +
        // 8k; the last one, k = 16, starts at 152.
        for (int k = 0; k < 17; k++)
        {
            byte[] entry = new byte[8];

            Array.Copy(data, i, entry, 0, entry.Length);

            buffer = new byte[2];
            oneTouch = new Model.DB_ONE_TOUCH_ACCESS_NUM();

            Array.Copy(entry, 0, buffer, 0, buffer.Length);
            oneTouch.usDstDContackId = BitConverter.ToUInt16(buffer, 0);
            oneTouch.ucCallMode = entry[2];
            oneTouch.ucCallType = entry[3];
            oneTouch.ucPresetSmsId = entry[4];

            oneTouch.ucReserve = new Byte[3];

            Array.Copy(entry, 5, oneTouch.ucReserve, 0, oneTouch.ucReserve.Length);

            result.tnOneTouch[k] = oneTouch;

            i += 8;
        }
        return result;
    }
    /// <summary>
    /// 菜单操作代码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isVariant">是否为变体型号</param>
    /// <param name="isBp">是否为BP型号</param>
    /// <returns></returns>
    public Model.DBT_MENU ParseMenu(byte[] data, bool isVariant, bool isBp)
    {
        // Reads a 32-byte menu record, one byte per field. Visibility bytes are stored as read,
        // and packed bytes go to MenuPart1 through MenuPart21. The flags change only how offsets
        // 6, 30 and 31 are decoded.
        var result = new Model.DBT_MENU();

        int i = 0;

        // A single byte is stored in usMenuHoldTime, so its value ranges from 0 to 255.
        result.usMenuHoldTime = data[i];
        i += 1;

        result.ucSettingVisible = data[i];
        i += 1;

        Model.MenuPart1 menuPart1 = new Model.MenuPart1();
        result.menuPart1 = menuPart1.toModel(data[i]);
        i += 1;

        Model.MenuPart2 menuPart2 = new Model.MenuPart2();
        result.menuPart2 = menuPart2.toModel(data[i]);
        i += 1;

        Model.MenuPart3 menuPart3 = new Model.MenuPart3();
        result.menuPart3 = menuPart3.toModel(data[i]);
        i += 1;

        Model.MenuPart4 menuPart4 = new Model.MenuPart4();
        result.menuPart4 = menuPart4.toModel(data[i]);
        i += 1;

        Model.MenuPart5 menuPart5 = new Model.MenuPart5();
        // Variant and BP models both decode offset 6 with MenuPart5.toModelR; only the standard
        // model uses toModel.
        if (isVariant || isBp)
        {
            result.menuPart5 = menuPart5.toModelR(data[i]);
        }
        else
        {
            result.menuPart5 = menuPart5.toModel(data[i]);
        }
        i += 1;

        result.ucZoneVisible = data[i];
        i += 1;

        Model.MenuPart6 menuPart6 = new Model.MenuPart6();
        result.menuPart6 = menuPart6.toModel(data[i]);
        i += 1;


        Model.MenuPart7 menuPart7 = new Model.MenuPart7();
        result.menuPart7 = menuPart7.toModel(data[i]);
        i += 1;

        result.ucAccessory = data[i];
        i += 1;

        Model.MenuPart8 menuPart8 = new Model.MenuPart8();
        result.menuPart8 = menuPart8.toModel(data[i]);
        i += 1;

        Model.MenuPart9 menuPart9 = new Model.MenuPart9();
        result.menuPart9 = menuPart9.toModel(data[i]);
        i += 1;

        Model.MenuPart10 menuPart10 = new Model.MenuPart10();
        result.menuPart10 = menuPart10.toModel(data[i]);
        i += 1;

        result.ucContactVisible = data[i];
        i += 1;

        result.ucFrequentContactVisible = data[i];
        i += 1;

        Model.MenuPart11 menuPart11 = new Model.MenuPart11();
        result.menuPart11 = menuPart11.toModel(data[i]);
        i += 1;

        result.ucContactListVisible = data[i];
        i += 1;

        Model.MenuPart12 menuPart12 = new Model.MenuPart12();
        result.menuPart12 = menuPart12.toModel(data[i]);
        i += 1;

        result.ucContactAddVisible = data[i];
        i += 1;

        Model.MenuPart13 menuPart13 = new Model.MenuPart13();
        result.menuPart13 = menuPart13.toModel(data[i]);
        i += 1;

        Model.MenuPart14 menuPart14 = new Model.MenuPart14();
        result.menuPart14 = menuPart14.toModel(data[i]);
        i += 1;

        Model.MenuPart15 menuPart15 = new Model.MenuPart15();
        result.menuPart15 = menuPart15.toModel(data[i]);
        i += 1;

        Model.MenuPart16 menuPart16 = new Model.MenuPart16();
        result.menuPart16 = menuPart16.toModel(data[i]);
        i += 1;

        result.uc2ToneContactVisible = data[i];
        i += 1;

        Model.MenuPart17 menuPart17 = new Model.MenuPart17();
        result.menuPart17 = menuPart17.toModel(data[i]);
        i += 1;

        result.uc5ToneContactVisible = data[i];
        i += 1;


        Model.MenuPart18 menuPart18 = new Model.MenuPart18();
        result.menuPart18 = menuPart18.toModel(data[i]);
        i += 1;

        result.ubEncryptVisible = data[i];
        i += 1;

        Model.MenuPart19 menuPart19 = new Model.MenuPart19();
        result.menuPart19 = menuPart19.toModel(data[i]);
        i += 1;

        // Offset 30 is read as MenuPart20 by BP and standard models and as MenuPart21 by the
        // variant. isBp is tested first, so a record flagged both ways is handled as BP.
        if (isBp)
        {
            Model.MenuPart20 menuPart20 = new Model.MenuPart20();
            result.menuPart20 = menuPart20.toModel(data[i]);
        }
        else if (isVariant)
        {
            Model.MenuPart21 menuPart21 = new Model.MenuPart21();
            result.menuPart21 = menuPart21.toModel(data[i]);
        }
        else
        {
            Model.MenuPart20 menuPart20 = new Model.MenuPart20();
            result.menuPart20 = menuPart20.toModel(data[i]);
        }

        i += 1;

        // At offset 31 only BP reads a second packed byte, into MenuPart21, while the others keep
        // the byte in ucReserve. As a result, BP fills both menuPart20 and menuPart21, the variant
        // fills only menuPart21, and the standard model fills only menuPart20.
        if (isBp)
        {
            Model.MenuPart21 menuPart21 = new Model.MenuPart21();
            result.menuPart21 = menuPart21.toModel(data[i]);
        }
        else
        {
            result.ucReserve = data[i];
        }

        return result;
    }

    /// <summary>
    /// GPS配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_GPS ParseGpsV1(byte[] data)
    {
        // Reads a 44-byte GPS record. Mode is at 0 and navigation at 1. Time-zone setting, speed
        // unit, update duration, a packed GPSPart1 byte and the PTT and link counts take 2 to 7. A
        // 16-bit distance gap sits at 8-9, day, hour, minute and second gaps at 10 to 13, and a
        // 25-byte check command at 14 to 38. The data-condense flag is at 39 and a 32-bit control
        // center id at 40 to 43.
        Model.DBT_GPS result = new Model.DBT_GPS();

        int i = 0;

        result.ucGpsMode = data[i];
        i += 1;

        result.ucNavigation = data[i];
        // Navigation values above 2 are forced to 0, so the stored value is always 0, 1 or 2: a
        // raw 3 or 0xFF reads back as 0, while a raw 2 stays 2.
        if (result.ucNavigation > 2)
        {
            result.ucNavigation = 0;
        }

        i += 1;

        result.ucTimeZoneSet = data[i];
        i += 1;

        result.ucSpeedUnit = data[i];
        i += 1;

        result.ucGpsUpdateDuration = data[i];
        i += 1;

        Model.GPSPart1 gpsPart1 = new Model.GPSPart1();
        result.gpsPart1 = gpsPart1.toModel(data[i]);
        i += 1;

        result.ucPttCnt = data[i];
        i += 1;

        result.ucLinkCnt = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucDistanceGap = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucDayGap = data[i];
        i += 1;

        result.ucHourGap = data[i];
        i += 1;

        result.ucMinGap = data[i];
        i += 1;

        result.ucSecondGap = data[i];
        i += 1;

        // The 25 check-command bytes are kept raw; changing this length would shift the two fields
        // that follow.
        result.ucnCheckCmd = new Byte[25];
        System.Array.Copy(data, i, result.ucnCheckCmd, 0, result.ucnCheckCmd.Length);
        i += 25;

        result.ubDataCondense = data[i];
        i += 1;

        buffer = new byte[4];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        // The control center id is read into a fresh 4-byte buffer, and i is not advanced, so
        // nothing past offset 43 is read.
        result.ulCtlCenterId = BitConverter.ToUInt32(buffer, 0);
        return result;
    }

    /// <summary>
    /// GPS配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_GPS ParseGpsV2(byte[] data)
    {
        // Same 44-byte prefix as ParseGpsV1 except offset 1, which becomes ucTimeZoneId.
        // Navigation moves to a 45th byte at offset 44, after the control center id. A 44-byte
        // record that ParseGpsV1 accepts therefore throws at that last read here.
        Model.DBT_GPS result = new Model.DBT_GPS();

        int i = 0;

        result.ucGpsMode = data[i];
        i += 1;

        result.ucTimeZoneId = data[i];
        i += 1;

        result.ucTimeZoneSet = data[i];
        i += 1;

        result.ucSpeedUnit = data[i];
        i += 1;

        result.ucGpsUpdateDuration = data[i];
        i += 1;

        Model.GPSPart1 gpsPart1 = new Model.GPSPart1();
        result.gpsPart1 = gpsPart1.toModel(data[i]);
        i += 1;

        result.ucPttCnt = data[i];
        i += 1;

        result.ucLinkCnt = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucDistanceGap = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucDayGap = data[i];
        i += 1;

        result.ucHourGap = data[i];
        i += 1;

        result.ucMinGap = data[i];
        i += 1;

        result.ucSecondGap = data[i];
        i += 1;

        result.ucnCheckCmd = new Byte[25];
        System.Array.Copy(data, i, result.ucnCheckCmd, 0, result.ucnCheckCmd.Length);
        i += 25;

        result.ubDataCondense = data[i];
        i += 1;

        buffer = new byte[4];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ulCtlCenterId = BitConverter.ToUInt32(buffer, 0);
        i += 4;

        // Navigation gets the same clamp as in ParseGpsV1: any raw value above 2 is stored as 0.
        result.ucNavigation = data[i];
        if (result.ucNavigation > 2)
        {
            result.ucNavigation = 0;
        }
        return result;
    }

    /// <summary>
    /// 巡逻更新代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_PATROL_UPDATE ParsePatrolUpdate(byte[] data)
    {
        // Nothing is decoded. The result keeps a reference to the caller's array itself, so later
        // changes to data show through ucReversed, and a null data gives a null field.
        var result = new Model.DBT_PATROL_UPDATE
        {
            ucReversed = data
        };
        return result;
    }

    /// <summary>
    /// 语音录制代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_VOICE_RECORDING ParseVoiceRecording(byte[] data)
    {
        // Reads a 32-bit record id at 0-3 and a 32-bit content length at 4-7, then copies every
        // remaining byte as content. The record must hold at least 8 bytes.
        var result = new Model.DBT_VOICE_RECORDING();

        int i = 0;

        byte[] buffer = new byte[4];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ulVoiceRecId = BitConverter.ToUInt32(buffer, 0);
        i += 4;

        // The four-byte buffer is reused for the length, and the copy overwrites it first.
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ulContentLen = BitConverter.ToUInt32(buffer, 0);
        i += 4;

        // The content size comes from data.Length minus 8, not from ulContentLen. A 108-byte array
        // yields 100 content bytes whatever ulContentLen says, and exactly 8 bytes gives an empty
        // array.
        buffer = new byte[data.Length - i];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.pulContent = buffer;

        return result;
    }

    /// <summary>
    /// GPIO配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_GPIO ParseGpio(byte[] data)
    {
        // Three single-byte settings at offsets 0, 1 and 2, stored as read; a shorter array throws
        // on indexing.
        var result = new Model.DBT_GPIO();

        int i = 0;
        result.Busy = data[i];
        i += 1;

        result.PTT = data[i];
        i += 1;

        result.BackToBack = data[i];
        i += 1;

        return result;
    }

    /// <summary>
    /// 遥测配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_TELEMETRY ParseTelemetry(byte[] data)
    {
        // Decodes nine fixed 44-byte elements laid end to end, 396 bytes in all. Each element is
        // copied into its own buffer and built by DBT_TELEMETRY_ELEMENT.ToModel.
        byte[] buffer;
        int offset = 0;
        var result = new Model.DBT_TELEMETRY();

        Model.DBT_TELEMETRY_ELEMENT[] elements = new Model.DBT_TELEMETRY_ELEMENT[9];
        result.Telemetrys = elements;

        for (int k = 0; k < 9; k++)
        {
            buffer = new byte[44];
            // Element k starts at 44k; the last one, k = 8, spans bytes 352 to 395.
            Array.Copy(data, offset, buffer, 0, buffer.Length);

            Model.DBT_TELEMETRY_ELEMENT element = new Model.DBT_TELEMETRY_ELEMENT();

            // The array slot receives whatever ToModel returns for this element's 44 bytes.
            result.Telemetrys[k] = element.ToModel(buffer);

            offset += 44;
        }
        return result;
    }

    /// <summary>
    /// 单人工作配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_WORK_ALONE ParseWorkAlone(byte[] data)
    {
        // Four single-byte fields at offsets 0 to 3, stored as read with no range checks.
        var result = new Model.DBT_WORK_ALONE();

        int i = 0;

        result.ucWorkAlone = data[i];
        i += 1;

        result.ucWorkAloneResponseTime = data[i];
        i += 1;

        result.ucWorkAloneReminderTime = data[i];
        i += 1;

        result.ucWorkAloneResponseOper = data[i];

        return result;
    }

    /// <summary>
    /// 报警设置（呼出）代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_DALARM ParseDigitalAlarm(byte[] data)
    {
        // Decodes a 52-byte alarm record. Ten single-byte settings take 0 to 9 and two reserved
        // bytes 10-11. A 16-bit revert channel id sits at 12-13, a 34-byte raw name at 14 to 47,
        // the priority alarm call byte at 48 and three reserved bytes at 49 to 51.
        var result = new Model.DBT_DALARM();

        int i = 0;

        result.ucDAlarmId = data[i];
        i += 1;

        result.ucAlarmType = data[i];
        i += 1;

        result.ucAlarmMode = data[i];
        i += 1;

        result.ucAutoCallEnable = data[i];
        i += 1;

        result.ucAlarmCallCount = data[i];
        i += 1;

        result.ucHotRecvDuration = data[i];
        i += 1;

        result.ucHotMicDuration = data[i];
        i += 1;

        result.ucImpoliteTryNum = data[i];
        i += 1;

        result.ucPoliteTryNum = data[i];
        i += 1;

        result.ucLocalBeep = data[i];
        i += 1;

        result.ucReserve = new Byte[2];
        System.Array.Copy(data, i, result.ucReserve, 0, result.ucReserve.Length);
        i += 2;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.strName = new Byte[34];
        System.Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        result.bPriorityAlarmCall = data[i];
        i += 1;

        result.ucReserve1 = new Byte[3];
        System.Array.Copy(data, i, result.ucReserve1, 0, result.ucReserve1.Length);

        return result;
    }

    /// <summary>
    /// 报警设置（接听）代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_AALARM ParseAnalogAlarm(byte[] data)
    {
        // Decodes a 56-byte alarm record. The first nine bytes, the revert channel at 12-13 and
        // the name at 14 to 47 sit where ParseDigitalAlarm has them. Bytes 9 to 11 are kept as
        // ucReversed here, and eight single-byte analog fields follow at 48 to 55.
        var result = new Model.DBT_AALARM();

        int i = 0;

        result.ucAAlarmId = data[i];
        i += 1;

        result.ucAlarmType = data[i];
        i += 1;

        result.ucAlarmMode = data[i];
        i += 1;

        result.ucAutoCallEnable = data[i];
        i += 1;

        result.ucAlarmCallCount = data[i];
        i += 1;

        result.ucHotRecvDuration = data[i];
        i += 1;

        result.ucHotMicDuration = data[i];
        i += 1;

        result.ucImpoliteTryNum = data[i];
        i += 1;

        result.ucPoliteTryNum = data[i];
        i += 1;

        // These three bytes take the place of the digital record's ucLocalBeep and two reserved
        // bytes, so both alarm layouts keep the revert channel at offset 12.
        result.ucReversed = new Byte[3];
        System.Array.Copy(data, i, result.ucReversed, 0, result.ucReversed.Length);
        i += 3;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usRevertChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.strName = new Byte[34];
        System.Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        result.ucAlarmSignalType = data[i];
        i += 1;

        result.ucAlarmTelegram = data[i];
        i += 1;

        result.ucAlarmDuration = data[i];
        i += 1;

        result.ucAlarmCount = data[i];
        i += 1;

        result.ucLocalAlarmEnable = data[i];
        i += 1;

        result.ucAlarmSqMode = data[i];
        i += 1;

        result.ucBgToneEnable = data[i];
        i += 1;

        result.ucReserve1 = data[i];

        return result;
    }

    /// <summary>
    /// 扫描基础代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_SCAN_BASIC ParseScanBasic(byte[] data)
    {
        // Reads two 16-bit values: the scan hold time at 0-1 and the sample time at 2-3, using one
        // reused two-byte buffer.
        var result = new Model.DBT_SCAN_BASIC();

        int i = 0;

        byte[] buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usScanHoldTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        ushort sampleTime = BitConverter.ToUInt16(buffer, 0);
        // The sample time is raised to at least 200: a raw 150 is stored as 200, and a raw 500
        // stays 500. The hold time gets no such floor.
        if (sampleTime < 200)
        {
            sampleTime = 200;
        }
        result.usScanSampleTime = sampleTime;

        return result;
    }

    /// <summary>
    /// 扫描设置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_SCAN ParseScan(byte[] data)
    {
        // Decodes an 80-byte scan list. The id and acknowledge byte take 0-1. A 16-bit hold time
        // and three 16-bit channel ids (first and second priority, transmit) take 2 to 9, and
        // sixteen 16-bit channel ids take 10 to 41. A 34-byte raw name follows at 42 to 75, then
        // the channel count at 76 and three reserved bytes.
        var result = new Model.DBT_SCAN();

        int i = 0;

        result.ucScanId = data[i];
        i += 1;

        result.ucBeAck = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usScanHoldTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usFirstPriChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usSecondPriChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usTxChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // All sixteen slots are always read, and slot k sits at 10 + 2k.
        result.usnChArray = new ushort[16];
        for (int k = 0; k < 16; k++)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usnChArray[k] = BitConverter.ToUInt16(buffer, 0);
            i += 2;
        }

        result.strName = new Byte[34];
        System.Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        // ucChNum comes after the array and does not limit how many slots were read above.
        result.ucChNum = data[i];
        i += 1;

        result.ucReserve = new Byte[3];
        System.Array.Copy(data, i, result.ucReserve, 0, result.ucReserve.Length);

        return result;
    }

    /// <summary>
    /// 漫游基础代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_ROAM_BASIC ParseRoamBasic(byte[] data)
    {
        // Five single-byte roaming settings at 0 to 4 followed by three reserved bytes, eight
        // bytes in all.
        var result = new Model.DBT_ROAM_BASIC();

        int i = 0;

        result.ucActiveSiteSearch = data[i];
        i += 1;

        result.ucSiteSearchTime = data[i];
        i += 1;

        result.ucRssiCheckTime = data[i];
        i += 1;

        result.ucAutoRoamSearchTime = data[i];
        i += 1;

        result.ucAutoRoamSleepTime = data[i];
        i += 1;

        result.ucReserve = new Byte[3];
        System.Array.Copy(data, i, result.ucReserve, 0, result.ucReserve.Length);

        return result;
    }

    /// <summary>
    /// 漫游设置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_ROAM ParseRoam(byte[] data)
    {
        // Decodes a 72-byte roam list. Id, RSSI threshold, channel count and a reserved byte take
        // 0 to 3. Sixteen 16-bit channel ids take 4 to 35, followed by a 34-byte raw name at 36 to
        // 69 and two reserved bytes.
        var result = new Model.DBT_ROAM();

        int i = 0;

        result.ucRoamId = data[i];
        i += 1;

        result.ucRssiThreshold = data[i];
        i += 1;

        result.ucChNum = data[i];
        i += 1;

        result.ucReserve = data[i];
        i += 1;

        result.usnChArray = new ushort[16];

        byte[] buffer = new byte[2];

        // As with scan lists, all sixteen ids are read regardless of ucChNum, and slot k is at 4 +
        // 2k.
        for (int k = 0; k < 16; k++)
        {
            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usnChArray[k] = BitConverter.ToUInt16(buffer, 0);
            i += 2;
        }

        result.strName = new Byte[34];
        System.Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        result.ucReserve2 = new Byte[2];
        System.Array.Copy(data, i, result.ucReserve2, 0, result.ucReserve2.Length);

        return result;
    }

    /// <summary>
    /// 中继基础代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_DMR_BASIC ParseDmrBasic(byte[] data)
    {
        // Decodes a 40-byte record. The while loop runs exactly once because of the break at its
        // end. Radio id and repeater id are 32-bit values at 0-3 and 4-7, and three 16-bit times
        // follow at 8 to 13. Single bytes take 14 to 16, a packed DMR_BASICPart2 byte sits at 20
        // and a 16-byte key at 24 to 39.
        var result = new Model.DBT_DMR_BASIC();

        int i = 0;

        byte[] buffer = new byte[4];

        while (true)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ulRadioId = BitConverter.ToUInt32(buffer, 0);
            i += 4;

            var repeaterBuffer = new Byte[4];
            System.Array.Copy(data, i, repeaterBuffer, 0, repeaterBuffer.Length);
            result.ulRepeatorId = BitConverter.ToUInt32(repeaterBuffer, 0);
            i += 4;

            // The buffer shrinks from 4 to 2 bytes here for the three 16-bit fields.
            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usTxPreambleDuration = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usTAGroupCallHangTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usTAPrivateCallHangTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucRemoteMonitorDuration = data[i];
            i += 1;

            // Offset 15 is a packed byte expanded by DMR_BASICPart1.toModel.
            Model.DMR_BASICPart1 basicPart1 = new Model.DMR_BASICPart1();
            result.DMR_BASICPart1 = basicPart1.toModel(data[i]);
            i += 1;

            result.ucCallPriorLevel = data[i];
            i += 1;

            // Bytes 17 to 19 are skipped without being stored, so the next packed byte is at
            // offset 20.
            i += 3;

            Model.DMR_BASICPart2 basicPart2 = new Model.DMR_BASICPart2();
            result.DMR_BASICPart2 = basicPart2.toModel(data[i]);
            i += 1;

            // Bytes 21 to 23 are skipped as well, which puts the 16-byte authentication key at 24
            // to 39.
            i += 3;

            result.ucAuthenticationKey = new Byte[16];
            System.Array.Copy(data, i, result.ucAuthenticationKey, 0, result.ucAuthenticationKey.Length);

            break;
        }

        return result;
    }

    /// <summary>
    /// 中继空中加密秘钥代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_DMR_ENCRYPT_KEY ParseDmrEncryptKey(byte[] data)
    {
        // Only offset 0 is read. ucReserve becomes a new zero-filled three-byte array, and bytes 1
        // to 3 of data are not copied into it.
        var result = new Model.DBT_DMR_ENCRYPT_KEY();

        int i = 0;

        result.ubEncryptEnable = data[i];
        i += 1;

        result.ucReserve = new Byte[3];

        i += 3;

        return result;
    }

    /// <summary>
    /// 组呼群组代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_DCG ParseDcg(byte[] data)
    {
        // Decodes a group record: id at 0, a reserved byte at 1, a 34-byte raw name at 2 to 35,
        // then ChannelLimits.iMaxDcgContact 16-bit contact ids from offset 36. The record needs 36
        // + 2 × iMaxDcgContact bytes, and the array length always equals that constant.
        var result = new Model.DBT_DCG();

        int i = 0;

        result.ucDcgId = data[i];
        i += 1;

        result.ucReserve = data[i];
        i += 1;

        result.strName = new Byte[34];
        System.Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        result.usnContactArray = new ushort[ChannelLimits.iMaxDcgContact];

        byte[] buffer = new byte[2];

        // Contact k sits at 36 + 2k, so with a limit of 16 the last contact would be read from
        // 66-67.
        for (int k = 0; k < ChannelLimits.iMaxDcgContact; k++)
        {
            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usnContactArray[k] = BitConverter.ToUInt16(buffer, 0);
            i += 2;
        }

        return result;
    }

    /// <summary>
    /// 数字联系人代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_DCONTACT ParseDigitalContact(byte[] data)
    {
        // Decodes a 44-byte contact: a 16-bit contact id at 0-1, a 16-bit sort id at 2-3, a 32-bit
        // caller id at 4 to 7, a 34-byte raw name at 8 to 41, the in-use byte at 42 and a flag
        // byte at 43. The loop runs once and exits at its break.
        var result = new Model.DBT_DCONTACT();

        var i = 0;

        var buffer = new byte[2];

        while (true)
        {
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usContactId = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usSortId = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            // A separate 4-byte buffer holds the caller id, so the 2-byte buffer stays sized for
            // the two 16-bit reads above.
            var callerBuffer = new byte[4];
            Array.Copy(data, i, callerBuffer, 0, callerBuffer.Length);
            result.ulCallerId = BitConverter.ToUInt32(callerBuffer, 0);
            i += 4;

            var nameBytes = new byte[34];
            Array.Copy(data, i, nameBytes, 0, nameBytes.Length);
            result.strName = nameBytes;
            i += 34;

            result.ubInUse = data[i];
            i += 1;

            // Only a byte value of 1 gives true; 0, 0xFF or any other value gives false.
            result.ubJson = (data[i] == 1);

            break;
        }

        return result;
    }

    /// <summary>
    /// 接收组列表代码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isVariant">是否为变体型号</param>
    /// <param name="isBp">为BP型号</param>
    /// <returns></returns>
    public Model.DBT_RX_GROUP_LIST ParseRxGroupList(byte[] data, bool isVariant, bool isBp)
    {
        // V2 is chosen only for a variant that is not BP. BP and standard models share V1, and
        // isBp wins when both flags are set.
        if (isBp)
        {
            return ParseRxGroupListV1(data);
        }
        else
        {
            if (isVariant)
            {
                return ParseRxGroupListV2(data);
            }
            else
            {
                return ParseRxGroupListV1(data);
            }
        }
    }
    /// <summary>
    /// 接收组列表代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_RX_GROUP_LIST ParseRxGroupListV1(byte[] data)
    {
        // Decodes a 72-byte list. A 16-bit id sits at 0-1, three skipped bytes at 2 to 4 and the
        // group count at 5. Sixteen 16-bit group ids take 6 to 37, and a 34-byte raw name takes 38
        // to 71. The loop runs once.
        var result = new Model.DBT_RX_GROUP_LIST();

        var i = 0;

        var buffer = new byte[2];

        while (true)
        {
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucRglId = BitConverter.ToUInt16(buffer, 0);

            i += 2;
            // Bytes 2 to 4 are passed over without being stored.
            i += 3;

            result.ucGroupNum = data[i];
            i += 1;

            result.usnGroupArray = new ushort[16];
            buffer = new byte[2];
            // All sixteen ids are read whatever ucGroupNum holds, and slot k is at 6 + 2k.
            for (int k = 0; k < 16; k++)
            {
                buffer = new byte[2];
                Array.Copy(data, i, buffer, 0, buffer.Length);
                result.usnGroupArray[k] = BitConverter.ToUInt16(buffer, 0);
                i += 2;
            }

            result.strName = new Byte[34];
            Array.Copy(data, i, result.strName, 0, result.strName.Length);

            break;
        }

        return result;
    }
    /// <summary>
    /// 接收组列表代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_RX_GROUP_LIST ParseRxGroupListV2(byte[] data)
    {
        // Decodes a 68-byte list with no skipped bytes. The id is a single byte at offset 0 and
        // the group count follows at 1. The sixteen 16-bit ids take 2 to 33 and the raw name 34 to
        // 67.
        var result = new Model.DBT_RX_GROUP_LIST();

        var i = 0;

        var buffer = new byte[2];

        while (true)
        {
            Array.Copy(data, i, buffer, 0, buffer.Length);
            // ucRglId takes only data[0] here, so ids range from 0 to 255, whereas V1 reads the id
            // from two bytes.
            result.ucRglId = data[i];

            i += 1;

            result.ucGroupNum = data[i];
            i += 1;

            result.usnGroupArray = new ushort[16];
            buffer = new byte[2];
            for (int k = 0; k < 16; k++)
            {
                buffer = new byte[2];
                Array.Copy(data, i, buffer, 0, buffer.Length);
                result.usnGroupArray[k] = BitConverter.ToUInt16(buffer, 0);
                i += 2;
            }

            result.strName = new Byte[34];
            Array.Copy(data, i, result.strName, 0, result.strName.Length);

            break;
        }

        return result;
    }

    /// <summary>
    /// 预设短消息列表代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_PRESET_SMS ParsePresetSms(byte[] data)
    {
        // Decodes a 516-byte message: id at 0, a reserved byte at 1, a 16-bit content length at
        // 2-3, and a fixed 512-byte content block at 4 to 515.
        var result = new Model.DBT_PRESET_SMS();

        var i = 0;

        result.ucSmsId = data[i];
        i += 1;

        result.ucReserve = data[i];
        i += 1;

        byte[] buffer = new byte[2];
        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usContentLen = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // The full 512 bytes are copied whatever usContentLen says; with a length of 10,
        // strContent still holds 502 further bytes exactly as they came.
        result.strContent = new byte[512];
        Array.Copy(data, i, result.strContent, 0, result.strContent.Length);

        return result;
    }

    /// <summary>
    /// 二话时系统代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_2TONE_SYS Parse2ToneSystem(byte[] data)
    {
        // Decodes a 72-byte record; the for loop with pass going from 1 to 1 runs exactly once,
        // and the two-byte buffer is reused for every 16-bit read.
        var result = new Model.DBT_2TONE_SYS();

        var i = 0;

        byte[] buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.ucReversed1 = data[i];
        i += 1;

        for (byte pass = 1; pass <= 1; pass++)
        {
            // Offsets 2 to 11 hold five 16-bit timing values in order: pre-carrier duration,
            // first, second and long tone hold times, and tone spacing.
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucPreCarrierDuration = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucFirstToneHoldTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucSecondToneHoldTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucLongToneHoldTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucSpaceToneInterval = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            // The 34-byte raw name sits at 12 to 45. It is followed by a 16-bit polite wait time
            // at 46-47 and two single bytes at 48-49.
            result.strName = new byte[34];
            Array.Copy(data, i, result.strName, 0, result.strName.Length);
            i += 34;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucPoliteWaitTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucIdleAckEnable = data[i];
            i += 1;

            result.ucReversed2 = data[i];
            i += 1;

            // Four 16-bit tone frequencies, A to D, occupy offsets 50 to 57.
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usToneAFre = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usToneBFre = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usToneCFre = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usToneDFre = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            // ulDecodeType, ulCallType and ulReply are each kept as four raw bytes, at 58, 62 and
            // 66, and are not converted to integers.
            result.ulDecodeType = new byte[4];
            Array.Copy(data, i, result.ulDecodeType, 0, result.ulDecodeType.Length);
            i += 4;

            result.ulCallType = new byte[4];
            Array.Copy(data, i, result.ulCallType, 0, result.ulCallType.Length);
            i += 4;

            result.ulReply = new byte[4];
            Array.Copy(data, i, result.ulReply, 0, result.ulReply.Length);
            i += 4;

            // Two reserved bytes at 70-71 close the record, and i is not advanced after them.
            result.ucReversed3 = new byte[2];
            Array.Copy(data, i, result.ucReversed3, 0, result.ucReversed3.Length);
        }

        return result;
    }

    /// <summary>
    /// 二话时通话清单
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_2TONE_CONTACT Parse2ToneContact(byte[] data)
    {
        // Decodes a 44-byte contact. Four single bytes at 0 to 3 hold the id, sort id, transit
        // type and system id. Two 16-bit tone frequencies follow at 4-5 and 6-7, then a 34-byte
        // raw name at 8 to 41 and two reserved bytes. One two-byte buffer serves both frequency
        // reads.
        var result = new Model.DBT_2TONE_CONTACT();

        var i = 0;

        var buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.ucSortId = data[i];
        i += 1;

        result.ucTransitType = data[i];
        i += 1;

        result.uc2ToneSysId = data[i];
        i += 1;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usFirstToneFre = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usSecondToneFre = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.strName = new byte[34];
        Array.Copy(data, i, result.strName, 0, result.strName.Length);
        i += 34;

        result.ucReversed = new Byte[2];
        Array.Copy(data, i, result.ucReversed, 0, result.ucReversed.Length);

        return result;
    }

    /// <summary>
    /// 二话时属性代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_2TONE_PROPERTY Parse2ToneProperty(byte[] data)
    {
        // Decodes 16 bytes: id at 0, three reserved bytes at 1 to 3, five signalling-type bytes at
        // 4 to 8, five call-list bytes at 9 to 13 and two reserved bytes at 14-15. All the arrays
        // are copied raw.
        var result = new Model.DBT_2TONE_PROPERTY();

        var i = 0;

        result.ucParaId = data[i];
        i += 1;

        result.ucReversed1 = new Byte[3];
        System.Array.Copy(data, i, result.ucReversed1, 0, result.ucReversed1.Length);
        i += 3;

        result.ucSignalingType = new Byte[5];
        Array.Copy(data, i, result.ucSignalingType, 0, result.ucSignalingType.Length);
        i += 5;

        result.ucCallList = new Byte[5];
        Array.Copy(data, i, result.ucCallList, 0, result.ucCallList.Length);
        i += 5;

        result.ucReversed2 = new Byte[2];
        Array.Copy(data, i, result.ucReversed2, 0, result.ucReversed2.Length);

        return result;
    }

    /// <summary>
    /// 五话时基本代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_CODE_SEQ Parse5ToneCodeSequence(byte[] data)
    {
        // Decodes 16 bytes: id and a reserved byte at 0-1, two 16-bit values (pre-carrier duration
        // and first tone extension) at 2-3 and 4-5, an eight-byte code sequence at 6 to 13, and
        // two reserved bytes.
        var result = new Model.DBT_5TONE_CODE_SEQ();

        var i = 0;

        byte[] buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.ucReversed1 = data[i];
        i += 1;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usPreCarrierDuration = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usFirstToneExt = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucCodeSeq = new Byte[8];
        Array.Copy(data, i, result.ucCodeSeq, 0, result.ucCodeSeq.Length);
        i += 8;

        result.ucReversed2 = new Byte[2];
        Array.Copy(data, i, result.ucReversed2, 0, result.ucReversed2.Length);

        return result;
    }

    /// <summary>
    /// 五话时信令配置代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_SIGNAL_CONFIG Parse5ToneSignalConfig(byte[] data)
    {
        // Decodes 8 bytes inside a loop that runs once. A 16-bit sequence timeout sits at 0-1, the
        // wait-ack time at 2 and the retry count at 3. A 16-bit carrier detect time follows at
        // 4-5, then two reserved bytes.
        var result = new Model.DBT_5TONE_SIGNAL_CONFIG();

        var i = 0;

        byte[] buffer = new byte[2];

        while (true)
        {
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucSeqOverTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucWaitAckTime = data[i];
            i += 1;

            result.ucRetryCount = data[i];
            i += 1;

            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucCarrierDetectTime = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucReversed = new Byte[2];
            Array.Copy(data, i, result.ucReversed, 0, result.ucReversed.Length);

            break;
        }

        return result;
    }

    /// <summary>
    /// 五话时报文信令代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_CODE_TELEGRAM Parse5ToneCodeTelegram(byte[] data)
    {
        // Decodes 12 bytes. Six single bytes at 0 to 5 hold the id, system id, three sequence ids
        // and a reserved byte. A 16-bit carrier hold time follows at 6-7, then two enable bytes at
        // 8-9 and two reserved bytes at 10-11.
        var result = new Model.DBT_5TONE_CODE_TELEGRAM();

        var i = 0;

        byte[] buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.uc5toneSysId = data[i];
        i += 1;

        result.ucFirstSeq = data[i];
        i += 1;

        result.ucSecondSeq = data[i];
        i += 1;

        result.ucThirdSeq = data[i];
        i += 1;

        result.ucReserve1 = data[i];
        i += 1;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usCarrierHoldTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucAckExpectedEnable = data[i];
        i += 1;

        result.ucRetryEnable = data[i];
        i += 1;

        result.ucReserve2 = new Byte[2];
        Array.Copy(data, i, result.ucReserve2, 0, result.ucReserve2.Length);

        return result;
    }

    /// <summary>
    /// 五话时解码定义代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_DECODE_DEF Parse5ToneDecodeDef(byte[] data)
    {
        // Decodes a 44-byte definition: five single bytes at 0 to 4 and three reserved bytes at 5
        // to 7, then three identical 12-byte groups for sequences one, two and three starting at
        // 8, 20 and 32.
        var result = new Model.DBT_5TONE_DECODE_DEF();

        var i = 0;

        result.ucParaId = data[i];
        i += 1;

        result.ucDecodeType = data[i];
        i += 1;

        result.ucAutoAckId = data[i];
        i += 1;

        result.ucAutoResetEnable = data[i];
        i += 1;

        result.ucCallAckEnable = data[i];
        i += 1;

        result.ucReversed0 = new Byte[3];
        Array.Copy(data, i, result.ucReversed0, 0, result.ucReversed0.Length);
        i += 3;

        // Each group is a type byte, a group byte, eight decode-sequence bytes and two reserved
        // bytes; sequence two's decode bytes, for example, are at 22 to 29.
        result.ucSeqOneType = data[i];
        i += 1;

        result.ucGroupSeqOne = data[i];
        i += 1;

        result.ucDecodeSeqOne = new Byte[8];
        Array.Copy(data, i, result.ucDecodeSeqOne, 0, result.ucDecodeSeqOne.Length);
        i += 8;

        result.ucReversed1 = new Byte[2];
        Array.Copy(data, i, result.ucReversed1, 0, result.ucReversed1.Length);
        i += 2;

        result.ucSeqTwoType = data[i];
        i += 1;

        result.ucGroupSeqTwo = data[i];
        i += 1;

        result.ucDecodeSeqTwo = new Byte[8];
        Array.Copy(data, i, result.ucDecodeSeqTwo, 0, result.ucDecodeSeqTwo.Length);
        i += 8;

        result.ucReversed2 = new Byte[2];
        Array.Copy(data, i, result.ucReversed2, 0, result.ucReversed2.Length);
        i += 2;

        result.ucSeqThreeType = data[i];
        i += 1;

        result.ucGroupSeqThree = data[i];
        i += 1;

        result.ucDecodeSeqThree = new Byte[8];
        Array.Copy(data, i, result.ucDecodeSeqThree, 0, result.ucDecodeSeqThree.Length);
        i += 8;

        result.ucReversed3 = new Byte[2];
        Array.Copy(data, i, result.ucReversed3, 0, result.ucReversed3.Length);

        return result;
    }

    /// <summary>
    /// 五话时自动响应代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_AUTO_ACK Parse5ToneAutoAck(byte[] data)
    {
        // Decodes 8 bytes: id at 0, acknowledge telegram id at 1, a 16-bit delay at 2-3, the
        // idle-channel flag at 4 and three reserved bytes.
        var result = new Model.DBT_5TONE_AUTO_ACK();

        var i = 0;

        var buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.ucAckTelegramId = data[i];
        i += 1;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usAckDelayTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucChannelIdleEnable = data[i];
        i += 1;

        result.ucReserve = new Byte[3];
        Array.Copy(data, i, result.ucReserve, 0, result.ucReserve.Length);

        return result;
    }

    /// <summary>
    /// 五话时系统代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_SYS Parse5ToneSystem(byte[] data)
    {
        // Decodes 40 bytes. Four single bytes take 0 to 3, a 16-bit single-tone interval takes
        // 4-5, and the single-tone duration and a reserved byte take 6-7. A sixteen-entry table of
        // 16-bit values fills 8 to 39.
        var result = new Model.DBT_5TONE_SYS();

        var i = 0;

        var buffer = new byte[2];

        result.ucParaId = data[i];
        i += 1;

        result.ucNormalType = data[i];
        i += 1;

        result.ucRepeatCode = data[i];
        i += 1;

        result.ucGroupCallCode = data[i];
        i += 1;

        Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usSingleToneInterval = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucSingleToneDuration = data[i];
        i += 1;

        result.ucReversed = data[i];
        i += 1;

        result.usNormalFreCodeTable = new ushort[16];

        // Entry k is read from 8 + 2k; the two-byte buffer is reused and fully overwritten each
        // time.
        for (int k = 0; k < 16; k++)
        {
            Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usNormalFreCodeTable[k] = BitConverter.ToUInt16(buffer, 0);
            i += 2;
        }

        return result;
    }

    /// <summary>
    /// 五话时通话清单代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_CONTACT Parse5ToneContact(byte[] data)
    {
        // Decodes 44 bytes: id and sort id at 0-1, an eight-byte address code at 2 to 9, and a
        // 34-byte raw name at 10 to 43.
        var result = new Model.DBT_5TONE_CONTACT();

        var i = 0;

        result.ucParaId = data[i];
        i += 1;

        result.ucSortId = data[i];
        i += 1;

        result.ucnAddrCode = new Byte[8];
        Array.Copy(data, i, result.ucnAddrCode, 0, result.ucnAddrCode.Length);
        i += 8;

        result.strName = new Byte[34];
        Array.Copy(data, i, result.strName, 0, result.strName.Length);

        return result;
    }

    /// <summary>
    /// 五话时属性代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_5TONE_PROPERTY Parse5ToneProperty(byte[] data)
    {
        // Decodes 24 bytes. Four single bytes take 0 to 3, then three five-byte arrays (signal
        // type, call list, service type) start at 4, 9 and 14. A reserved byte sits at 19,
        // usDecodeDefinition is copied as two raw bytes at 20-21 without conversion, and two
        // reserved bytes close the record.
        var result = new Model.DBT_5TONE_PROPERTY();

        var i = 0;

        result.ucParaId = data[i];
        i += 1;

        result.ucOnlineCodeMode = data[i];
        i += 1;

        result.ucOnlineCodeTelegram = data[i];
        i += 1;

        result.ucOfflineCodeTelegram = data[i];
        i += 1;

        result.ucSignalType = new Byte[5];
        Array.Copy(data, i, result.ucSignalType, 0, result.ucSignalType.Length);
        i += 5;

        result.ucCallList = new Byte[5];
        Array.Copy(data, i, result.ucCallList, 0, result.ucCallList.Length);
        i += 5;

        result.ucServiceType = new Byte[5];
        Array.Copy(data, i, result.ucServiceType, 0, result.ucServiceType.Length);
        i += 5;

        result.ucReversed1 = data[i];
        i += 1;

        result.usDecodeDefinition = new Byte[2];
        Array.Copy(data, i, result.usDecodeDefinition, 0, result.usDecodeDefinition.Length);
        i += 2;

        result.ucReversed2 = new Byte[2];
        Array.Copy(data, i, result.ucReversed2, 0, result.ucReversed2.Length);

        return result;
    }

    /// <summary>
    /// 区域代码
    /// </summary>
    /// <param name="codeplug"></param>
    /// <param name="data"></param>
    /// <param name="deduplicate"></param>
    /// <returns></returns>
    public Model.DBT_ZONE ParseZoneSelect(RadioCodeplug codeplug, byte[] data, bool deduplicate)
    {
        // deduplicate picks the decoder that reads ChannelLimits.iZoneLong ids and drops repeated
        // zero ids; otherwise ParseZone reads ChannelLimits.iZoneShort ids exactly as stored.
        if (deduplicate)
        {
            return ParseZoneDeduplicated(codeplug, data);
        }
        else
        {
            return ParseZone(codeplug, data);
        }
    }
    /// <summary>
    /// 区域代码
    /// </summary>
    /// <param name="codeplug"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_ZONE ParseZone(RadioCodeplug codeplug, byte[] data)
    {
        // Reads the id and channel count at 0-1, then ChannelLimits.iZoneShort 16-bit channel ids
        // from offset 2, then a 34-byte name that dataHelper decodes into strZoneName. The name
        // starts at 2 + 2 × iZoneShort, and every slot is read whatever ucChNum holds.
        var result = new Model.DBT_ZONE();

        int i = 0;

        result.ucZoneId = data[i];
        i += 1;

        result.ucChNum = data[i];
        i += 1;

        result.usnChArray = new ushort[ChannelLimits.iZoneShort];
        byte[] buffer = new byte[2];
        // Slot k is read from 2 + 2k, each time into a fresh two-byte buffer.
        for (int k = 0; k < ChannelLimits.iZoneShort; k++)
        {
            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usnChArray[k] = BitConverter.ToUInt16(buffer, 0);
            i += 2;
        }

        var nameBytes = new Byte[34];

        System.Array.Copy(data, i, nameBytes, 0, nameBytes.Length);
        result.strZoneName = this.dataHelper.DecodeUnicodeString(nameBytes);

        return result;
    }

    /// <summary>
    /// 区域代码
    /// </summary>
    /// <param name="codeplug"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_ZONE ParseZoneDeduplicated(RadioCodeplug codeplug, byte[] data)
    {
        // At most one channel id of 0 is kept in this record, and none at all if any zone already
        // in the codeplug holds a 0. The codeplug's zones are therefore checked before any byte of
        // data is read.
        var result = new Model.DBT_ZONE();

        var isCalc = false;
        // A single 0 in any slot of any existing zone sets isCalc. Each zone's usnChArray must be
        // non-null, since its Length is read.
        foreach (var zone in codeplug.GetZones())
        {
            var channels = zone.usnChArray;

            for (int index = 0; index < channels.Length; index++)
            {
                if (channels[index] == 0)
                {
                    isCalc = true;
                }
            }
        }

        int i = 0;

        result.ucZoneId = data[i];
        i += 1;

        result.ucChNum = data[i];
        i += 1;

        // Slots start as 0xFFFF, so an id that is turned away below is left as 0xFFFF without a
        // write.
        result.usnChArray = Enumerable.Repeat((ushort)0xFFFF, ChannelLimits.iZoneLong).ToArray();

        byte[] buffer = new byte[2];
        for (int k = 0; k < ChannelLimits.iZoneLong; k++)
        {
            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            var calcValue = BitConverter.ToUInt16(buffer, 0);
            // Traced with no 0 in the codeplug and ids 5, 0, 7, 0: slot 0 gets 5, slot 1 gets 0
            // and isCalc becomes true, slot 2 gets 7, and slot 3 keeps 0xFFFF. With a 0 already in
            // the codeplug, slot 1 would hold 0xFFFF as well.
            if (calcValue == 0)
            {
                if (isCalc)
                {
                    calcValue = 0xFFFF;
                }
                else
                {
                    result.usnChArray[k] = calcValue;
                }
                isCalc = true;
            }
            else
            {
                result.usnChArray[k] = calcValue;
            }

            i += 2;
        }

        // The record reserves room for 64 ids, so after this step the name always starts at offset
        // 2 + 128 = 130, whatever iZoneLong is; the record therefore needs at least 164 bytes.
        i += 2 * (64 - ChannelLimits.iZoneLong);

        var nameBytes = new Byte[34];

        System.Array.Copy(data, i, nameBytes, 0, nameBytes.Length);
        result.strZoneName = this.dataHelper.DecodeUnicodeString(nameBytes);

        return result;
    }

    /// <summary>
    /// 信道设置代码
    /// </summary>
    /// <param name="data"></param>
    /// <param name="isVariant">是否为变体型号</param>
    /// <param name="isBp">是否为BP型号</param>
    /// <returns></returns>
    public Model.DBT_CHANNEL ParseChannel(byte[] data, bool isVariant, bool isBp)
    {
        // Decodes a 96-byte channel record. A 16-bit id sits at 0-1 and type and analog hang time
        // at 2-3. 32-bit receive and transmit frequencies take 4 to 7 and 8 to 11, the scan/roam
        // flag and id 12-13, and a 34-byte name 14 to 47. Single bytes take 48 to 51, a 16-bit TOT
        // 52-53 and two more bytes 54-55. A 12-byte digital block fills 56 to 67 and a 28-byte
        // analog block 68 to 95.
        var result = new Model.DBT_CHANNEL();

        int i = 0;

        byte[] buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usChId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucChType = data[i];
        i += 1;

        result.ucAnalogCallHangTime = data[i];
        i += 1;

        buffer = new byte[4];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ulRxFre = BitConverter.ToUInt32(buffer, 0);
        i += 4;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ulTxFre = BitConverter.ToUInt32(buffer, 0);
        i += 4;

        // The offset is transmit minus receive frequency cast to int. A transmit frequency below
        // receive therefore gives a negative offset in the default unchecked context: rx 4000 and
        // tx 3500 give −500.
        result.uloffSet = (int)(result.ulTxFre - result.ulRxFre);

        result.ucIsScanOrRoam = data[i];
        i += 1;

        result.ucScanOrRoamId = data[i];
        i += 1;

        // The name block is decoded by dataHelper instead of being kept as raw bytes, as the alarm
        // and scan decoders keep theirs.
        var block = new Byte[34];

        System.Array.Copy(data, i, block, 0, block.Length);
        result.strChName = this.dataHelper.DecodeUnicodeString(block);

        i += 34;

        // Offset 48 is a packed byte for ChannelPart1, and 49 to 51 hold the alarm id, transmit
        // power level and channel access.
        Model.ChannelPart1 channelPart1 = new Model.ChannelPart1();
        result.channelPart1 = channelPart1.toModel(data[i]);
        i += 1;

        result.ucAlarmId = data[i];
        i += 1;

        result.ueTxPowerLevel = data[i];
        i += 1;

        result.ueChAcess = data[i];
        i += 1;

        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usTotTime = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucTotRekeyDelayTime = data[i];
        i += 1;

        result.ucDefTxChType = data[i];
        i += 1;

        block = new Byte[12];

        System.Array.Copy(data, i, block, 0, block.Length);
        // The 12-byte digital block has three layouts: BP uses ParseDigitalChannelC, a non-BP
        // variant uses ParseDigitalChannelB, and everything else uses ParseDigitalChannel. isBp is
        // checked first.
        if (isBp)
        {
            result.tDigital = ParseDigitalChannelC(block);
        }
        else if (isVariant)
        {
            result.tDigital = ParseDigitalChannelB(block);
        }
        else
        {
            result.tDigital = ParseDigitalChannel(block);
        }
        i += 12;

        // The analog block has one layout for every model, and ParseAnalogChannel reads bytes 0 to
        // 26 of it.
        block = new Byte[28];

        System.Array.Copy(data, i, block, 0, block.Length);
        result.tAnalog = ParseAnalogChannel(block);

        return result;
    }

    /// <summary>
    /// 信道设置代码(模拟)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private Model.DBT_CHANNEL_ANALOG ParseAnalogChannel(byte[] data)
    {
        // Offsets within the 28-byte analog block: three single bytes at 0 to 2, a packed
        // AnalogPart1 byte at 3, and a 16-bit scramble frequency at 4-5. Six single bytes follow
        // at 6 to 11, then four 16-bit subtone codes at 12 to 19 and seven single bytes at 20 to
        // 26.
        var result = new Model.DBT_CHANNEL_ANALOG();

        var i = 0;

        result.ucSignalType = data[i];
        i += 1;

        result.ucPropertyList = data[i];
        i += 1;

        result.ucChannelBand = data[i];
        i += 1;

        Model.AnalogPart1 analogPart1 = new Model.AnalogPart1();
        result.analogPart1 = analogPart1.toModel(data[i]);
        i += 1;

        byte[] buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usScrambleFre = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucSqLevel = data[i];
        i += 1;

        result.ucAutoResetTime = data[i];
        i += 1;

        result.ucCallRespondTime = data[i];
        i += 1;

        result.ucRecvSubtoneType = data[i];
        i += 1;

        result.ucSendSubtoneType = data[i];
        i += 1;

        result.ucRecvSignalSys = data[i];
        i += 1;

        // Each 16-bit subtone code gets a fresh two-byte buffer. Receive analog and digital codes
        // come from 12-13 and 14-15, send analog and digital from 16-17 and 18-19.
        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucRecvAnalogSubtoneCode = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucRecvDigtalSubtoneCode = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucSendAnalogSubtoneCode = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucSendDigtalSubtoneCode = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        result.ucSqRecvMode = data[i];
        i += 1;

        result.ucSqMonitorMode = data[i];
        i += 1;

        result.ucSqSwitch = data[i];
        i += 1;

        result.ucAutoResetMode = data[i];
        i += 1;

        result.ueEndToneType = data[i];
        i += 1;

        result.uePlosiveType = data[i];
        i += 1;

        result.ueAnalogAllowMode = data[i];

        return result;
    }

    /// <summary>
    /// 信道设置代码(数字标准003-标准)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private Model.DBT_CHANNEL_DIGITAL ParseDigitalChannel(byte[] data)
    {
        // Decodes the standard 12-byte digital block inside a loop that runs once. A 16-bit
        // default contact sits at 0-1, four single bytes at 2 to 5, and a 16-bit receive group
        // list id at 6-7. A flag byte at 8 and an encryption byte at 9 follow, then the key id at
        // 10 and call priority at 11.
        var i = 0;

        var result = new Model.DBT_CHANNEL_DIGITAL();

        byte[] buffer = new Byte[2];

        while (true)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucCcId = data[i];
            i += 1;

            result.ucSelectSlot = data[i];
            i += 1;

            result.ucDefaultSlot = data[i];
            i += 1;

            result.ucCallTransAccess = data[i];
            i += 1;

            byte[] groupBuffer;

            groupBuffer = new byte[2];

            System.Array.Copy(data, i, groupBuffer, 0, groupBuffer.Length);
            result.ucRxGroupListId = BitConverter.ToUInt16(groupBuffer, 0);
            i += 2;

            var flagBytes = new Byte[1];
            flagBytes[0] = data[i];
            // A BitArray built from a byte indexes bits from the least significant one, so bits[0]
            // is the 0x01 bit and bits[7] the 0x80 bit.
            var bits = new System.Collections.BitArray(flagBytes);

            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];

            var fieldBytes = new Byte[1];

            // Bits 2 and 3 become a two-bit number by copying a two-element BitArray into a byte,
            // low bit first: 0x04 gives 1, 0x08 gives 2 and 0x0C gives 3.
            System.Collections.BitArray slotBits = new System.Collections.BitArray(2);
            slotBits[0] = bits[2];
            slotBits[1] = bits[3];

            slotBits.CopyTo(fieldBytes, 0);
            result.ueChslotCalibrator = fieldBytes[0];

            // The upper four bits of the flag byte are separate switches, bits 4 to 7 in field
            // order.
            result.ucPriorIntEnable = bits[4];
            result.ucAutoRoam = bits[5];
            result.ucIpSiteConnect = bits[6];
            result.ucPrivateCallConfirm = bits[7];

            i += 1;

            var encryptBytes = new Byte[1];
            encryptBytes[0] = data[i];
            bits = new System.Collections.BitArray(encryptBytes);
            result.ubEncrypt = bits[0];

            fieldBytes = new Byte[1];

            // Only bits 1 and 2 form the encryption type here, so ueEncryptType ranges from 0 to
            // 3; layouts B and C use three bits.
            System.Collections.BitArray encryptBits = new System.Collections.BitArray(2);
            encryptBits[0] = bits[1];
            encryptBits[1] = bits[2];

            encryptBits.CopyTo(fieldBytes, 0);
            result.ueEncryptType = fieldBytes[0];

            // Bit 3 of the encryption byte is the work mode, and bits 4 to 7 are not read in this
            // layout.
            result.ueWorkMode = bits[3];

            i += 1;

            result.ucEncryptKeyId = data[i];
            i += 1;

            result.ueCallPriority = data[i];

            break;
        }

        return result;
    }

    /// <summary>
    /// 信道设置代码(数字标准001-标准-B)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private Model.DBT_CHANNEL_DIGITAL ParseDigitalChannelB(byte[] data)
    {
        // Layout B matches the standard block up to offset 5, then differs. It has a flag byte at
        // 6, a one-byte receive group list id at 7, and an option byte at 8 with the TDMA,
        // data-confirm and slot bits. The encryption byte sits at 9 and the key id at 10, and byte
        // 11 holds ueChCompatibleMode rather than call priority.
        var i = 0;

        var result = new Model.DBT_CHANNEL_DIGITAL();

        byte[] buffer = new Byte[2];

        while (true)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucCcId = data[i];
            i += 1;

            result.ucSelectSlot = data[i];
            i += 1;

            result.ucDefaultSlot = data[i];
            i += 1;

            result.ucCallTransAccess = data[i];
            i += 1;

            var flagBytes = new Byte[1];
            flagBytes[0] = data[i];
            var bits = new System.Collections.BitArray(flagBytes);

            // In the byte at offset 6, bits 1 to 7 map in order to ueWorkMode, ucAutoRoam,
            // ucIpSiteConnect, ucPriorIntEncode, ucPriorIntDecode, ucReliablePriorInt and
            // ucPrivateCallConfirm.
            result.ueWorkMode = bits[1];

            result.ucAutoRoam = bits[2];
            result.ucIpSiteConnect = bits[3];
            result.ucPriorIntEncode = bits[4];
            result.ucPriorIntDecode = bits[5];
            result.ucReliablePriorInt = bits[6];
            result.ucPrivateCallConfirm = bits[7];

            i += 1;

            // The receive group list id is a single byte here, so it ranges from 0 to 255, while
            // the other two layouts read 16 bits.
            result.ucRxGroupListId = data[i];
            i += 1;

            var optionBytes = new Byte[1];
            optionBytes[0] = data[i];
            bits = new System.Collections.BitArray(optionBytes);
            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];

            var fieldBytes = new Byte[1];

            System.Collections.BitArray slotBits = new System.Collections.BitArray(2);
            slotBits[0] = bits[2];
            slotBits[1] = bits[3];

            slotBits.CopyTo(fieldBytes, 0);
            result.ueChslotCalibrator = fieldBytes[0];

            // Bits 4 to 6 of the option byte are flags found only in layout B.
            result.ubSingleFreqReapter = bits[4];
            result.ubGroupNetVisible = bits[5];
            result.ubVoiceFrameCheck = bits[6];

            i += 1;

            var encryptBytes = new Byte[1];

            encryptBytes[0] = data[i];
            bits = new System.Collections.BitArray(encryptBytes);
            result.ubEncrypt = bits[0];

            fieldBytes = new Byte[1];

            // Three bits, 1 to 3, form the encryption type, giving 0 to 7. An encryption byte of
            // 0x0B sets ubEncrypt from bit 0 and gives type 1 + 4 = 5 from bits 1 and 3.
            System.Collections.BitArray encryptBits = new System.Collections.BitArray(3);
            encryptBits[0] = bits[1];
            encryptBits[1] = bits[2];
            encryptBits[2] = bits[3];

            encryptBits.CopyTo(fieldBytes, 0);
            result.ueEncryptType = fieldBytes[0];

            result.ubDecryptMultiKey = bits[4];
            result.ubEncryptRandomKey = bits[5];

            i += 1;

            result.ucEncryptKeyId = data[i];
            i += 1;

            result.ueChCompatibleMode = data[i];

            break;
        }

        return result;
    }

    /// <summary>
    /// 信道设置代码(数字标准002-标准-C)
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    private Model.DBT_CHANNEL_DIGITAL ParseDigitalChannelC(byte[] data)
    {
        // Layout C matches the standard block through offset 8, including the 16-bit receive group
        // list id and the same flag byte. Its encryption byte at 9 is read like layout B's, with a
        // three-bit type, and bit 6 of it adds the work mode.
        var i = 0;

        var result = new Model.DBT_CHANNEL_DIGITAL();

        byte[] buffer = new Byte[2];

        while (true)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usDefContactId = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucCcId = data[i];
            i += 1;

            result.ucSelectSlot = data[i];
            i += 1;

            result.ucDefaultSlot = data[i];
            i += 1;

            result.ucCallTransAccess = data[i];
            i += 1;

            byte[] groupBuffer;

            groupBuffer = new byte[2];

            System.Array.Copy(data, i, groupBuffer, 0, groupBuffer.Length);
            result.ucRxGroupListId = BitConverter.ToUInt16(groupBuffer, 0);
            i += 2;

            var flagBytes = new Byte[1];
            flagBytes[0] = data[i];
            var bits = new System.Collections.BitArray(flagBytes);

            result.ubTdmaModeEnable = bits[0];
            result.ucDataConfirm = bits[1];

            var fieldBytes = new Byte[1];

            System.Collections.BitArray slotBits = new System.Collections.BitArray(2);
            slotBits[0] = bits[2];
            slotBits[1] = bits[3];

            slotBits.CopyTo(fieldBytes, 0);
            result.ueChslotCalibrator = fieldBytes[0];

            result.ucPriorIntEnable = bits[4];
            result.ucAutoRoam = bits[5];
            result.ucIpSiteConnect = bits[6];
            result.ucPrivateCallConfirm = bits[7];

            i += 1;

            var encryptBytes = new Byte[1];
            encryptBytes[0] = data[i];
            bits = new System.Collections.BitArray(encryptBytes);
            result.ubEncrypt = bits[0];

            fieldBytes = new Byte[1];

            // The encryption type comes from bits 1 to 3 and ranges from 0 to 7; bits 4, 5 and 6
            // then give ubDecryptMultiKey, ubEncryptRandomKey and ueWorkMode.
            System.Collections.BitArray encryptBits = new System.Collections.BitArray(3);
            encryptBits[0] = bits[1];
            encryptBits[1] = bits[2];
            encryptBits[2] = bits[3];

            encryptBits.CopyTo(fieldBytes, 0);
            result.ueEncryptType = fieldBytes[0];

            result.ubDecryptMultiKey = bits[4];
            result.ubEncryptRandomKey = bits[5];
            result.ueWorkMode = bits[6];

            i += 1;

            result.ucEncryptKeyId = data[i];
            i += 1;

            result.ueCallPriority = data[i];

            break;
        }

        return result;
    }

    /// <summary>
    /// 电话联系人代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public DM037_V2_Model.DBT_PCONTACT ParsePhoneContact(byte[] data)
    {
        // Decodes a 46-byte contact: 16-bit contact and sort ids at 0-1 and 2-3, an eight-byte
        // phone id at 4 to 11 turned into text by dataHelper.BytesToTrimmedHex, and a 34-byte name
        // at 12 to 45 decoded by dataHelper.
        var result = new DM037_V2_Model.DBT_PCONTACT();

        int i = 0;

        var buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usContactId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usSortId = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        buffer = new byte[8];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.ucnPhoneID = this.dataHelper.BytesToTrimmedHex(buffer);

        // When the helper returns an empty string, the phone id is replaced with a fixed entry
        // fetched from StringTable.
        if (result.ucnPhoneID == string.Empty)
        {
            result.ucnPhoneID = StringTable.Get(-450143480);
        }
        i += 8;

        buffer = new byte[34];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.strName = this.dataHelper.DecodeUnicodeString(buffer);
        i += 34;

        return result;
    }

    /// <summary>
    /// 巡逻系统代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public DM037_V2_Model.DBT_PATROL_SYS ParsePatrolSystem(byte[] data)
    {
        // Decodes a 72-byte record in a loop that runs once. A 32-bit response timeout sits at 0
        // to 3, six single bytes at 4 to 9 and a 16-bit call contact at 10-11. Four single bytes
        // take 12 to 15 and two 16-bit values 16 to 19. A packed PartrolPart1 byte sits at 20 and
        // the channel at 21. After two skipped bytes, six 64-bit values fill 24 to 71.
        var result = new DM037_V2_Model.DBT_PATROL_SYS();

        int i = 0;

        byte[] buffer = new byte[2];

        while (true)
        {
            byte[] timeoutBuffer = new byte[4];

            System.Array.Copy(data, i, timeoutBuffer, 0, timeoutBuffer.Length);
            result.ucResTimeout = BitConverter.ToUInt32(timeoutBuffer, 0);
            i += 4;

            result.ucClockDifference = data[i];
            i += 1;

            result.ucMinuteDifference = data[i];
            i += 1;

            result.ucTimeZoneID = data[i];
            i += 1;

            result.ucGMTStandard = data[i];
            i += 1;

            result.ucAlarm = data[i];
            i += 1;

            result.ucAlarmType = data[i];
            i += 1;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucCallContact = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucSendTimes = data[i];
            i += 1;

            result.ucAutoStartMonitor = data[i];
            i += 1;

            result.ucAutoStartTrackingTime = data[i];
            i += 1;

            result.ucTrackingMonitor = data[i];
            i += 1;

            // The two-byte buffer from offset 10 is reused for the two 16-bit reads at 16-17 and
            // 18-19.
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucTrackingInterval = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucMinDistance = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            DM037_V2_Model.PartrolPart1 patrolPart1 = new DM037_V2_Model.PartrolPart1();
            result.PartrolPart1 = patrolPart1.toModel(data[i]);
            i += 1;

            result.ucChannel = data[i];
            i += 1;

            // Bytes 22 and 23 are passed over unread, which puts the first 64-bit value at offset
            // 24.
            i += 2;

            // The buffer grows to 8 bytes and is reused for all six 64-bit reads; ucDataChannel k
            // comes from 24 + 8k, so ucDataChannel5 is read from 64 to 71.
            buffer = new byte[8];

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel0 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel1 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel2 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel3 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel4 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucDataChannel5 = BitConverter.ToUInt64(buffer, 0);
            i += 8;

            break;
        }

        return result;
    }

    /// <summary>
    /// 蓝牙
    /// </summary>
    /// <param name="bytes"></param>
    /// <returns></returns>
    public Model.DBT_BLUETOOTH ParseBluetooth(byte[] bytes)
    {
        // Only the first byte is read, into Mode; the rest of the array is ignored, and an empty
        // array throws.
        var bluetooth = new Model.DBT_BLUETOOTH();
        var index = 0;

        bluetooth.Mode = bytes[index];
        index++;

        return bluetooth;
    }

    /// <summary>
    /// 通信数据代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_COMMData ParseCommData(byte[] data)
    {
        // Decodes a frame header: table id at 0, operation type at 1, then three 16-bit values at
        // 2 to 7 (item count, item size and start index), followed by the item payload from offset
        // 8.
        var result = new Model.DBT_COMMData();

        int i = 0;

        result.ucTableId = data[i];
        i += 1;

        result.ucOptType = data[i];
        i += 1;

        byte[] buffer = new byte[2];

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usItemTotalNum = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usItemSize = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        System.Array.Copy(data, i, buffer, 0, buffer.Length);
        result.usCurItemStartIndex = BitConverter.ToUInt16(buffer, 0);
        i += 2;

        // Operation type 3 copies no payload: ucnData becomes two zero bytes, and nothing past
        // offset 7 is read.
        if (result.ucOptType == 3)
        {
            result.ucnData = new byte[2];
        }
        else
        {
            // Otherwise the payload length is item size times item count, so 16 × 4 copies 64
            // bytes from offset 8 to 71, and a count of 0 gives an empty array. The two ushort
            // values multiply as int, so a product above int.MaxValue wraps negative in an
            // unchecked context and the allocation throws.
            result.ucnData = new Byte[result.usItemSize * result.usItemTotalNum];
            System.Array.Copy(data, i, result.ucnData, 0, result.ucnData.Length);
        }

        return result;
    }

    /// <summary>
    /// 串口交互代码
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.DBT_COMMCMD ParseCommCommand(byte[] data)
    {
        // Decodes one command frame in a loop that runs once. A 16-bit prefix sits at 0-1 and a
        // 16-bit CRC at 2-3. The command byte is at 4 and the encryption mode at 5. A 16-bit
        // parameter length at 6-7 is followed by that many parameter bytes from offset 8.
        var result = new Model.DBT_COMMCMD();

        int i = 0;

        while (true)
        {
            byte[] buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usFramePrefix = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            // The CRC is stored as read; nothing in this method compares it with the frame
            // contents.
            result.usCrcResult = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            result.ucCpsCmd = data[i];
            i += 1;

            result.ucEncyptMode = data[i];
            i += 1;

            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.usParaLen = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            // The parameter length comes from the frame itself. A length larger than data.Length −
            // 8 makes the copy throw, and a length of 0 yields an empty array.
            result.ucnPara = new Byte[result.usParaLen];
            System.Array.Copy(data, i, result.ucnPara, 0, result.ucnPara.Length);
            break;
        }

        return result;
    }

    #region ListDecoder

    /// <summary>
    /// 专用表格
    /// </summary>
    /// <param name="data"></param>
    /// <param name="count"></param>
    /// <param name="itemSize"></param>
    /// <returns></returns>
    public System.Collections.Generic.IList<Model.FM_PARA_T> ParseFmParams(byte[] data, int count, int itemSize)
    {
        // Splits data into count items of itemSize bytes, laid back to back from offset 0. From
        // each item it reads a 32-bit frequency at 0 to 3 and a 16-bit value at 4-5, ignoring any
        // bytes past 6. itemSize must be at least 6 and data must hold count × itemSize bytes, or
        // Array.Copy throws. A count of 0 returns an empty list.
        System.Collections.Generic.IList<Model.FM_PARA_T> items = new System.Collections.Generic.List<Model.FM_PARA_T>();

        Model.FM_PARA_T item;

        var itemBytes = new Byte[itemSize];

        byte[] dataLen = null;

        for (int k = 0; k < count; k++)
        {
            itemBytes = new Byte[itemSize];
            // Item k starts at k × itemSize, so with itemSize 8, item 2 occupies bytes 16 to 23.
            System.Array.Copy(data, k * itemSize, itemBytes, 0, itemBytes.Length);
            item = new Model.FM_PARA_T();

            dataLen = new byte[4];
            Array.Copy(itemBytes, 0, dataLen, 0, dataLen.Length);
            item.ulFreq = BitConverter.ToUInt32(dataLen, 0);

            dataLen = new byte[2];
            Array.Copy(itemBytes, 4, dataLen, 0, dataLen.Length);
            item.usParaValue = BitConverter.ToUInt16(dataLen, 0);

            items.Add(item);
        }

        return items;
    }

    #endregion

    /// <summary>
    /// 文件块数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public Model.FileBlockModel ParseFileBlock(byte[] data)
    {
        // Decodes a block in a loop that runs once: a 16-bit block size at 0-1, two reserved bytes
        // at 2-3, a 32-bit offset at 4 to 7, then block-size data bytes from offset 8.
        var result = new Model.FileBlockModel();

        int i = 0;

        byte[] buffer = new byte[2];

        while (true)
        {
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucBlockSize = BitConverter.ToUInt16(buffer, 0);
            i += 2;

            buffer = new byte[2];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            // The buffer object itself becomes ucReserve; assigning a new array to buffer on the
            // next step leaves this one untouched.
            result.ucReserve = buffer;
            i += 2;

            buffer = new byte[4];
            System.Array.Copy(data, i, buffer, 0, buffer.Length);
            result.ucOffset = BitConverter.ToUInt32(buffer, 0);
            i += 4;

            // The data length comes from ucBlockSize: a size of 512 needs 520 bytes of input, and
            // a size of 0 gives an empty array.
            result.ucDataBlock = new Byte[result.ucBlockSize];
            System.Array.Copy(data, i, result.ucDataBlock, 0, result.ucDataBlock.Length);

            break;
        }

        return result;
    }
}
