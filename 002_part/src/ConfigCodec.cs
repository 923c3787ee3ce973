/*
 * Exports a radio codeplug and its trailing data records to a text file and imports them back.
 * Each line is one encrypted record written as hex: first the codeplug items, then the
 * dataSeparator line, then either RF records or comm records. SaveConfig writes RF records when
 * the model is a high version, or when there is no codeplug and rfData is non-null. LoadConfig
 * reads the tail the same way through isHighVersion, which the file's model overrides when the
 * file carries one. Both methods set up RadioProgrammer identically so that the ciphers match.
 */
using BFDX_Common;
using DM037_V2.Model;
using System;
using System.Collections.Generic;
using System.IO;

public sealed class ConfigCodec
{
    /// <summary>
    /// Marks the boundary between codeplug records and the trailing records; when loading it is
    /// matched by exact string equality.
    /// </summary>
    private static string dataSeparator = "C3C108C2";

    /// <summary>
    /// When no record is produced, nothing is written and any existing file is left alone;
    /// otherwise the old file is deleted and replaced.
    /// </summary>
    public static void SaveConfig(string path, RadioCodeplug codeplug, IList<DBT_COMMData> commData, IList<DBT_RF_DATA_DT> rfData)
    {
        RadioConfigSerializer serializer = new RadioConfigSerializer();
        RadioProgrammer encoder = new RadioProgrammer();
        encoder.InitAes();
        encoder.SetAesKey(string.Empty);
        TXTManager manager = new TXTManager();
        int index = 0;
        ConfigCommandBuilder data = new ConfigCommandBuilder();
        List<string> list = new List<string>();
        bool flag = false;
        if (codeplug != null)
        {
            flag = codeplug.GetModel().HightVer;
            int maxCPSID = codeplug.GetModel().MaxCPSID;
            if (codeplug != null)
            {
                // Item IDs run from 1 to MaxCPSID inclusive. ReadConfigItem reports through
                // itemCount how many entries an ID has; index 0 is read first, and the other
                // indexes are read only when that count is above 1. A null buffer skips that
                // entry.
                for (int i = 1; i <= maxCPSID; i++)
                {
                    int itemCount = 1;
                    byte[] buffer = data.ReadConfigItem((byte) i, codeplug, 0, ref itemCount);
                    if (buffer != null)
                    {
                        buffer = data.BuildItemCommand((byte) i, 0, 0, 0, buffer, flag);
                        // The count is captured here because each later ReadConfigItem call
                        // rewrites itemCount through ref. Example: itemCount 3 after index 0 means
                        // indexes 1 and 2 are read next, giving three lines for that ID.
                        int count = itemCount;
                        byte[] encrypted = encoder.AesCipher.Encrypt(buffer);
                        list.Add(BFDX_EncodingConvert.ByteArrayToHexString(encrypted));
                        if (itemCount != 1)
                        {
                            for (int j = 1; j < count; j++)
                            {
                                index = j;
                                buffer = data.ReadConfigItem((byte) i, codeplug, index, ref itemCount);
                                if (buffer != null)
                                {
                                    buffer = data.BuildItemCommand((byte) i, 0, 0, 0, buffer, flag);
                                    encrypted = encoder.AesCipher.Encrypt(buffer);
                                    list.Add(BFDX_EncodingConvert.ByteArrayToHexString(encrypted));
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Without a codeplug there is no model version, so the presence of rfData alone
            // selects the RF format.
            flag = rfData != null;
        }
        if (flag)
        {
            // The separator is written only when a trailing section follows.
            if ((rfData != null) && (rfData.Count > 0))
            {
                list.Add(dataSeparator);
                foreach (DBT_RF_DATA_DT rfItem in rfData)
                {
                    // RF records go through the programmer's own SerializeRfData and Encrypt,
                    // while comm records below use the serializer and AesCipher.
                    byte[] rfBuffer = encoder.SerializeRfData(rfItem);
                    rfBuffer = encoder.Encrypt(rfBuffer);
                    list.Add(BFDX_EncodingConvert.ByteArrayToHexString(rfBuffer));
                }
            }
        }
        else if ((commData != null) && (commData.Count > 0))
        {
            list.Add(dataSeparator);
            foreach (DBT_COMMData commItem in commData)
            {
                byte[] commBuffer = serializer.SerializeCommData(commItem);
                commBuffer = encoder.AesCipher.Encrypt(commBuffer);
                list.Add(BFDX_EncodingConvert.ByteArrayToHexString(commBuffer));
            }
        }
        if (list.Count > 0)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            manager.WriteTxt(path, list);
        }
    }

    /// <summary>
    /// Returns null when the file starts with the separator or when loading fails; after a failure,
    /// the out lists keep whatever records were added before the error.
    /// </summary>
    public static RadioCodeplug LoadConfig(string path, out IList<DBT_COMMData> commData, out IList<DBT_RF_DATA_DT> rfData, bool isHighVersion)
    {
        RadioDataParser parser = new RadioDataParser();
        RadioCodeplug codeplug = null;
        commData = new List<DBT_COMMData>();
        rfData = new List<DBT_RF_DATA_DT>();
        try
        {
            TXTManager manager = new TXTManager();
            IList<string> lines = manager.ReadTxt(path);
            if (lines[0] == dataSeparator)
            {
                codeplug = null;
            }
            string line = string.Empty;
            byte[] buffer = null;
            RadioProgrammer encoder = new RadioProgrammer();
            encoder.InitAes();
            encoder.SetAesKey(string.Empty);
            bool flag = false;
            ListOptions.ConfigItemId itemId = ListOptions.ConfigItemId.CPS_DB_ID_NONE;
            byte[] payload = null;
            int start = 0;
            int index = 0;
            line = lines[index];
            if (line == dataSeparator)
            {
                flag = true;
            }
            else
            {
                buffer = BFDX_EncodingConvert.HexStringToByteArray(line);
                buffer = encoder.AesCipher.Decrypt(buffer);
                // Decrypted record layout: byte 0 is the item ID and the payload starts at byte 8,
                // so a record shorter than 8 bytes throws and lands in the catch.
                itemId = (ListOptions.ConfigItemId)buffer[0];
                payload = new byte[buffer.Length - 8];
                Array.Copy(buffer, 8, payload, 0, payload.Length);
                RadioDataHelper helper = new RadioDataHelper();
                DBT_PRODUCT_INFO productInfo = parser.ParseProductInfo(payload);
                Model model = helper.FindModelByDeviceBytes(productInfo.ucnDeviceInfo);
                OptionalFunction function = OptionalFunctionFactory.None;
                if (model.HasOptionFunction)
                {
                    OptionalFunctionFactory factory = new OptionalFunctionFactory();
                    // Byte 7 of the device info is decoded into optional functions only for models
                    // that declare them; other models keep OptionalFunctionFactory.None.
                    function = factory.ParseOptionalFunction(productInfo.ucnDeviceInfo[7]);
                }
                codeplug = new RadioCodeplug(model);
                codeplug.SetProductInfo(productInfo);
                codeplug.SetOptionalFunction(function);
                codeplug.GetModel().Frequency = new FrequencyRange(productInfo.usRfFreqLow, productInfo.usRfFreqHigh);
                // The file's model decides whether the tail is parsed as RF or comm data,
                // overriding the caller's argument.
                isHighVersion = codeplug.GetModel().HightVer;
            }
            if (!flag)
            {
                index = 1;
                // Codeplug records are stored until the separator. If no separator exists, index
                // ends at lines.Count and start becomes Count + 1, so neither tail loop runs.
                while (index < lines.Count)
                {
                    line = lines[index];
                    if (line == dataSeparator)
                    {
                        flag = true;
                        break;
                    }
                    buffer = BFDX_EncodingConvert.HexStringToByteArray(line);
                    buffer = encoder.AesCipher.Decrypt(buffer);
                    itemId = (ListOptions.ConfigItemId)buffer[0];
                    payload = new byte[buffer.Length - 8];
                    Array.Copy(buffer, 8, payload, 0, payload.Length);
                    encoder.StoreTableData(itemId, codeplug, (ushort)0, (ushort)1, (ushort)payload.Length, payload);
                    index++;
                }
            }
            start = index + 1;
            if (isHighVersion)
            {
                for (int i = start; i < lines.Count; i++)
                {
                    line = lines[i];
                    buffer = BFDX_EncodingConvert.HexStringToByteArray(line);
                    buffer = encoder.AesCipher.Decrypt(buffer);
                    DBT_RF_DATA_DT item = new DBT_RF_DATA_DT();
                    // itemId is the ID of the last codeplug record read, or CPS_DB_ID_NONE when
                    // the file begins with the separator.
                    encoder.ParseRfData((byte)itemId, buffer, ref item, true);
                    rfData.Add(item);
                }
            }
            else
            {
                for (int j = start; j < lines.Count; j++)
                {
                    line = lines[j];
                    buffer = BFDX_EncodingConvert.HexStringToByteArray(line);
                    buffer = encoder.AesCipher.Decrypt(buffer);
                    commData.Add(parser.ParseCommData(buffer));
                }
            }
            if (codeplug != null)
            {
                // Pads the preset SMS list to 10 entries, each padding entry carrying ucSmsId
                // 0xff; a list that already has 10 or more entries is left as is.
                for (int k = codeplug.GetPresetSms().Count; k < 10; k++)
                {
                    DBT_PRESET_SMS sms = new DBT_PRESET_SMS();
                    sms.ucSmsId = 0xff;
                    codeplug.GetPresetSms().Add(sms);
                }
                // Rebuilds each zone's channel list from its usnChArray; writing the zone back
                // keeps the list entry current whether DBT_ZONE is a class or a struct.
                for (int z = 0; z < codeplug.GetZones().Count; z++)
                {
                    ChannelBuilder builder = new ChannelBuilder();
                    DBT_ZONE zone = codeplug.GetZones()[z];
                    zone.LstChannel = new List<DBT_CHANNEL>();
                    zone.LstChannel = builder.GetZoneChannels(codeplug, zone.usnChArray);
                    codeplug.GetZones()[z] = zone;
                }
            }
        }
        catch
        {
            // Any exception while reading or parsing is reported to the user and turns the result
            // into null.
            codeplug = null;
            BFDX_Common.BFDX_MessageBox.ErrorMessage(null, RadioDataHelper.LabelTexts[@"The file format is wrong,processing of import data fails!"]);
        }
        return codeplug;
    }
}
