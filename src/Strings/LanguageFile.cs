/*
 * Reads the language file line by line and puts each key=value pair into one of four static
 * dictionaries, chosen by the latest section header. LabelTexts is replaced by a new dictionary on
 * each call; the three ChannelService dictionaries are kept and only added to or overwritten.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

// Loads Language.txt (next to the program): one "[Dictionary]" section per text dictionary, then "key=value" lines.
public static class LanguageFile
{
    public static void Load()
    {
        RadioDataHelper.LabelTexts = new Dictionary<string, string>();
        Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>
        {
            { "LanguageList", ChannelService.LanguageList },
            { "Texts", ChannelService.Texts },
            { "m_KindsItems", ChannelService.m_KindsItems },
            { "LabelTexts", RadioDataHelper.LabelTexts },
        };
        Dictionary<string, string> section = null;
        foreach (string line in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(LanguageFile).Assembly.Location), "Language.txt"), Encoding.UTF8))
        {
            int eq = line.IndexOf('=');
            if (line.StartsWith("["))
            {
                section = sections[line.Trim().Trim('[', ']')];
            }
            else if (eq > 0)
            {
                // Splits at the first '=', so a value may itself contain '='. A repeated key keeps
                // its last value. Lines without '=', or starting with it, are skipped.
                section[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }
    }
}
