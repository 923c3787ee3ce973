using System.Collections.Generic;

// The text part of ChannelService: the UI text dictionaries, filled by LanguageFile.Load().
public partial class ChannelService
{
    public static Dictionary<string, string> LanguageList = new Dictionary<string, string>();

    public static Dictionary<string, string> Texts = new Dictionary<string, string>();

    public static Dictionary<string, string> m_KindsItems = new Dictionary<string, string>();
}
