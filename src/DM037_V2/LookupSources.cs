using System;
using System.Data;
using DM037_V2.Model;

// Combo sources of the telemetry grid, bound by "Text"/"Value"; the values are the record's numbers as text, 0xFF(FF) = none.
public sealed class LookupSources
{
    // The actions are the ones the grid's FeatureChanged_Action names, numbered in that order (text keys in LabelTexts).
    private static readonly string[] ActionKeys =
    {
        "chinesePulse", "chineseCycle", "chineseIntAlarm", "chineseTempAlarm", "chinesePasswordAlarm", "chineseDualAlarm", "chineseThinDual"
    };

    public object ListControlFeature(byte feature)
    {
        // The first row is the none entry, with value "255".
        DataTable table = CreateTable(0xFF);
        for (int i = 0; i < ActionKeys.Length; i++)
        {
            // Here the row values are the ActionKeys strings themselves; ActionNumber turns them
            // back into numbers.
            table.Rows.Add(RadioDataHelper.LabelTexts[ActionKeys[i]], ActionKeys[i]);
        }
        return table;
    }

    // The record keeps an action as its number in ActionKeys (0xFF: none).
    public string ActionKey(byte action)
    {
        // A number outside the table comes back as decimal text. 0xFF gives "255", which
        // ActionNumber maps back to 0xFF because it matches no key.
        return action < ActionKeys.Length ? ActionKeys[action] : action.ToString();
    }

    public byte ActionNumber(string key)
    {
        int action = Array.IndexOf(ActionKeys, key);
        // A key that is not in the table maps to 0xFF, the none value.
        return action < 0 ? byte.MaxValue : (byte)action;
    }

    public object ListControlPulse()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Text");
        table.Columns.Add("Value");
        // Ten rows, 100 to 1000 ms text. This table has no none row because it is not built
        // through CreateTable.
        for (int time = 100; time <= 1000; time += 100)
        {
            table.Rows.Add(time.ToString(), time.ToString());
        }
        return table;
    }

    public object ListControlDigital(RadioCodeplug codeplug)
    {
        RadioDataHelper codec = new RadioDataHelper();
        DataTable table = CreateTable(0xFFFF);
        foreach (DBT_DCONTACT contact in codeplug.GetDcontacts())
        {
            // The value is the contact id. The none row carries "65535".
            table.Rows.Add(codec.DecodeUnicodeString(contact.strName), contact.usContactId.ToString());
        }
        return table;
    }

    // Four input points (inferred), shown from 1.
    public object ListControlInputPoint()
    {
        DataTable table = CreateTable(0xFF);
        for (int i = 0; i < 4; i++)
        {
            // Shown as 1 to 4, stored as 0 to 3.
            table.Rows.Add((i + 1).ToString(), i.ToString());
        }
        return table;
    }

    public object ListControlTelemetryQuick(RadioCodeplug codeplug)
    {
        PresetSmsReader reader = new PresetSmsReader();
        DataTable table = CreateTable(0xFF);
        foreach (DBT_PRESET_SMS sms in reader.GetPresetSmsList(codeplug))
        {
            table.Rows.Add(reader.DecodeContent(sms.strContent), sms.ucSmsId.ToString());
        }
        return table;
    }

    private static DataTable CreateTable(int none)
    {
        DataTable table = new DataTable();
        table.Columns.Add("Text");
        table.Columns.Add("Value");
        // The none row is always first. Its value is the caller's none number as decimal text, for
        // example 0xFF gives "255".
        table.Rows.Add(RadioDataHelper.LabelTexts[StringTable.Get(-450106785)], none.ToString());
        return table;
    }
}
