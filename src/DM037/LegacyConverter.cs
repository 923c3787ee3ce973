using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using DM037.Model;

// The two wire forms of the model-dependent records. StandardModel (1024 channels) sends the records as laid out, with
// 16-bit channel ids (0xFFFF/0xFFFE); the other models (160 channels) send every channel id as one byte (0xFF/0xFE)
// and GENERAL_PARA_T without ucCallPriority, the one field only StandardModel shows (DeviceSettingsControl); inferred.
// PRESET_SMS_T is the same in both forms.
public class LegacyConverter
{
    /// <summary>
    /// Fields are matched by name. A channel-id field missing from this set goes out in both bytes,
    /// and the compact record grows accordingly.
    /// </summary>
    private static readonly HashSet<string> ChannelIdFields = new HashSet<string> { "ucChId", "ucnChId", "ucFirstPriChId", "ucSecondPriChId", "ucTxChId" };

    public GENERAL_PARA_T ReadGeneralPara(byte[] data)
    {
        return (GENERAL_PARA_T)Serializer.BytesToObj(data, typeof(GENERAL_PARA_T));
    }

    public AREA_T ReadArea(byte[] data)
    {
        return (AREA_T)Serializer.BytesToObj(data, typeof(AREA_T));
    }

    public AREA_T ReadCompactArea(byte[] data)
    {
        return (AREA_T)Widen(data, typeof(AREA_T));
    }

    public CHANNEL_PARA_T ReadChannelPara(byte[] data)
    {
        return (CHANNEL_PARA_T)Serializer.BytesToObj(data, typeof(CHANNEL_PARA_T));
    }

    public CHANNEL_PARA_T ReadCompactChannelPara(byte[] data)
    {
        return (CHANNEL_PARA_T)Widen(data, typeof(CHANNEL_PARA_T));
    }

    public SCAN_T ReadScan(byte[] data)
    {
        return (SCAN_T)Serializer.BytesToObj(data, typeof(SCAN_T));
    }

    public SCAN_T ReadCompactScan(byte[] data)
    {
        return (SCAN_T)Widen(data, typeof(SCAN_T));
    }

    public ANALOG_ALARM_SYS_T ReadAnalogAlarmSys(byte[] data)
    {
        return (ANALOG_ALARM_SYS_T)Serializer.BytesToObj(data, typeof(ANALOG_ALARM_SYS_T));
    }

    public ANALOG_ALARM_SYS_T ReadCompactAnalogAlarmSys(byte[] data)
    {
        return (ANALOG_ALARM_SYS_T)Widen(data, typeof(ANALOG_ALARM_SYS_T));
    }

    public DIGITAL_ALARM_SYS_T ReadDigitalAlarmSys(byte[] data)
    {
        return (DIGITAL_ALARM_SYS_T)Serializer.BytesToObj(data, typeof(DIGITAL_ALARM_SYS_T));
    }

    public DIGITAL_ALARM_SYS_T ReadCompactDigitalAlarmSys(byte[] data)
    {
        return (DIGITAL_ALARM_SYS_T)Widen(data, typeof(DIGITAL_ALARM_SYS_T));
    }

    public PRESET_SMS_T ReadPresetSms(byte[] data)
    {
        return (PRESET_SMS_T)Serializer.BytesToObj(data, typeof(PRESET_SMS_T));
    }

    public ROAM_T ReadRoam(byte[] data)
    {
        return (ROAM_T)Serializer.BytesToObj(data, typeof(ROAM_T));
    }

    public ROAM_T ReadCompactRoam(byte[] data)
    {
        return (ROAM_T)Widen(data, typeof(ROAM_T));
    }

    // Compact bytes -> record: each one-byte channel id becomes the ushort of the same value.
    private static object Widen(byte[] data, Type type)
    {
        // Example: AREA_T is 1 + 32 + 33 = 66 bytes here and 1 + 16 + 33 = 50 in compact form.
        byte[] full = new byte[Marshal.SizeOf(type)];
        int at = 0;
        foreach (Tuple<int, int, bool> field in Layout(type))
        {
            // If data runs out, the rest of the record stays zero.
            for (int i = 0; i < field.Item2 && at < data.Length; i++)
            {
                // Only the even byte of a channel id is filled. On a little-endian host that is
                // the low byte, and the high byte stays 0, so 0xFF reads back as 0x00FF, not
                // 0xFFFF.
                if (!field.Item3 || i % 2 == 0)
                {
                    full[field.Item1 + i] = data[at++];
                }
            }
        }
        return Serializer.BytesToObj(full, type);
    }

    // Record -> compact bytes: each channel id is sent as its low byte.
    internal static byte[] Narrow(object record)
    {
        byte[] full = Serializer.ObjToBytes(record);
        List<byte> data = new List<byte>();
        foreach (Tuple<int, int, bool> field in Layout(record.GetType()))
        {
            for (int i = 0; i < field.Item2; i++)
            {
                // The odd (high) byte is dropped, so an id above 255 loses its top byte: 0x0102 is
                // sent as 0x02, and 0xFFFF as 0xFF.
                if (!field.Item3 || i % 2 == 0)
                {
                    data.Add(full[field.Item1 + i]);
                }
            }
        }
        return data.ToArray();
    }

    // (offset, size, is a channel id) of each top-level field, in layout order.
    private static List<Tuple<int, int, bool>> Layout(Type type)
    {
        List<Tuple<int, int, bool>> fields = new List<Tuple<int, int, bool>>();
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            fields.Add(Tuple.Create((int)Marshal.OffsetOf(type, field.Name), 0, ChannelIdFields.Contains(field.Name)));
        }
        // Reflection does not promise field order, so the fields are ordered by marshalled offset.
        fields.Sort((a, b) => a.Item1.CompareTo(b.Item1));
        for (int i = 0; i < fields.Count; i++)
        {
            // A field's size is the gap to the next offset, or to the record's end for the last
            // field. Nested structs count as one non-id field.
            int next = i + 1 < fields.Count ? fields[i + 1].Item1 : Marshal.SizeOf(type);
            fields[i] = Tuple.Create(fields[i].Item1, next - fields[i].Item1, fields[i].Item3);
        }
        return fields;
    }
}

// The inverse of LegacyConverter: Encode writes the StandardModel form, EncodeCompact the compact form.
public class ParameterEncoder
{
    public byte[] Encode(GENERAL_PARA_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(GENERAL_PARA_T value)
    {
        byte[] data = Serializer.ObjToBytes(value);
        // The compact form is the full record minus its final byte.
        Array.Resize(ref data, data.Length - 1);
        return data;
    }

    public byte[] Encode(AREA_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(AREA_T value)
    {
        return LegacyConverter.Narrow(value);
    }

    public byte[] Encode(CHANNEL_PARA_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(CHANNEL_PARA_T value)
    {
        return LegacyConverter.Narrow(value);
    }

    public byte[] Encode(SCAN_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(SCAN_T value)
    {
        return LegacyConverter.Narrow(value);
    }

    public byte[] Encode(ANALOG_ALARM_SYS_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(ANALOG_ALARM_SYS_T value)
    {
        return LegacyConverter.Narrow(value);
    }

    public byte[] Encode(DIGITAL_ALARM_SYS_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(DIGITAL_ALARM_SYS_T value)
    {
        return LegacyConverter.Narrow(value);
    }

    public byte[] Encode(PRESET_SMS_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] Encode(ROAM_T value)
    {
        return Serializer.ObjToBytes(value);
    }

    public byte[] EncodeCompact(ROAM_T value)
    {
        return LegacyConverter.Narrow(value);
    }
}
