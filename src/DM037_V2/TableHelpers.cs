using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;

// Id and default-name sources of the codeplug tables (RadioConfigFactory); default names are "<kind> n".
public sealed class DigitalAlarmHelper
{
    /// <summary>
    /// The id is cut to a byte, so any value from TableIds.NextId above 255 wraps, e.g. 256 becomes
    /// 0.
    /// </summary>
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetDigitalAlarms().Select(item => (int)item.ucDAlarmId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Digital Alarm", codeplug.GetDigitalAlarms().Select(item => item.strName));
    }
}

public sealed class AnalogAlarmHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetAnalogAlarms().Select(item => (int)item.ucAAlarmId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Analog Alarm", codeplug.GetAnalogAlarms().Select(item => item.strName));
    }
}

public sealed class ScanHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetScans().Select(item => (int)item.ucScanId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Scan List", codeplug.GetScans().Select(item => item.strName));
    }
}

public sealed class DcgHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetDcgs().Select(item => (int)item.ucDcgId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Dynamic Group", codeplug.GetDcgs().Select(item => item.strName));
    }
}

public sealed class RxGroupHelper
{
    private readonly int maxCount;

    public RxGroupHelper(int maxCount)
    {
        this.maxCount = maxCount;
    }

    // Like the DM037 list ids: the lowest free id below the limit, 0 when all are taken.
    public ushort GetNextId(RadioCodeplug codeplug)
    {
        int id = TableIds.NextId(codeplug.GetRxGroupLists().Select(item => (int)item.ucRglId));
        // Anything at or past maxCount falls back to 0, e.g. maxCount 64 with next id 64 gives 0.
        return (ushort)(id < maxCount ? id : 0);
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("RX Group", codeplug.GetRxGroupLists().Select(item => item.strName));
    }
}

public sealed class TwoToneSysHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetTwoToneSystems().Select(item => (int)item.ucParaId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("2-Tone System", codeplug.GetTwoToneSystems().Select(item => item.strName));
    }
}

public sealed class TwoToneHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetTwoToneContacts().Select(item => (int)item.ucParaId));
    }

    /// <summary>
    /// Sort ids are drawn from the existing sort ids alone, so a contact's sort id and id can
    /// differ.
    /// </summary>
    public byte GetNextSortId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetTwoToneContacts().Select(item => (int)item.ucSortId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("2-Tone Contact", codeplug.GetTwoToneContacts().Select(item => item.strName));
    }
}

public sealed class TwoTonePropertyHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetTwoToneProperties().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneCodeHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneCodeSeqs().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneTelegramHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneCodeTelegrams().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneDecodeHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneDecodeDefs().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneAutoAckHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneAutoAcks().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneSysHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneSystems().Select(item => (int)item.ucParaId));
    }
}

public sealed class FiveToneContactHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneContacts().Select(item => (int)item.ucParaId));
    }

    public byte GetNextSortId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneContacts().Select(item => (int)item.ucSortId));
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("5-Tone Contact", codeplug.GetFiveToneContacts().Select(item => item.strName));
    }
}

public sealed class FiveTonePropertyHelper
{
    public byte GetNextId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetFiveToneProperties().Select(item => (int)item.ucParaId));
    }
}

public sealed class PhoneContactHelper
{
    public ushort GetNextId(RadioCodeplug codeplug)
    {
        // The cast to ushort wraps any value above 65535.
        return (ushort)TableIds.NextId(codeplug.GetPContacts().Select(item => (int)item.usContactId));
    }

    public ushort GetNextSortId(RadioCodeplug codeplug)
    {
        return (ushort)TableIds.NextId(codeplug.GetPContacts().Select(item => (int)item.usSortId));
    }

    // Like the 5-tone address code, the number follows the new contact's id (id 0 -> "1").
    public string GetNextPhoneNumber(RadioCodeplug codeplug)
    {
        // Calls GetNextId again, so the number matches the new contact's id only while the table
        // is unchanged between the two calls; next id 4 gives "5".
        return (GetNextId(codeplug) + 1).ToString();
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Phone Contact", codeplug.GetPContacts().Select(item => item.strName));
    }
}

public sealed class ChannelHelper
{
    public ushort GetNextId(RadioCodeplug codeplug)
    {
        return (ushort)TableIds.NextId(codeplug.GetChannels().Select(item => (int)item.usChId));
    }

    // Named after the channel type (0 digital, 1 analog, else mixed), as the DM037 channel names are.
    public string GetNextName(RadioCodeplug codeplug, byte type)
    {
        // Type 0 is digital, 1 is analog, and any other value is mixed.
        string prefix = type == (byte)IChannel.Fun_Channel_Type.Fun_Channel_Type_Digital ? "Digital" : type == 1 ? "Analog" : "Mixed";
        return TableIds.NextName(prefix, codeplug.GetChannels().Select(item => item.strChName));
    }
}

public sealed class ChannelBuilder
{
    public byte GetNextZoneId(RadioCodeplug codeplug)
    {
        return (byte)TableIds.NextId(codeplug.GetZones().Select(item => (int)item.ucZoneId));
    }

    public int GetZoneChannelCount(bool highVersion)
    {
        // The zone's channel capacity depends on the version flag.
        return highVersion ? ChannelLimits.iZoneLong : ChannelLimits.iZoneShort;
    }

    public string GetNextZoneName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Zone", codeplug.GetZones().Select(item => item.strZoneName));
    }

    public List<DBT_CHANNEL> GetZoneChannels(RadioCodeplug codeplug, ushort[] channelIds)
    {
        List<DBT_CHANNEL> channels = new List<DBT_CHANNEL>();
        // Keeps the order of channelIds and takes the first channel with a matching id; ids with
        // no channel, such as the 0xFFFF padding, add nothing.
        foreach (ushort id in channelIds)
        {
            foreach (DBT_CHANNEL channel in codeplug.GetChannels())
            {
                if (channel.usChId == id)
                {
                    channels.Add(channel);
                    break;
                }
            }
        }
        return channels;
    }

    public ushort[] ConvertList(List<DBT_CHANNEL> channels, int size)
    {
        // Unused slots stay 0xFFFF and channels beyond size are dropped, e.g. 2 channels with size
        // 4 give [a, b, 0xFFFF, 0xFFFF].
        ushort[] ids = Enumerable.Repeat((ushort)0xFFFF, size).ToArray();
        for (int i = 0; i < channels.Count && i < size; i++)
        {
            ids[i] = channels[i].usChId;
        }
        return ids;
    }
}

/// <summary>
/// Only the digital value 0 is named here; ChannelHelper compares analog as the literal 1.
/// </summary>
public static class IChannel
{
    public enum Fun_Channel_Type : byte
    {
        Fun_Channel_Type_Digital = 0
    }
}
