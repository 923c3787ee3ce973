/*
 * Builds option lists of ListItem and EntryRecord objects from fixed tables, resolved resource
 * strings and the collections of a RadioConfig. It also adds, replaces, finds, counts, names and
 * removes channels in that configuration. Several methods work out the device model from the
 * configuration's device parameters, and that model sets two things: the channel id range (1024
 * ids for ChannelService.StandardModel, 160 otherwise) and the "empty" sentinel (65535 or 255).
 * SaveChannel depends on FindFreeChannelId, and GenerateUniqueChannelName depends on
 * HasChannelNameConflict. RemoveChannel deletes a channel and then rewrites every alarm system,
 * scan, zone and roam entry that still refers to its id.
 */
using System;
using System.Collections.Generic;
using BFDX_Common;
using DM037.Model;

/// <summary>
/// Holds no per-call state apart from one ChannelService helper, so one instance can serve any
/// number of RadioConfig objects. The list methods return a new list on each call, which the caller
/// may change freely. The channel methods change the RadioConfig passed to them in place.
/// </summary>
public sealed class ListItemProvider
{
    /// <summary>
    /// Holds the 18 values GetScaleItems turns into items, from 0 up to 360, in ascending order;
    /// the order of this array becomes the order of the list.
    /// </summary>
    private static double[] m_LeftTime = { 0D, 0.5D, 1D, 1.5D, 2D, 2.5D, 3D, 5D, 7D, 10D, 15D, 20D, 30D, 60D, 120D, 180D, 240D, 360D };

    /// <summary>
    /// Shared helper for name conversion, model lookup, digital-channel filtering and compaction of
    /// channel id arrays; every method that reads a stored name or the device model goes through
    /// it.
    /// </summary>
    private ChannelService m_publicFunction = new ChannelService();

    /// <summary>
    /// Returns four fixed entries. The first is keyed with the text "255" and the other three with
    /// resolved key strings, and each display text is looked up in ChannelService.m_KindsItems
    /// under a resolved key.
    /// </summary>
    public IList<ListItem> GetDefaultListItems()
    {
        int nId = 255;
        IList<ListItem> boolLs = new List<ListItem>();

        boolLs.Add(new ListItem(nId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)]));
        boolLs.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313213)]));
        boolLs.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313194)]));
        boolLs.Add(new ListItem(ResourceStrings.ResolveString(281344214), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313111)]));
        return boolLs;
    }

    /// <summary>
    /// Returns five entries when ucButton is any value other than 2 or 3, and four entries when it
    /// is 2 or 3, because the first entry is left out in that case; the remaining entries keep the
    /// same keys and order either way.
    /// </summary>
    public IList<ListItem> GetModeItems(byte ucButton)
    {
        IList<ListItem> channelLs = new List<ListItem>();
        // Both nested checks must fail for the first entry to be added, so it appears only when
        // ucButton is neither 2 nor 3.
        if (ucButton != 2)
        {
            if (ucButton != 3)
            {
                channelLs.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321820)]));
            }
        }
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321801)]));
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281344214), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313116)]));
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281344222), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313097)]));
        ListItem item = new ListItem(ResourceStrings.ResolveString(281344198), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313142)]);
        channelLs.Add(item);
        return channelLs;
    }

    /// <summary>
    /// Returns four entries when bSingle is true and three when it is false; only the leading entry
    /// depends on the flag, and the later three stay the same.
    /// </summary>
    public IList<ListItem> GetToggleItems(bool bSingle)
    {
        IList<ListItem> channelLs = new List<ListItem>();
        if (bSingle)
        {
            channelLs.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321832)]));
        }
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321749)]));
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281344214), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321730)]));
        channelLs.Add(new ListItem(ResourceStrings.ResolveString(281344222), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281321743)]));
        return channelLs;
    }

    /// <summary>
    /// Builds one combined, position-numbered list with a leading entry keyed "255", then every
    /// scan, then, only when ucType is 0, every roam group. The last EntryRecord argument is true
    /// for the leading entry and for scans, and false for roam groups, so callers can tell the two
    /// kinds apart after merging.
    /// </summary>
    public IList<EntryRecord> GetScanAndRoamEntries(RadioConfig a, byte ucType)
    {
        IList<EntryRecord> entryLs = new List<EntryRecord>();
        // nIndex is the running position in the combined list and is only advanced when an entry
        // is actually added. Example: with scans whose ids are 0, 255 and 3, the leading entry
        // gets 0, scan 0 gets 1 and scan 3 gets 2.
        int nIndex = 0;
        entryLs.Add(new EntryRecord(nIndex, (255).ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)], true));
        nIndex++;
        foreach (DM037.Model.SCAN_T scanItem in a.GetScanList())
        {
            // An element whose ucId is 255 is skipped, so it never shows up and takes no position.
            if (scanItem.ucId == 255)
            {
                continue;
            }
            entryLs.Add(new EntryRecord(nIndex, scanItem.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(scanItem.ucnName), true));
            nIndex++;
        }
        // Roam groups come after all scans, so their positions continue from the last scan; for
        // any ucType other than 0 the list ends after the scans.
        if (ucType == 0)
        {
            foreach (DM037.Model.ROAM_T roamItem in a.RoamGroup)
            {
                if (roamItem.ucId == 255)
                {
                    continue;
                }
                entryLs.Add(new EntryRecord(nIndex, roamItem.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(roamItem.ucnName), false));
                nIndex++;
            }
        }
        return entryLs;
    }

    /// <summary>
    /// Returns a fixed table of 82 entries keyed by decimal code numbers, each paired with a
    /// resolved display string. The order here is the order the caller gets.
    /// </summary>
    public IList<ListItem> GetSystemCodeItems()
    {
        IList<ListItem> localLs = new List<ListItem>();

        // GetAlternateCodeItems uses the same display strings in the same order, and each of its
        // keys is this table's key plus 16384 (32803 pairs with 49187, 34644 with 51028). Adding
        // or removing a row in one table without the matching row in the other breaks that
        // pairing.
        int nId = 32803;
        localLs.Add(new ListItem(nId.ToString(), ResourceStrings.ResolveString(281313078)));

        localLs.Add(new ListItem((32805).ToString(), ResourceStrings.ResolveString(281313084)));
        localLs.Add(new ListItem((32806).ToString(), ResourceStrings.ResolveString(281313066)));

        localLs.Add(new ListItem((32817).ToString(), ResourceStrings.ResolveString(281311440)));
        localLs.Add(new ListItem((32818).ToString(), ResourceStrings.ResolveString(281311454)));
        localLs.Add(new ListItem((32835).ToString(), ResourceStrings.ResolveString(281311428)));
        localLs.Add(new ListItem((32839).ToString(), ResourceStrings.ResolveString(281311474)));
        localLs.Add(new ListItem((32849).ToString(), ResourceStrings.ResolveString(281311480)));
        localLs.Add(new ListItem((32852).ToString(), ResourceStrings.ResolveString(281311462)));
        localLs.Add(new ListItem((32869).ToString(), ResourceStrings.ResolveString(281311468)));
        localLs.Add(new ListItem((32881).ToString(), ResourceStrings.ResolveString(281311386)));
        localLs.Add(new ListItem((32882).ToString(), ResourceStrings.ResolveString(281311360)));
        localLs.Add(new ListItem((32883).ToString(), ResourceStrings.ResolveString(281311374)));
        localLs.Add(new ListItem((32884).ToString(), ResourceStrings.ResolveString(281311412)));
        localLs.Add(new ListItem((33044).ToString(), ResourceStrings.ResolveString(281311394)));
        localLs.Add(new ListItem((33045).ToString(), ResourceStrings.ResolveString(281311400)));
        localLs.Add(new ListItem((33046).ToString(), ResourceStrings.ResolveString(281311318)));
        localLs.Add(new ListItem((33061).ToString(), ResourceStrings.ResolveString(281311324)));
        localLs.Add(new ListItem((33073).ToString(), ResourceStrings.ResolveString(281311306)));
        localLs.Add(new ListItem((33074).ToString(), ResourceStrings.ResolveString(281311344)));
        localLs.Add(new ListItem((33076).ToString(), ResourceStrings.ResolveString(281311358)));
        localLs.Add(new ListItem((33091).ToString(), ResourceStrings.ResolveString(281311332)));
        localLs.Add(new ListItem((33106).ToString(), ResourceStrings.ResolveString(281311250)));
        localLs.Add(new ListItem((33109).ToString(), ResourceStrings.ResolveString(281311256)));
        localLs.Add(new ListItem((33110).ToString(), ResourceStrings.ResolveString(281311238)));
        localLs.Add(new ListItem((33122).ToString(), ResourceStrings.ResolveString(281311244)));
        localLs.Add(new ListItem((33125).ToString(), ResourceStrings.ResolveString(281311290)));
        localLs.Add(new ListItem((33138).ToString(), ResourceStrings.ResolveString(281311264)));
        localLs.Add(new ListItem((33140).ToString(), ResourceStrings.ResolveString(281311278)));
        localLs.Add(new ListItem((33285).ToString(), ResourceStrings.ResolveString(281311700)));
        localLs.Add(new ListItem((33315).ToString(), ResourceStrings.ResolveString(281311682)));
        localLs.Add(new ListItem((33318).ToString(), ResourceStrings.ResolveString(281311688)));
        localLs.Add(new ListItem((33347).ToString(), ResourceStrings.ResolveString(281311734)));
        localLs.Add(new ListItem((33348).ToString(), ResourceStrings.ResolveString(281311740)));
        localLs.Add(new ListItem((33349).ToString(), ResourceStrings.ResolveString(281311722)));
        localLs.Add(new ListItem((33361).ToString(), ResourceStrings.ResolveString(281311632)));
        localLs.Add(new ListItem((33377).ToString(), ResourceStrings.ResolveString(281311646)));
        localLs.Add(new ListItem((33379).ToString(), ResourceStrings.ResolveString(281311620)));
        localLs.Add(new ListItem((33381).ToString(), ResourceStrings.ResolveString(281311666)));
        localLs.Add(new ListItem((33393).ToString(), ResourceStrings.ResolveString(281311672)));
        localLs.Add(new ListItem((33542).ToString(), ResourceStrings.ResolveString(281311654)));
        localLs.Add(new ListItem((33553).ToString(), ResourceStrings.ResolveString(281311660)));
        localLs.Add(new ListItem((33557).ToString(), ResourceStrings.ResolveString(281311578)));
        localLs.Add(new ListItem((33585).ToString(), ResourceStrings.ResolveString(281311552)));
        localLs.Add(new ListItem((33603).ToString(), ResourceStrings.ResolveString(281311566)));
        localLs.Add(new ListItem((33606).ToString(), ResourceStrings.ResolveString(281311604)));
        localLs.Add(new ListItem((33617).ToString(), ResourceStrings.ResolveString(281311586)));
        localLs.Add(new ListItem((33636).ToString(), ResourceStrings.ResolveString(281311592)));
        localLs.Add(new ListItem((33637).ToString(), ResourceStrings.ResolveString(281311510)));
        localLs.Add(new ListItem((33649).ToString(), ResourceStrings.ResolveString(281311516)));
        localLs.Add(new ListItem((33809).ToString(), ResourceStrings.ResolveString(281311498)));
        localLs.Add(new ListItem((33810).ToString(), ResourceStrings.ResolveString(281311536)));
        localLs.Add(new ListItem((33811).ToString(), ResourceStrings.ResolveString(281311550)));
        localLs.Add(new ListItem((33827).ToString(), ResourceStrings.ResolveString(281311524)));
        localLs.Add(new ListItem((33841).ToString(), ResourceStrings.ResolveString(281311954)));
        localLs.Add(new ListItem((33842).ToString(), ResourceStrings.ResolveString(281311960)));
        localLs.Add(new ListItem((33861).ToString(), ResourceStrings.ResolveString(281311942)));
        localLs.Add(new ListItem((33892).ToString(), ResourceStrings.ResolveString(281311948)));
        localLs.Add(new ListItem((33893).ToString(), ResourceStrings.ResolveString(281311994)));
        localLs.Add(new ListItem((33894).ToString(), ResourceStrings.ResolveString(281311968)));
        localLs.Add(new ListItem((34051).ToString(), ResourceStrings.ResolveString(281311982)));
        localLs.Add(new ListItem((34054).ToString(), ResourceStrings.ResolveString(281311892)));
        localLs.Add(new ListItem((34070).ToString(), ResourceStrings.ResolveString(281311874)));
        localLs.Add(new ListItem((34098).ToString(), ResourceStrings.ResolveString(281311880)));
        localLs.Add(new ListItem((34118).ToString(), ResourceStrings.ResolveString(281311926)));
        localLs.Add(new ListItem((34149).ToString(), ResourceStrings.ResolveString(281311932)));
        localLs.Add(new ListItem((34310).ToString(), ResourceStrings.ResolveString(281311914)));
        localLs.Add(new ListItem((34322).ToString(), ResourceStrings.ResolveString(281311824)));
        localLs.Add(new ListItem((34340).ToString(), ResourceStrings.ResolveString(281311838)));
        localLs.Add(new ListItem((34343).ToString(), ResourceStrings.ResolveString(281311812)));
        localLs.Add(new ListItem((34353).ToString(), ResourceStrings.ResolveString(281311858)));
        localLs.Add(new ListItem((34354).ToString(), ResourceStrings.ResolveString(281311864)));
        localLs.Add(new ListItem((34388).ToString(), ResourceStrings.ResolveString(281311846)));
        localLs.Add(new ListItem((34402).ToString(), ResourceStrings.ResolveString(281311852)));
        localLs.Add(new ListItem((34404).ToString(), ResourceStrings.ResolveString(281311770)));
        localLs.Add(new ListItem((34563).ToString(), ResourceStrings.ResolveString(281311744)));
        localLs.Add(new ListItem((34578).ToString(), ResourceStrings.ResolveString(281311758)));
        localLs.Add(new ListItem((34595).ToString(), ResourceStrings.ResolveString(281311796)));
        localLs.Add(new ListItem((34609).ToString(), ResourceStrings.ResolveString(281311778)));
        localLs.Add(new ListItem((34610).ToString(), ResourceStrings.ResolveString(281311784)));
        localLs.Add(new ListItem((34612).ToString(), ResourceStrings.ResolveString(281312214)));
        localLs.Add(new ListItem((34627).ToString(), ResourceStrings.ResolveString(281312220)));
        localLs.Add(new ListItem((34644).ToString(), ResourceStrings.ResolveString(281312202)));
        return localLs;
    }

    /// <summary>
    /// Same 82 display strings in the same order as GetSystemCodeItems, with every key offset by
    /// 16384 from that table's key.
    /// </summary>
    public IList<ListItem> GetAlternateCodeItems()
    {
        IList<ListItem> networkLs = new List<ListItem>();

        int nId = 49187;
        networkLs.Add(new ListItem(nId.ToString(), ResourceStrings.ResolveString(281313078)));

        networkLs.Add(new ListItem((49189).ToString(), ResourceStrings.ResolveString(281313084)));
        networkLs.Add(new ListItem((49190).ToString(), ResourceStrings.ResolveString(281313066)));

        networkLs.Add(new ListItem((49201).ToString(), ResourceStrings.ResolveString(281311440)));
        networkLs.Add(new ListItem((49202).ToString(), ResourceStrings.ResolveString(281311454)));
        networkLs.Add(new ListItem((49219).ToString(), ResourceStrings.ResolveString(281311428)));
        networkLs.Add(new ListItem((49223).ToString(), ResourceStrings.ResolveString(281311474)));
        networkLs.Add(new ListItem((49233).ToString(), ResourceStrings.ResolveString(281311480)));
        networkLs.Add(new ListItem((49236).ToString(), ResourceStrings.ResolveString(281311462)));
        networkLs.Add(new ListItem((49253).ToString(), ResourceStrings.ResolveString(281311468)));
        networkLs.Add(new ListItem((49265).ToString(), ResourceStrings.ResolveString(281311386)));
        networkLs.Add(new ListItem((49266).ToString(), ResourceStrings.ResolveString(281311360)));
        networkLs.Add(new ListItem((49267).ToString(), ResourceStrings.ResolveString(281311374)));
        networkLs.Add(new ListItem((49268).ToString(), ResourceStrings.ResolveString(281311412)));
        networkLs.Add(new ListItem((49428).ToString(), ResourceStrings.ResolveString(281311394)));
        networkLs.Add(new ListItem((49429).ToString(), ResourceStrings.ResolveString(281311400)));
        networkLs.Add(new ListItem((49430).ToString(), ResourceStrings.ResolveString(281311318)));
        networkLs.Add(new ListItem((49445).ToString(), ResourceStrings.ResolveString(281311324)));
        networkLs.Add(new ListItem((49457).ToString(), ResourceStrings.ResolveString(281311306)));
        networkLs.Add(new ListItem((49458).ToString(), ResourceStrings.ResolveString(281311344)));
        networkLs.Add(new ListItem((49460).ToString(), ResourceStrings.ResolveString(281311358)));
        networkLs.Add(new ListItem((49475).ToString(), ResourceStrings.ResolveString(281311332)));
        networkLs.Add(new ListItem((49490).ToString(), ResourceStrings.ResolveString(281311250)));
        networkLs.Add(new ListItem((49493).ToString(), ResourceStrings.ResolveString(281311256)));
        networkLs.Add(new ListItem((49494).ToString(), ResourceStrings.ResolveString(281311238)));
        networkLs.Add(new ListItem((49506).ToString(), ResourceStrings.ResolveString(281311244)));
        networkLs.Add(new ListItem((49509).ToString(), ResourceStrings.ResolveString(281311290)));
        networkLs.Add(new ListItem((49522).ToString(), ResourceStrings.ResolveString(281311264)));
        networkLs.Add(new ListItem((49524).ToString(), ResourceStrings.ResolveString(281311278)));
        networkLs.Add(new ListItem((49669).ToString(), ResourceStrings.ResolveString(281311700)));
        networkLs.Add(new ListItem((49699).ToString(), ResourceStrings.ResolveString(281311682)));
        networkLs.Add(new ListItem((49702).ToString(), ResourceStrings.ResolveString(281311688)));
        networkLs.Add(new ListItem((49731).ToString(), ResourceStrings.ResolveString(281311734)));
        networkLs.Add(new ListItem((49732).ToString(), ResourceStrings.ResolveString(281311740)));
        networkLs.Add(new ListItem((49733).ToString(), ResourceStrings.ResolveString(281311722)));
        networkLs.Add(new ListItem((49745).ToString(), ResourceStrings.ResolveString(281311632)));
        networkLs.Add(new ListItem((49761).ToString(), ResourceStrings.ResolveString(281311646)));
        networkLs.Add(new ListItem((49763).ToString(), ResourceStrings.ResolveString(281311620)));
        networkLs.Add(new ListItem((49765).ToString(), ResourceStrings.ResolveString(281311666)));
        networkLs.Add(new ListItem((49777).ToString(), ResourceStrings.ResolveString(281311672)));
        networkLs.Add(new ListItem((49926).ToString(), ResourceStrings.ResolveString(281311654)));
        networkLs.Add(new ListItem((49937).ToString(), ResourceStrings.ResolveString(281311660)));
        networkLs.Add(new ListItem((49941).ToString(), ResourceStrings.ResolveString(281311578)));
        networkLs.Add(new ListItem((49969).ToString(), ResourceStrings.ResolveString(281311552)));
        networkLs.Add(new ListItem((49987).ToString(), ResourceStrings.ResolveString(281311566)));
        networkLs.Add(new ListItem((49990).ToString(), ResourceStrings.ResolveString(281311604)));
        networkLs.Add(new ListItem((50001).ToString(), ResourceStrings.ResolveString(281311586)));
        networkLs.Add(new ListItem((50020).ToString(), ResourceStrings.ResolveString(281311592)));
        networkLs.Add(new ListItem((50021).ToString(), ResourceStrings.ResolveString(281311510)));
        networkLs.Add(new ListItem((50033).ToString(), ResourceStrings.ResolveString(281311516)));
        networkLs.Add(new ListItem((50193).ToString(), ResourceStrings.ResolveString(281311498)));
        networkLs.Add(new ListItem((50194).ToString(), ResourceStrings.ResolveString(281311536)));
        networkLs.Add(new ListItem((50195).ToString(), ResourceStrings.ResolveString(281311550)));
        networkLs.Add(new ListItem((50211).ToString(), ResourceStrings.ResolveString(281311524)));
        networkLs.Add(new ListItem((50225).ToString(), ResourceStrings.ResolveString(281311954)));
        networkLs.Add(new ListItem((50226).ToString(), ResourceStrings.ResolveString(281311960)));
        networkLs.Add(new ListItem((50245).ToString(), ResourceStrings.ResolveString(281311942)));
        networkLs.Add(new ListItem((50276).ToString(), ResourceStrings.ResolveString(281311948)));
        networkLs.Add(new ListItem((50277).ToString(), ResourceStrings.ResolveString(281311994)));
        networkLs.Add(new ListItem((50278).ToString(), ResourceStrings.ResolveString(281311968)));
        networkLs.Add(new ListItem((50435).ToString(), ResourceStrings.ResolveString(281311982)));
        networkLs.Add(new ListItem((50438).ToString(), ResourceStrings.ResolveString(281311892)));
        networkLs.Add(new ListItem((50454).ToString(), ResourceStrings.ResolveString(281311874)));
        networkLs.Add(new ListItem((50482).ToString(), ResourceStrings.ResolveString(281311880)));
        networkLs.Add(new ListItem((50502).ToString(), ResourceStrings.ResolveString(281311926)));
        networkLs.Add(new ListItem((50533).ToString(), ResourceStrings.ResolveString(281311932)));
        networkLs.Add(new ListItem((50694).ToString(), ResourceStrings.ResolveString(281311914)));
        networkLs.Add(new ListItem((50706).ToString(), ResourceStrings.ResolveString(281311824)));
        networkLs.Add(new ListItem((50724).ToString(), ResourceStrings.ResolveString(281311838)));
        networkLs.Add(new ListItem((50727).ToString(), ResourceStrings.ResolveString(281311812)));
        networkLs.Add(new ListItem((50737).ToString(), ResourceStrings.ResolveString(281311858)));
        networkLs.Add(new ListItem((50738).ToString(), ResourceStrings.ResolveString(281311864)));
        networkLs.Add(new ListItem((50772).ToString(), ResourceStrings.ResolveString(281311846)));
        networkLs.Add(new ListItem((50786).ToString(), ResourceStrings.ResolveString(281311852)));
        networkLs.Add(new ListItem((50788).ToString(), ResourceStrings.ResolveString(281311770)));
        networkLs.Add(new ListItem((50947).ToString(), ResourceStrings.ResolveString(281311744)));
        networkLs.Add(new ListItem((50962).ToString(), ResourceStrings.ResolveString(281311758)));
        networkLs.Add(new ListItem((50979).ToString(), ResourceStrings.ResolveString(281311796)));
        networkLs.Add(new ListItem((50993).ToString(), ResourceStrings.ResolveString(281311778)));
        networkLs.Add(new ListItem((50994).ToString(), ResourceStrings.ResolveString(281311784)));
        networkLs.Add(new ListItem((50996).ToString(), ResourceStrings.ResolveString(281312214)));
        networkLs.Add(new ListItem((51011).ToString(), ResourceStrings.ResolveString(281312220)));
        networkLs.Add(new ListItem((51028).ToString(), ResourceStrings.ResolveString(281312202)));
        return networkLs;
    }

    /// <summary>
    /// Starts with an entry keyed "255". When ucButton is 1 it then lists the analog alarm systems;
    /// for any other value, 0 included, it lists the digital alarm systems. Elements whose ucId is
    /// 255 are left out, and each shown name is converted through ChannelService.
    /// </summary>
    public IList<ListItem> GetAlarmSystemItems(byte ucButton, RadioConfig a)
    {
        IList<ListItem> networkLs = new List<ListItem>();
        networkLs.Add(new ListItem((255).ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)]));
        switch (ucButton)
        {
            case 1:
                foreach (DM037.Model.ANALOG_ALARM_SYS_T alarmList in a.AnalogSys)
                {
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(alarmList.ucnName)));
                }
                break;

            default:
                foreach (DM037.Model.DIGITAL_ALARM_SYS_T alarmList in a.DigitalSys)
                {
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(alarmList.ucnName)));
                }
                break;
        }
        return networkLs;
    }

    /// <summary>
    /// Starts with an entry keyed "255" and then lists the elements of a.TxGroup, skipping any with
    /// ucId 255 and showing each converted name with its id as the key.
    /// </summary>
    public IList<ListItem> GetRxGroupItems(RadioConfig a)
    {
        IList<ListItem> networkLs = new List<ListItem>();
        networkLs.Add(new ListItem((255).ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)]));
        foreach (DM037.Model.DMR_RXGROUP_T alarmList in a.TxGroup)
        {
            if (alarmList.ucId == 255)
            {
                continue;
            }
            networkLs.Add(new ListItem(alarmList.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(alarmList.ucnName)));
        }
        return networkLs;
    }

    /// <summary>
    /// Starts with an entry keyed "255" and then lists the DMR contacts in stored order. Contacts
    /// whose ucId is 255 are skipped, and each remaining name is converted through ChannelService.
    /// </summary>
    public IList<ListItem> GetContactItems(RadioConfig a)
    {
        IList<ListItem> networkLs = new List<ListItem>();
        networkLs.Add(new ListItem((255).ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)]));
        foreach (DM037.Model.DMR_CONTACT_T alarmList in a.DmrContact)
        {
            if (alarmList.ucId == 255)
            {
                continue;
            }
            networkLs.Add(new ListItem(alarmList.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(alarmList.ucnName)));
        }
        return networkLs;
    }

    /// <summary>
    /// Unlike most lists here it has no leading "255" entry. For a ToneType value other than SZ, WZ
    /// or DTMF, NONE included, no case matches and the list comes back empty.
    /// </summary>
    public IList<ListItem> GetPropertyItems(CallKinds.ToneType mode, RadioConfig a)
    {
        IList<ListItem> networkLs = new List<ListItem>();

        // Each case builds the display text as a prefix looked up in m_KindsItems followed by the
        // one-based number ucId + 1. Example: an element with ucId 4 gets key "4" and text prefix
        // + "5".
        switch (mode)
        {
            case CallKinds.ToneType.SZ:
                foreach (DM037.Model.TWO_TONE_PROPERTY_T alarm in a.TwoProperty)
                {
                    DM037.Model.TWO_TONE_PROPERTY_T alarmList = alarm;
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281323735)] + (alarmList.ucId + 1).ToString()));
                }
                break;

            case CallKinds.ToneType.WZ:
                foreach (DM037.Model.PROPERTY_T alarmList in a.FiveProperty)
                {
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281337233)] + (alarmList.ucId + 1).ToString()));
                }
                break;

            case CallKinds.ToneType.DTMF:
                foreach (DM037.Model.PROPERTY_T alarmList in a.DtmfProperty)
                {
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281343386)] + (alarmList.ucId + 1).ToString()));
                }
                break;
        }
        return networkLs;
    }

    /// <summary>
    /// Returns four entries when regist is 1 and three for any other value; only the leading entry
    /// depends on regist, and the other keys and texts stay the same.
    /// </summary>
    public IList<ListItem> GetMenuItems(int regist)
    {
        IList<ListItem> networkLs = new List<ListItem>();
        if (regist == 1)
        {
            networkLs.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313123)]));
        }
        networkLs.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313128)]));
        networkLs.Add(new ListItem(ResourceStrings.ResolveString(281344214), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313045)]));
        networkLs.Add(new ListItem(ResourceStrings.ResolveString(281344222), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313026)]));
        return networkLs;
    }

    /// <summary>
    /// Produces one entry per element of m_LeftTime, in array order. Each key is ten times the
    /// value and each text is the value itself, both formatted with resolved format strings.
    /// </summary>
    public IList<ListItem> GetScaleItems()
    {
        IList<ListItem> scaleLs = new List<ListItem>();
        for (int i = 0; i < m_LeftTime.Length; i++)
        {
            // Scaling by ten gives every value in the table a whole-number key; for example 2.5
            // gives a key formatted from 25 and a text formatted from 2.5, and 0.5 gives a key
            // from 5.
            double dValue = m_LeftTime[i] * 10D;
            scaleLs.Add(new ListItem(dValue.ToString(ResourceStrings.ResolveString(281313039)), m_LeftTime[i].ToString(ResourceStrings.ResolveString(281322052))));
        }
        return scaleLs;
    }

    /// <summary>
    /// The leading "255" entry is added only for ToneType.NONE. NONE matches no case in the switch
    /// below, so for NONE the result is exactly that one entry; for SZ, WZ or DTMF the result holds
    /// only the stored tone systems.
    /// </summary>
    public IList<ListItem> GetToneSystemItems(CallKinds.ToneType uctwoTone, RadioConfig a)
    {
        IList<ListItem> networkLs = new List<ListItem>();
        if (uctwoTone == CallKinds.ToneType.NONE)
        {
            networkLs.Add(new ListItem((255).ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281313200)]));
        }
        switch (uctwoTone)
        {
            // This case takes its text from the stored name in tTwoToneBaseSet. The WZ and DTMF
            // cases below have no stored name to use and build their text as a prefix plus ucId +
            // 1.
            case CallKinds.ToneType.SZ:
                foreach (DM037.Model.TWO_TONE_SYS_T alarm in a.TwoTone)
                {
                    DM037.Model.TWO_TONE_SYS_T alarmList = alarm;
                    if (alarmList.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList.ucId.ToString(), m_publicFunction.ConvertNTStringToGB2312String(alarmList.tTwoToneBaseSet.ucnName)));
                }
                break;

            case CallKinds.ToneType.WZ:
                foreach (DM037.Model.FIVE_TONE_SYS_T alarmList2 in a.FiveTone)
                {
                    if (alarmList2.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList2.ucId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281336298)] + (alarmList2.ucId + 1).ToString()));
                }
                break;

            case CallKinds.ToneType.DTMF:
                foreach (DM037.Model.DTMF_SYS_T alarmList3 in a.DtmfTone)
                {
                    if (alarmList3.ucId == 255)
                    {
                        continue;
                    }
                    networkLs.Add(new ListItem(alarmList3.ucId.ToString(), ChannelService.m_KindsItems[ResourceStrings.ResolveString(281342885)] + (alarmList3.ucId + 1).ToString()));
                }
                break;
        }
        return networkLs;
    }

    /// <summary>
    /// Returns the lowest channel id, counting up from 0, that no channel in the configuration
    /// uses. The range is 0 to 1023 for the standard model and 0 to 159 otherwise. If every id in
    /// the range is taken, the loop never breaks early and 0 is returned, which a caller cannot
    /// tell apart from a free id 0.
    /// </summary>
    public UInt16 FindFreeChannelId(RadioConfig curForm)
    {
        uint nAry;
        bool bFind = false;
        UInt16 chIdMin = 0;
        int nCount = 160;
        DM037.Model.Model model = m_publicFunction.GetModel(m_publicFunction.GetModelCode(curForm.GetDeviceParameters().ucDeviceInfo));
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            nCount = 1024;
        }
        // For each candidate id the whole channel list is scanned, so the cost grows with the id
        // range times the number of channels. Example: with channels using ids 0, 1 and 3,
        // candidate 2 is the first not found and the method returns 2.
        for (nAry = 0; nAry < nCount; nAry++)
        {
            bFind = false;
            foreach (DM037.Model.CHANNEL_PARA_T chPara in curForm.GetChannelList())
            {
                if (chPara.ucChId == nAry)
                {
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                chIdMin = (UInt16)nAry;
                break;
            }
        }
        return chIdMin;
    }

    /// <summary>
    /// Returns true when some other channel, meaning one whose ucChId differs from recordId,
    /// already has a converted name equal to pValue. Passing the id of the channel being edited
    /// lets it keep its own name without being counted as a conflict. The comparison uses string
    /// equality, so it is case-sensitive.
    /// </summary>
    public bool HasChannelNameConflict(string pValue, ushort recordId, RadioConfig a)
    {
        bool bFind = false;
        foreach (DM037.Model.CHANNEL_PARA_T chPara in a.GetChannelList())
        {
            // A channel is skipped when its name differs or when it is the excluded record; only a
            // match with a different id ends the loop with a conflict.
            if (!(m_publicFunction.ConvertNTStringToGB2312String(chPara.ucnName) == pValue) || chPara.ucChId == recordId)
            {
                continue;
            }
            bFind = true;
            break;
        }
        return bFind;
    }

    /// <summary>
    /// Adds chYuv as a new channel when its ucChId holds the model's sentinel (65535 for the
    /// standard model, 255 otherwise). Otherwise it replaces the stored channel that has the same
    /// id. If no stored channel has that id, the method changes nothing.
    /// </summary>
    public void SaveChannel(DM037.Model.CHANNEL_PARA_T chYuv, RadioConfig SysInfo)
    {
        DM037.Model.Model model = m_publicFunction.GetModel(m_publicFunction.GetModelCode(SysInfo.GetDeviceParameters().ucDeviceInfo));
        // Both sides of the test compare the model first, so 255 counts as a real id for the
        // standard model and 65535 has no special meaning on other models.
        if ((model.ModelCode == ChannelService.StandardModel.ModelCode && chYuv.ucChId == 65535) || (model.ModelCode != ChannelService.StandardModel.ModelCode && chYuv.ucChId == 255))
        {
            // The free id is worked out before the channel is added, so the new channel cannot
            // take an id already in the list; the id comes from FindFreeChannelId, including its
            // fallback of 0 when the range is full.
            chYuv.ucChId = FindFreeChannelId(SysInfo);
            SysInfo.GetChannelList().Add(chYuv);
        }
        else
        {
            // Only the first channel with a matching id is replaced, after which the loop stops.
            for (int i = 0; i < SysInfo.GetChannelList().Count; i++)
            {
                if (SysInfo.GetChannelList()[i].ucChId != chYuv.ucChId)
                {
                    continue;
                }
                SysInfo.GetChannelList()[i] = chYuv;
                break;
            }
        }
    }

    /// <summary>
    /// Counts channels whose ucChannelType is 0. An empty channel list gives 0.
    /// </summary>
    public int CountDigitalChannels(RadioConfig curForm)
    {
        int Index = 0;
        foreach (DM037.Model.CHANNEL_PARA_T chPara in curForm.GetChannelList())
        {
            if (chPara.ucChannelType != 0)
            {
                continue;
            }
            Index++;
        }
        return Index;
    }

    /// <summary>
    /// Counts channels whose ucChannelType is 1. Channels of any other type are counted by neither
    /// this method nor CountDigitalChannels.
    /// </summary>
    public int CountAnalogChannels(RadioConfig curForm)
    {
        int Index = 0;
        foreach (DM037.Model.CHANNEL_PARA_T chPara in curForm.GetChannelList())
        {
            if (chPara.ucChannelType != 1)
            {
                continue;
            }
            Index++;
        }
        return Index;
    }

    /// <summary>
    /// Deletes the channel with id ucChId and then fixes every reference to that id, in this order:
    /// digital alarm systems, analog alarm systems, scans, zones and roam groups. Only the first
    /// channel with the id is removed. The reference fix-ups run even when no channel matched, and
    /// they still rewrite any element that refers to ucChId.
    /// </summary>
    public void RemoveChannel(UInt16 ucChId, RadioConfig a)
    {
        int i;
        // The model decides which sentinel each fix-up writes: 65535 (or 65533 for a scan's
        // transmit channel) on the standard model, and 255 (or 253) otherwise.
        DM037.Model.Model model = m_publicFunction.GetModel(m_publicFunction.GetModelCode(a.GetDeviceParameters().ucDeviceInfo));
        for (i = 0; i < a.GetChannelList().Count; i++)
        {
            if (a.GetChannelList()[i].ucChId == ucChId)
            {
                a.GetChannelList().RemoveAt(i);
                break;
            }
        }
        // The replacement candidates are gathered only after the removal, so the deleted channel
        // can never be chosen as a replacement.
        IList<DM037.Model.CHANNEL_PARA_T> digitalCh = m_publicFunction.GetDigitalChannel(a);
        for (i = 0; i < a.DigitalSys.Count; i++)
        {
            DM037.Model.DIGITAL_ALARM_SYS_T alarmItem = a.DigitalSys[i];
            if (alarmItem.ucChId == ucChId)
            {
                // A digital alarm system that pointed at the deleted channel moves to the first
                // remaining digital channel. If none is left, it gets the model's sentinel.
                if (digitalCh.Count > 0)
                {
                    alarmItem.ucChId = digitalCh[0].ucChId;
                }
                else
                {
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        alarmItem.ucChId = (UInt16)65535;
                    }
                    else
                    {
                        alarmItem.ucChId = (byte)255;
                    }
                }
                // The element is assigned back at the same index, so the list holds the change
                // whether the element type is a struct or a class. The same write-back follows
                // each loop below.
                a.DigitalSys[i] = alarmItem;
            }
        }
        // Analog candidates are the remaining channels with ucChannelType 1, kept in list order;
        // the first of them becomes the replacement.
        IList<DM037.Model.CHANNEL_PARA_T> analogCh = new List<DM037.Model.CHANNEL_PARA_T>();
        foreach (DM037.Model.CHANNEL_PARA_T chPara in a.GetChannelList())
        {
            if (chPara.ucChannelType == 1)
            {
                analogCh.Add(chPara);
            }
        }
        for (i = 0; i < a.AnalogSys.Count; i++)
        {
            DM037.Model.ANALOG_ALARM_SYS_T alarmItem2 = a.AnalogSys[i];
            if (alarmItem2.ucChId == ucChId)
            {
                if (analogCh.Count > 0)
                {
                    alarmItem2.ucChId = analogCh[0].ucChId;
                }
                else
                {
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        alarmItem2.ucChId = (UInt16)65535;
                    }
                    else
                    {
                        alarmItem2.ucChId = (byte)255;
                    }
                }
                a.AnalogSys[i] = alarmItem2;
            }
        }
        // Each scan is checked in four places: first priority, second priority, transmit channel
        // and the member array.
        for (i = 0; i < a.GetScanList().Count; i++)
        {
            DM037.Model.SCAN_T groupItem = a.GetScanList()[i];
            // When the first-priority channel is deleted, the second priority is cleared as well,
            // even if it pointed at a different channel.
            if (groupItem.ucFirstPriChId == ucChId)
            {
                if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                {
                    groupItem.ucFirstPriChId = (UInt16)65535;
                    groupItem.ucSecondPriChId = (UInt16)65535;
                }
                else
                {
                    groupItem.ucFirstPriChId = (byte)255;
                    groupItem.ucSecondPriChId = (byte)255;
                }
            }
            // This check runs after the one above, so a second priority that matched on its own is
            // also cleared when the first priority was different.
            if (groupItem.ucSecondPriChId == ucChId)
            {
                if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                {
                    groupItem.ucSecondPriChId = (UInt16)65535;
                }
                else
                {
                    groupItem.ucSecondPriChId = (byte)255;
                }
            }
            // The transmit channel gets its own sentinel, 65533 or 253, rather than the empty
            // value used for the other fields.
            if (groupItem.ucTxChId == ucChId)
            {
                if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                {
                    groupItem.ucTxChId = (UInt16)65533;
                }
                else
                {
                    groupItem.ucTxChId = 253;
                }
            }
            // Only the first occurrence of the id in the member array is cleared, because the loop
            // breaks once it is found; a duplicate later in the array would stay.
            for (int j = 0; j < groupItem.ucnChId.Length; j++)
            {
                if (groupItem.ucnChId[j] == ucChId)
                {
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        groupItem.ucnChId[j] = 65535;
                    }
                    else
                    {
                        groupItem.ucnChId[j] = 255;
                    }
                    // The byte member count drops by one only when a member was actually cleared.
                    // A count that is already 0 would wrap around to 255.
                    groupItem.ucMemberNum = (byte)(groupItem.ucMemberNum - 1);
                    // CompactChannelIds receives the array with the cleared slot and the model
                    // code, and the scan keeps whatever array it returns.
                    groupItem.ucnChId = m_publicFunction.CompactChannelIds(groupItem.ucnChId, model.ModelCode);
                    break;
                }
            }
            a.GetScanList()[i] = groupItem;
        }
        // Zones get the same first-occurrence clearing and compaction as scan members, but have no
        // member count to decrease.
        for (i = 0; i < a.ZoneGroup.Count; i++)
        {
            DM037.Model.AREA_T zoneItem = a.ZoneGroup[i];
            for (int j = 0; j < zoneItem.ucnChId.Length; j++)
            {
                if (zoneItem.ucnChId[j] == ucChId)
                {
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        zoneItem.ucnChId[j] = 65535;
                    }
                    else
                    {
                        zoneItem.ucnChId[j] = 255;
                    }
                    zoneItem.ucnChId = m_publicFunction.CompactChannelIds(zoneItem.ucnChId, model.ModelCode);
                    break;
                }
            }
            a.ZoneGroup[i] = zoneItem;
        }
        // Roam groups follow the scan member rule, including the decrement of a byte count, here
        // ucIdNum.
        for (i = 0; i < a.RoamGroup.Count; i++)
        {
            DM037.Model.ROAM_T roamItem = a.RoamGroup[i];
            for (int j = 0; j < roamItem.ucnChId.Length; j++)
            {
                if (roamItem.ucnChId[j] == ucChId)
                {
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        roamItem.ucnChId[j] = 65535;
                    }
                    else
                    {
                        roamItem.ucnChId[j] = 255;
                    }
                    roamItem.ucIdNum = (byte)(roamItem.ucIdNum - 1);
                    roamItem.ucnChId = m_publicFunction.CompactChannelIds(roamItem.ucnChId, model.ModelCode);
                    break;
                }
            }
            a.RoamGroup[i] = roamItem;
        }
    }

    /// <summary>
    /// Returns the first channel whose ucChId equals ucId. If none matches, it returns
    /// default(CHANNEL_PARA_T), and callers have to recognise that value as "not found".
    /// </summary>
    public DM037.Model.CHANNEL_PARA_T FindChannel(UInt16 ucId, RadioConfig a)
    {
        DM037.Model.CHANNEL_PARA_T channelPara = default(DM037.Model.CHANNEL_PARA_T);
        for (int i = 0; i < a.GetChannelList().Count; i++)
        {
            if (a.GetChannelList()[i].ucChId == ucId)
            {
                channelPara = a.GetChannelList()[i];
                break;
            }
        }
        return channelPara;
    }

    /// <summary>
    /// Builds a channel name from a prefix chosen by ucType, a resolved separator string and a
    /// one-based counter, and returns the first such name that no channel already has. Example: if
    /// names with counters 1 and 2 already exist, it returns the one with counter 3.
    /// </summary>
    public string GenerateUniqueChannelName(RadioConfig a, byte ucType)
    {
        string pValue;
        string strname;
        int nIndex;
        DM037.Model.Model model = m_publicFunction.GetModel(m_publicFunction.GetModelCode(a.GetDeviceParameters().ucDeviceInfo));

        pValue = ChannelService.m_KindsItems[ResourceStrings.ResolveString(281308420)];
        // Values 1, 2 and 3 each pick their own prefix; 0 and any other value keep the default
        // prefix set just above.
        if (ucType == 1)
        {
            pValue = ChannelService.m_KindsItems[ResourceStrings.ResolveString(281308452)];
        }
        else if (ucType == 2)
        {
            pValue = ChannelService.m_KindsItems[ResourceStrings.ResolveString(281308035)];
        }
        else if (ucType == 3)
        {
            pValue = ChannelService.m_KindsItems[ResourceStrings.ResolveString(281308040)];
        }
        strname = string.Empty;
        // The number of tries matches the channel id range used by FindFreeChannelId: 1024 for the
        // standard model and 160 otherwise.
        int nCount = 160;
        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            nCount = 1024;
        }
        for (nIndex = 0; nIndex < nCount; nIndex++)
        {
            strname = pValue + ResourceStrings.ResolveString(281345468) + (nIndex + 1).ToString();
            if (model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                // The model's sentinel is passed as recordId, so a channel saved with that id is
                // left out of the conflict check, and every other channel counts.
                if (HasChannelNameConflict(strname, 65535, a))
                {
                    continue;
                }
                break;
            }
            // On other models the loop stops at the first name with no conflict; the
            // standard-model branch above does the same with 65535.
            if (!HasChannelNameConflict(strname, 255, a))
            {
                break;
            }
        }
        // If every tried name is taken, the loop runs out and the last tried name is returned,
        // even though a channel already uses it.
        return strname;
    }
}
