using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;

// The preset messages: the codeplug keeps 10 slots, an unused one has id 0xFF and is not written.
public sealed class PresetSmsReader
{
    public IList<DBT_PRESET_SMS> GetPresetSmsList(RadioCodeplug codeplug)
    {
        // Unused slots (id 0xFF) are filtered out; the remaining slots keep their order.
        return codeplug.GetPresetSms().Where(sms => sms.ucSmsId != 0xFF).ToList();
    }

    public string DecodeContent(byte[] content)
    {
        return new RadioDataHelper().DecodeUnicodeString(content);
    }
}
