using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BFDX.IO.USB;
using BFDX.Windows.Forms;
using DM037.Model;

// The DM037 "public function" class: the model table, the fixed-length field codecs, value scaling and channel-id lists.
public partial class ChannelService
{
    // Model codes are the ASCII device bytes of DEVICE_INFO_T (inferred names; DM037L is ResourceStrings 281338942).
    public static Model StandardModel = new Model { ModelCode = "DM037S" };

    public static Model ExtendedModel = new Model { ModelCode = "DM037E" };

    public static Model LiteModel = new Model { ModelCode = "DM037L" };

    public static Model DM037Model = new Model { ModelCode = "DM037" };

    public static Model DM037FModel = new Model { ModelCode = "DM037F" };

    public static RadioConfig ParaDM037;

    private static readonly Encoding GB2312 = Encoding.GetEncoding(936);

    public Model GetModel(string modelCode)
    {
        foreach (Model model in new[] { StandardModel, ExtendedModel, LiteModel, DM037Model, DM037FModel })
        {
            if (model.ModelCode == modelCode)
            {
                return model;
            }
        }
        return null;
    }

    public string GetModelCode(byte[] value)
    {
        return new RadioDataHelper().DecodeAsciiString(value);
    }

    // The last byte of a name field stays 0 (NUL-terminated); a character is never split.
    public byte[] ConvertGB2312StringToNTString(string value, int length)
    {
        // A new array is zero-filled, so every byte after the text is already NUL.
        byte[] field = new byte[length];
        int used = 0;
        foreach (char c in value)
        {
            byte[] bytes = GB2312.GetBytes(c.ToString());
            // length - 1 keeps the terminator byte free. A two-byte GB2312 character that would
            // reach it is dropped whole, along with the rest of the text. With length 33, sixteen
            // two-byte characters fill 32 bytes and a seventeenth is cut.
            if (used + bytes.Length > length - 1)
            {
                break;
            }
            Array.Copy(bytes, 0, field, used, bytes.Length);
            used += bytes.Length;
        }
        return field;
    }

    public string ConvertNTStringToGB2312String(byte[] value)
    {
        int end = Array.IndexOf(value, (byte)0);
        // With no NUL the whole array is text.
        return GB2312.GetString(value, 0, end < 0 ? value.Length : end);
    }

    public byte[] ConvertAsciiStringToNTString(string value, int length)
    {
        return new RadioDataHelper().EncodeAsciiString(value, length);
    }

    public byte[] ConvertPasswordToNTString(string value, int length)
    {
        return ConvertAsciiStringToNTString(value, length);
    }

    // An unset password reads as 0xFF bytes (erased flash).
    public string ConvertNTStringToPassword(byte[] value)
    {
        // The text ends at the first 0 or 0xFF byte, whichever comes first.
        int end = Array.FindIndex(value, b => b == 0 || b == 0xFF);
        return Encoding.ASCII.GetString(value, 0, end < 0 ? value.Length : end);
    }

    public int ToDisplayValue(int stored, int unit)
    {
        return stored * unit;
    }

    public int ToStoredValue(int display, int unit)
    {
        // Integer division truncates: display 25 with unit 10 stores 2 and shows back as 20. A
        // unit of 0 throws DivideByZeroException.
        return display / unit;
    }

    public decimal ToControlValue(int value, ExNumericUpDown control)
    {
        // Out of range on either side, the control gets its Maximum, not the nearest bound.
        if (value < control.Minimum || value > control.Maximum)
        {
            return control.Maximum;
        }
        return value;
    }

    // ExtendedModel device id, most significant first: 7 + 5 + 5 + 5 + 9 bits (the segment ranges; layout inferred).
    public void SplitDeviceId(uint deviceId, out int segment1, out int segment2, out int segment3, out int segment4, out int segment5)
    {
        segment1 = (int)(deviceId & 0x1FF);
        segment2 = (int)((deviceId >> 9) & 0x1F);
        segment3 = (int)((deviceId >> 14) & 0x1F);
        segment4 = (int)((deviceId >> 19) & 0x1F);
        segment5 = (int)((deviceId >> 24) & 0x7F);
    }

    /// <summary>
    /// Segments are not masked here, so each must already be within its width: 0-511, then 0-31
    /// three times, then 0-127. Example: (1, 2, 3, 4, 5) gives 1 + 1024 + 49152 + 2097152 +
    /// 83886080 = 86033409.
    /// </summary>
    public uint CombineDeviceId(int segment1, int segment2, int segment3, int segment4, int segment5)
    {
        return (uint)(segment1 | segment2 << 9 | segment3 << 14 | segment4 << 19 | segment5 << 24);
    }

    // A five-tone sequence is shown with each repeated tone in parentheses, e.g. stored "11234" is shown "1(1)234".
    public string NormalizeSequence(string sequence, int length, ref int errorPosition)
    {
        StringBuilder tones = new StringBuilder();
        string invalid = GetInvalidToneChars(CallKinds.ToneType.FiveTone);
        for (int i = 0; i < sequence.Length; i++)
        {
            char c = char.ToUpper(sequence[i]);
            if (c == '(' || c == ')')
            {
                continue;
            }
            if (!char.IsLetterOrDigit(c) || invalid.IndexOf(c) >= 0)
            {
                // The last invalid position wins, and errorPosition is left as passed when every
                // character is valid. Invalid characters are skipped, not kept.
                errorPosition = i;
                continue;
            }
            // Tones past length are dropped. The repeat parentheses are added afterwards, so the
            // shown text may be longer than length.
            if (tones.Length < length)
            {
                tones.Append(c);
            }
        }
        return ToDisplaySequence(tones.ToString());
    }

    public string ToStoredSequence(string sequence)
    {
        return sequence.Replace("(", string.Empty).Replace(")", string.Empty);
    }

    public string ToDisplaySequence(string sequence)
    {
        StringBuilder text = new StringBuilder();
        for (int i = 0; i < sequence.Length; i++)
        {
            if (i > 0 && sequence[i] == sequence[i - 1])
            {
                text.Append('(').Append(sequence[i]).Append(')');
            }
            else
            {
                text.Append(sequence[i]);
            }
        }
        return text.ToString();
    }

    // The characters a sequence of that tone type may not hold: five-tone codes are 0-9 and A-F.
    public string GetInvalidToneChars(CallKinds.ToneType toneType)
    {
        return toneType == CallKinds.ToneType.FiveTone ? "GHIJKLMNOPQRSTUVWXYZ" : string.Empty;
    }

    public string CollapseWhitespace(string text)
    {
        return Regex.Replace(text.Trim(), @"\s+", " ");
    }

    // The ExtendedModel keys also take the emergency and keypad-lock functions (codes as in the V2 key lists; inferred).
    public IList<KeyFunctionItem> GetExtendedKeyFunctions(CallKinds.KeySlot slot)
    {
        IList<KeyFunctionItem> items = GetKeyFunctions(slot, ExtendedModel.ModelCode);
        // Appended after the base list, which ends at code 9.
        items.Add(new KeyFunctionItem("13", m_KindsItems["FuncKeypadLock"]));
        items.Add(new KeyFunctionItem("14", m_KindsItems["FuncEmergencyOn"]));
        items.Add(new KeyFunctionItem("15", m_KindsItems["FuncEmergencyOff"]));
        return items;
    }

    public IList<KeyFunctionItem> GetKeyFunctions(CallKinds.KeySlot slot, string modelCode)
    {
        // The index is the function code. Code 6 has no entry, and the null keeps the later codes
        // at their positions.
        string[] keys = { "FuncNone", "FuncMonitor", "FuncMonitorPermanent", "FuncTxPower", "FuncSquelchOff", "FuncScan", null, "FuncTalkaround", "FuncZoneUp", "FuncZoneDown" };
        IList<KeyFunctionItem> items = new List<KeyFunctionItem>();
        for (int code = 0; code < keys.Length; code++)
        {
            if (keys[code] != null)
            {
                items.Add(new KeyFunctionItem(code.ToString(), m_KindsItems[keys[code]]));
            }
        }
        return items;
    }

    // Compacts the used ids to the front; an unused entry is 0xFFFF (StandardModel) or 0xFF.
    public ushort[] CompactChannelIds(ushort[] ids, string modelCode)
    {
        ushort empty = EmptyChannelId(modelCode);
        // The used ids keep their order and the array keeps its length. Compact ids [5, 0xFF, 7]
        // become [5, 7, 0xFF]. For StandardModel, 0xFF is a real id and is kept.
        ushort[] result = Enumerable.Repeat(empty, ids.Length).ToArray();
        ids.Where(id => id != empty).ToArray().CopyTo(result, 0);
        return result;
    }

    public int CountChannels(ushort[] ids, string modelCode)
    {
        ushort empty = EmptyChannelId(modelCode);
        return ids.Count(id => id != empty);
    }

    private static ushort EmptyChannelId(string modelCode)
    {
        // Any model code other than StandardModel's, including null, uses the one-byte marker.
        return modelCode == StandardModel.ModelCode ? (ushort)0xFFFF : (ushort)0xFF;
    }

    public IList<CHANNEL_PARA_T> GetChannelList(RadioConfig config)
    {
        return config.GetChannelList();
    }

    // Channel type 0 is digital (ChannelConfigBuilder.BuildChannel, the roam channel filter).
    public IList<CHANNEL_PARA_T> GetDigitalChannel(RadioConfig config)
    {
        return config.GetChannelList().Where(channel => channel.ucChannelType == 0).ToList();
    }

    // The radios of both families sit behind the same USB pipe driver.
    public DeviceInfo GetPipeObjectName()
    {
        return RadioDataHelper.CreateUsbDeviceInfo();
    }
}

// A function-key option (combo DataSource: DisplayMember "Name", ValueMember "Code").
public class KeyFunctionItem
{
    public KeyFunctionItem(string code, string name)
    {
        Code = code;
        Name = name;
    }

    public string Code { get; }

    public string Name { get; }
}
