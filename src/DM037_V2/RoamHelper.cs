using System.Collections.Generic;
using System.Linq;
using BFDX_Common;
using DM037_V2.Model;

// The roam lists (DM037 twin: RoamChannelService).
public sealed class RoamHelper
{
    private readonly RadioDataHelper codec = new RadioDataHelper();

    public byte GetListMaxId(RadioCodeplug codeplug)
    {
        // The next id is one past the highest, not the lowest free id; an empty list gives 0, and
        // a highest id of 255 wraps to 0 in the byte cast.
        return codeplug.GetRoams().Count == 0 ? (byte)0 : (byte)(codeplug.GetRoams().Max(item => item.ucRoamId) + 1);
    }

    public string GetNextName(RadioCodeplug codeplug)
    {
        return TableIds.NextName("Roam", codeplug.GetRoams().Select(item => item.strName));
    }

    public bool FindNameIsRepeat(string name, byte roamId, RadioCodeplug codeplug)
    {
        // The list being edited is skipped by id, so keeping its own name is not a repeat.
        return codeplug.GetRoams().Any(item => item.ucRoamId != roamId && codec.DecodeUnicodeString(item.strName) == name);
    }

    // The digital channels of the zones that the roam list does not hold yet (receive-only ones cannot roam).
    public IList<ListItem> ConvertListItem(RadioCodeplug codeplug, DBT_ROAM roam, IList<DBT_CHANNEL> channels)
    {
        IList<ListItem> items = new List<ListItem>();
        foreach (DBT_CHANNEL channel in channels)
        {
            // A channel counts only if some zone holds it; channels in no zone are left out.
            bool inZone = codeplug.GetZones().Any(zone => zone.LstChannel.Any(item => item.usChId == channel.usChId));
            if (channel.ucChType == (byte)IChannel.Fun_Channel_Type.Fun_Channel_Type_Digital && !channel.channelPart1.ubRcvOnly
                && inZone && !roam.usnChArray.Contains(channel.usChId))
            {
                items.Add(new ListItem(channel.usChId.ToString(), channel.strChName));
            }
        }
        return items;
    }

    // The roam list's channels; 0xFFFE (the selected channel) comes first, ids of deleted channels become empty.
    public IList<ListItem> ConvertListItem(DBT_ROAM roam, IList<DBT_CHANNEL> channels, int empty)
    {
        IList<ListItem> items = new List<ListItem> { new ListItem(0xFFFE.ToString(), RadioDataHelper.LabelTexts[BFDX.PO.UIText.Res.CSameAsTxCode]) };
        for (int i = 0; i < roam.usnChArray.Length; i++)
        {
            ushort id = roam.usnChArray[i];
            // Both values are skipped here because 0xFFFE is already the first item.
            if (id == empty || id == 0xFFFE)
            {
                continue;
            }
            DBT_CHANNEL[] found = channels.Where(item => item.usChId == id).ToArray();
            if (found.Length > 0)
            {
                items.Add(new ListItem(id.ToString(), found[0].strChName));
            }
            else
            {
                // The array is shared with the caller's roam, so this replaces the stale id there
                // too.
                roam.usnChArray[i] = (ushort)empty;
            }
        }
        return items;
    }
}
