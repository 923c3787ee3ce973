using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

public class TextTests
{
    private static string FirstCommitSources([CallerFilePath] string here = "")
    {
        string dir = Path.GetDirectoryName(here);
        // The walk starts at the compile-time path of this file. Above the root, GetDirectoryName
        // returns null and Path.Combine throws.
        while (!File.Exists(Path.Combine(dir, "Program.csproj")))
        {
            dir = Path.GetDirectoryName(dir);
        }
        // Only the top level of each src folder is searched.
        return string.Concat(new[] { "001_part", "002_part" }
            .SelectMany(part => Directory.GetFiles(Path.Combine(dir, part, "src"), "*.cs"))
            .Select(File.ReadAllText));
    }

    [Fact]
    public void EveryStringIdTheCodeCallsResolves()
    {
        // Each call must resolve without throwing; the returned text is not checked.
        Assert.All(Regex.Matches(FirstCommitSources(), @"ResourceStrings\.ResolveString\((\d+)\)").Cast<Match>(), m => ResourceStrings.ResolveString(int.Parse(m.Groups[1].Value)));
        Assert.All(Regex.Matches(FirstCommitSources(), @"StringTable\.Get\((-?\d+)\)").Cast<Match>(), m => StringTable.Get(int.Parse(m.Groups[1].Value)));
    }

    [Fact]
    public void EveryKeyTheCodeLooksUpHasATextInTheLanguageFile()
    {
        LanguageFile.Load();
        Dictionary<string, Dictionary<string, string>> dictionaries = new Dictionary<string, Dictionary<string, string>>
        {
            { "LanguageList", ChannelService.LanguageList },
            { "Texts", ChannelService.Texts },
            { "m_KindsItems", ChannelService.m_KindsItems },
            { "LabelTexts", RadioDataHelper.LabelTexts },
        };
        Type[] types = typeof(ResourceStrings).Assembly.GetTypes();
        List<string> missing = new List<string>();
        // A key can be written four ways: a ResolveString id, a StringTable id, a string literal,
        // or Class.Field.
        string lookup = @"\b(LanguageList|Texts|m_KindsItems|LabelTexts)\[\s*(?:ResourceStrings\.ResolveString\((?<rs>\d+)\)"
            + @"|StringTable\.Get\((?<st>-?\d+)\)|@?""(?<lit>[^""]*)""|(?<cls>\w+)\.(?<field>\w+))\s*\]";
        foreach (Match m in Regex.Matches(FirstCommitSources(), lookup))
        {
            string key = m.Groups["rs"].Success ? ResourceStrings.ResolveString(int.Parse(m.Groups["rs"].Value))
                : m.Groups["st"].Success ? StringTable.Get(int.Parse(m.Groups["st"].Value))
                : m.Groups["lit"].Success ? m.Groups["lit"].Value
                : (string)types.First(t => t.Name == m.Groups["cls"].Value).GetField(m.Groups["field"].Value).GetRawConstantValue();
            if (!dictionaries[m.Groups[1].Value].ContainsKey(key))
            {
                missing.Add(m.Groups[1].Value + ": " + key);
            }
        }
        // Distinct reports a key that is looked up several times only once.
        Assert.Empty(missing.Distinct());
    }
}
