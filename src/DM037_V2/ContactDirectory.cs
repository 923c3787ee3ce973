using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;

// The digital contacts. A caller id holds the call type in its top byte and the 24-bit call id below it
// (all call = 0xFFFFFF); the same layout is assumed for both model versions.
public sealed class ContactDirectory
{
    public ushort GetNextId(RadioCodeplug codeplug)
    {
        return (ushort)TableIds.NextId(codeplug.GetDcontacts().Select(item => (int)item.usContactId));
    }

    // The lowest call id from 1 not yet used by a contact of this type.
    public int GetNextCallId(ListOptions.ContactKind kind, RadioCodeplug codeplug)
    {
        // Seeding 0 keeps id 0 out of reach, so call ids start at 1 even when there are no
        // contacts.
        List<int> used = new List<int> { 0 };
        foreach (DBT_DCONTACT contact in codeplug.GetDcontacts())
        {
            int type = 0;
            int id = 0;
            SplitCallerId(contact.ulCallerId, ref type, ref id, codeplug.GetModel().HightVer);
            if (type == (int)kind)
            {
                used.Add(id);
            }
        }
        return TableIds.NextId(used);
    }

    public uint BuildCallerId(int type, int id, bool highVersion)
    {
        // Example: type 2, id 100 gives 0x02000064. An id wider than 24 bits loses its upper bits,
        // so 0x1000001 is stored as 1.
        return (uint)(type << 24) | (uint)(id & 0xFFFFFF);
    }

    public void SplitCallerId(uint callerId, ref int type, ref int id, bool highVersion)
    {
        // This is the inverse of BuildCallerId: 0x03FFFFFF gives type 3 and id 0xFFFFFF.
        type = (int)(callerId >> 24);
        id = (int)(callerId & 0xFFFFFF);
    }

    public string GetNextName(ListOptions.ContactKind kind, RadioCodeplug codeplug)
    {
        // Every kind other than AllCall and Group gets "Private Call".
        string prefix = kind == ListOptions.ContactKind.AllCall ? "All Call" : kind == ListOptions.ContactKind.Group ? "Group Call" : "Private Call";
        return TableIds.NextName(prefix, codeplug.GetDcontacts().Select(item => item.strName));
    }

    // The first group-call contact (the default member of a new receive group), -1 if there is none.
    public int GetFirstGroupContactId(RadioCodeplug codeplug)
    {
        foreach (DBT_DCONTACT contact in codeplug.GetDcontacts())
        {
            int type = 0;
            int id = 0;
            SplitCallerId(contact.ulCallerId, ref type, ref id, codeplug.GetModel().HightVer);
            if (type == (int)ListOptions.ContactKind.Group)
            {
                // This returns the contact id, not the call id.
                return contact.usContactId;
            }
        }
        return -1;
    }

    public DBT_DCONTACT GetDContactInfoModel(ushort contactId, RadioCodeplug codeplug)
    {
        // Returns the default of DBT_DCONTACT when no contact has this id.
        return codeplug.GetDcontacts().FirstOrDefault(item => item.usContactId == contactId);
    }
}
