using System.Collections.Generic;
using System.Linq;
using BFDX_Common;
using DM037.Model;

// The per-table helpers of the DM037 editors: free ids, default unique names, lookups and saves on a RadioConfig.
internal static class NameSource
{
    private static readonly ChannelService channelService = new ChannelService();

    // The first "<text> n" (n from 1) that no record holds, as the editors' own name generators do.
    public static string UniqueName(string textKey, IEnumerable<byte[]> names)
    {
        // Stored names are compared after decoding up to their first NUL, so bytes after the
        // terminator never make a name differ.
        HashSet<string> taken = new HashSet<string>(names.Select(channelService.ConvertNTStringToGB2312String));
        string name = string.Empty;
        for (int i = 0; i < 255; i++)
        {
            name = ChannelService.LanguageList[textKey] + " " + (i + 1).ToString();
            if (!taken.Contains(name))
            {
                break;
            }
        }
        return name;
    }

    public static byte FreeId(IEnumerable<byte> ids)
    {
        byte id = 0;
        // This finds the lowest byte not in ids, counting up from 0. The search stops at 255.
        while (ids.Contains(id) && id < 0xFF)
        {
            id++;
        }
        return id;
    }
}

public class AlarmTextSource
{
    public string GenerateDigitalAlarmName(RadioConfig config)
    {
        return NameSource.UniqueName("DigitalAlarmName", config.DigitalSys.Select(a => a.ucnName));
    }

    public string GenerateAnalogAlarmName(RadioConfig config)
    {
        return NameSource.UniqueName("AnalogAlarmName", config.AnalogSys.Select(a => a.ucnName));
    }
}

public class RxGroupSource
{
    public string GenerateRxGroupName(RadioConfig config)
    {
        return NameSource.UniqueName("RxGroupName", config.TxGroup.Select(g => g.ucnName));
    }
}

public class TwoToneSource
{
    public string GenerateTwoToneSystemName(RadioConfig config)
    {
        return NameSource.UniqueName("TwoToneSysName", config.TwoTone.Select(s => s.tTwoToneBaseSet.ucnName));
    }
}

// Two-tone contacts.
public class TextHelper
{
    public byte FindFreeSortId(RadioConfig config)
    {
        return NameSource.FreeId(config.GetTwoToneContactList().Select(c => c.ucSortId));
    }

    public string GenerateContactName(RadioConfig config)
    {
        return NameSource.UniqueName("TwoToneContactName", config.GetTwoToneContactList().Select(c => c.ucnName));
    }
}

public class FiveToneContactSource
{
    public byte FindFreeSortId(RadioConfig config)
    {
        return NameSource.FreeId(config.GetFiveToneContactList().Select(c => c.ucSortId));
    }

    public int CountContacts(RadioConfig config)
    {
        return config.GetFiveToneContactList().Count;
    }

    public string GenerateContactName(RadioConfig config)
    {
        return NameSource.UniqueName("FiveToneContactName", config.GetFiveToneContactList().Select(c => c.ucnName));
    }
}

public class DtmfSource
{
    public byte FindFreeSortId(RadioConfig config)
    {
        return NameSource.FreeId(config.GetDtmfContactList().Select(c => c.ucSortId));
    }

    public int CountContacts(RadioConfig config)
    {
        return config.GetDtmfContactList().Count;
    }

    public string GenerateContactName(RadioConfig config)
    {
        return NameSource.UniqueName("DtmfContactName", config.GetDtmfContactList().Select(c => c.ucnName));
    }
}

public class DtmfReplySource
{
}

// Preset messages sent to the radio: the slots in use (the list is padded to 10 with id 0xFF when read).
public class SmsPresetSource
{
    public IList<PRESET_SMS_T> GetUsedPresetSms(RadioConfig config)
    {
        return config.Get_PresetData().Where(sms => sms.ucId != 0xFF).ToList();
    }
}

// Five-tone sequences.
public class FiveToneSequenceSource
{
    public void SaveSequence(FIVE_TONE_SEQUENCE_T sequence, RadioConfig config)
    {
        IList<FIVE_TONE_SEQUENCE_T> sequences = config.GetFiveToneSequenceList();
        for (int i = 0; i < sequences.Count; i++)
        {
            // A sequence whose ucId is already listed replaces that entry in place, keeping its
            // position. Any other sequence is appended.
            if (sequences[i].ucId == sequence.ucId)
            {
                sequences[i] = sequence;
                return;
            }
        }
        sequences.Add(sequence);
    }
}

// DMR contacts (the call book). ulCallId holds the call kind in its high byte and the 24-bit call id (inferred).
public class CallBookLookup
{
    private ChannelService channelService = new ChannelService();

    public uint PackCallId(int callKind, int callId)
    {
        // callId keeps its low 24 bits and callKind lands in the top byte. Example: kind 3 and id
        // 100 give 0x03000064 = 50331748.
        return (uint)(callKind << 24 | callId & 0xFFFFFF);
    }

    public void UnpackCallId(uint ulCallId, ref int callKind, ref int callId)
    {
        callKind = (int)(ulCallId >> 24);
        callId = (int)(ulCallId & 0xFFFFFF);
    }

    public int FindFreeCallId(CallKinds.CallKind callKind, RadioConfig config)
    {
        int callId = 1;
        // Passing byte.MaxValue as the own id excludes no saved contact, since 255 marks a contact
        // not yet saved. Ids are tried upward from 1.
        while (callId < 16776415 && IsCallIdTaken(byte.MaxValue, callId, callKind, config))
        {
            callId++;
        }
        return callId;
    }

    public bool IsContactNameTaken(string name, byte id, RadioConfig config)
    {
        // The contact's own id is skipped so it may keep its current name. The match is exact and
        // case-sensitive.
        return config.DmrContact.Any(c => c.ucId != id && channelService.ConvertNTStringToGB2312String(c.ucnName) == name);
    }

    public bool IsCallIdTaken(byte id, int callId, CallKinds.CallKind callKind, RadioConfig config)
    {
        // Kind and id must both match, so the same number may be used by contacts of different
        // kinds.
        return config.DmrContact.Any(c => c.ucId != id && c.ulCallId == PackCallId((int)callKind, callId));
    }

    public void SaveContact(DMR_CONTACT_T contact, RadioConfig config)
    {
        // ucId 255 marks a new contact: it gets the lowest free id and is appended. Any other id
        // replaces the record with that id. With no such record, nothing is stored.
        if (contact.ucId == byte.MaxValue)
        {
            contact.ucId = NameSource.FreeId(config.DmrContact.Select(c => c.ucId));
            config.DmrContact.Add(contact);
            return;
        }
        for (int i = 0; i < config.DmrContact.Count; i++)
        {
            if (config.DmrContact[i].ucId == contact.ucId)
            {
                config.DmrContact[i] = contact;
                break;
            }
        }
    }

    // The default name is the call type's caption (ContactEditor's call-type items) and a number.
    public string GenerateContactName(CallKinds.CallKind callKind, RadioConfig config)
    {
        int[] captions = { 281337915, 281337888, 281337901 };
        // callKind 1-3 picks caption 0-2. The resolved caption is then the LanguageList key that
        // UniqueName looks up.
        return NameSource.UniqueName(ResourceStrings.ResolveString(captions[(int)callKind - 1]), config.DmrContact.Select(c => c.ucnName));
    }

    public bool HasAllCallContact(RadioConfig config)
    {
        int callKind = 0;
        int callId = 0;
        foreach (DMR_CONTACT_T contact in config.DmrContact)
        {
            // Only the kind byte is checked; the 24-bit id does not matter.
            UnpackCallId(contact.ulCallId, ref callKind, ref callId);
            if (callKind == (int)CallKinds.CallKind.AllCall)
            {
                return true;
            }
        }
        return false;
    }

    public DMR_CONTACT_T FindContactById(byte id, RadioConfig config)
    {
        // DMR_CONTACT_T is a struct, so with no match this returns the default record: every field
        // 0 and ucnName null.
        return config.DmrContact.FirstOrDefault(c => c.ucId == id);
    }
}

// Sources of the one-touch call grid (FunctionKeyView); the V2 twins are ComboListBuilder's item lists.
public class CallContactProvider
{
    private ChannelService channelService = new ChannelService();

    public IList<ListItem> GetPresetSmsItems(RadioConfig config)
    {
        IList<ListItem> items = new List<ListItem>();
        foreach (PRESET_SMS_T sms in config.Get_PresetData().Where(s => s.ucId != 0xFF))
        {
            // The value is the ucId, and the caption numbers from 1, so id 0 shows as 1.
            items.Add(new ListItem(sms.ucId.ToString(), ChannelService.LanguageList[ResourceStrings.ResolveString(281316895)] + " " + (sms.ucId + 1).ToString()));
        }
        return items;
    }

    // The digital call book without the all-call contact.
    public IList<ListItem> GetContactItems(RadioConfig config)
    {
        CallBookLookup callBook = new CallBookLookup();
        IList<ListItem> items = new List<ListItem>();
        // "255" is the no-contact entry. Contacts holding ucId 255 are left out below so no second
        // item shares that value.
        items.Add(new ListItem(byte.MaxValue.ToString(), ChannelService.LanguageList[ResourceStrings.ResolveString(281316998)]));
        int callKind = 0;
        int callId = 0;
        foreach (DMR_CONTACT_T contact in config.DmrContact)
        {
            callBook.UnpackCallId(contact.ulCallId, ref callKind, ref callId);
            if (contact.ucId != byte.MaxValue && callKind != (int)CallKinds.CallKind.AllCall)
            {
                items.Add(new ListItem(contact.ucId.ToString(), channelService.ConvertNTStringToGB2312String(contact.ucnName)));
            }
        }
        return items;
    }

    // The analog one-touch slots 1-5.
    public IList<ListItem> GetSlotItems()
    {
        IList<ListItem> items = new List<ListItem>();
        items.Add(new ListItem(byte.MaxValue.ToString(), ChannelService.LanguageList[ResourceStrings.ResolveString(281316998)]));
        for (int i = 0; i < 5; i++)
        {
            // The values are "0" to "4" and the captions 1 to 5.
            items.Add(new ListItem(i.ToString(), ChannelService.LanguageList["OneTouchSlot"] + " " + (i + 1).ToString()));
        }
        return items;
    }
}
