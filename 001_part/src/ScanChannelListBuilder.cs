/*
 * Builds the channel choices used when editing a scan table and keeps the scan list in RadioConfig
 * consistent. Both list builders first look up the device model: the standard model uses 16-bit
 * channel ids with 65535, 65534 and 65533 reserved, and other models use 255, 254 and 253, where
 * 65535 or 255 marks an unused entry. BuildScanChannelItems returns the reserved choices followed
 * by either the table's member channels or all channels. BuildUnscannedChannelItems returns the
 * channels not yet in the table, ordered by channel type. The remaining methods find, remove and
 * name scan tables, using ids 0 to 31 and unique names.
 */
using System;
using System.Collections.Generic;
using BFDX.IO;
using DM037.Model;
using BFDX_Common;
using System.Linq;

/// <summary>
/// 扫描参数设置助手类
/// </summary>
public sealed class ScanChannelListBuilder
{
    /// <summary>
    /// 按通道类型排序的选择器
    /// </summary>
    private static System.Func<DM037.Model.CHANNEL_PARA_T, byte> channelTypeSelector;
    /// <summary>
    /// 自定义实用工具函数
    /// </summary>
    private ChannelService channelService = new ChannelService();
    /// <summary>
    /// Constructor.
    /// </summary>
    public ScanChannelListBuilder()
    {
    }
    /// <summary>
    /// 返回通道列表(带优先、刷新列表）
    /// </summary>
    /// <param name="item">需要排除的元素</param>
    /// <param name="scanState">编辑状态</param>
    /// <param name="channelParaList">通道参数列表</param>
    /// <param name="channelID">通道标识</param>
    /// <param name="devConfig">配置对象</param>
    /// <returns></returns>
    public System.Collections.Generic.IList<BFDX_Common.ListItem> BuildScanChannelItems(DM037.Model.SCAN_T item, CallKinds.ChannelKind scanState, System.Collections.Generic.IList<DM037.Model.CHANNEL_PARA_T> channelParaList, ushort channelID, RadioConfig devConfig)
    {
        // Item order: for the two priority kinds the noneId entry comes first; then the selectedId
        // entry, unless channelID already equals it; for DesignatedChannel the lastActiveId entry;
        // then the channels. Example on a non-standard model with PriorityChannel1 and channelID
        // 5: 255, 254, then each member id of item other than 255, 254 and 5 whose name is found.
        BFDX_Common.ListItem listItem = default(BFDX_Common.ListItem);
        int index = default(int);
        System.Collections.Generic.IList<BFDX_Common.ListItem> items = default(System.Collections.Generic.IList<BFDX_Common.ListItem>);
        string channelName = default(string);
        // This choice of model sets the id width and reserved values for the rest of the method,
        // by comparing against ChannelService.StandardModel.ModelCode.
        DM037.Model.Model model = channelService.GetModel(channelService.GetModelCode(devConfig.GetDeviceParameters().ucDeviceInfo));
        items = new System.Collections.Generic.List<BFDX_Common.ListItem>();
        listItem = null;
        if (scanState == CallKinds.ChannelKind.PriorityChannel1 || scanState == CallKinds.ChannelKind.PriorityChannel2)
        {
            if (model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                int noneId = 65535;
                listItem = new BFDX_Common.ListItem(noneId.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310192)]);
            }
            else
            {
                int shortNoneId = 255;
                listItem = new BFDX_Common.ListItem(shortNoneId.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310192)]);
            }
            items.Add(listItem);
        }
        // The selectedId entry is added for every scan kind, not only the priority kinds.
        if (model.ModelCode != ChannelService.StandardModel.ModelCode)
        {
            if (channelID != 254)
            {
                int shortSelectedId = 254;
                listItem = new BFDX_Common.ListItem(shortSelectedId.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310155)]);
                items.Add(listItem);
            }
        }
        else
        {
            if (channelID != 65534)
            {
                int selectedId = 65534;
                listItem = new BFDX_Common.ListItem(selectedId.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310155)]);
                items.Add(listItem);
            }
        }
        if (scanState == CallKinds.ChannelKind.DesignatedChannel)
        {
            if (model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                int lastActiveId = 65533;
                listItem = new BFDX_Common.ListItem(lastActiveId.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310205)]);
            }
            else
            {
                listItem = new BFDX_Common.ListItem(253.ToString(), ChannelService.Texts[ResourceStrings.ResolveString(281310205)]);
            }
            items.Add(listItem);
        }
        channelName = string.Empty;
        // Every kind except DesignatedChannel lists only the table's own member channels, in the
        // order of item.ucnChId.
        if (scanState != CallKinds.ChannelKind.DesignatedChannel)
        {
            for (index = 0; index < (item.ucnChId.Length); index++)
            {
                if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                {
                    // Skips empty slots, selectedId slots and the channel being edited, so the
                    // current channel is never offered as its own member.
                    if (item.ucnChId[index] != 65535 && item.ucnChId[index] != 65534 && item.ucnChId[index] != channelID)
                    {
                        // GetChannelName returns an empty string both for an id with no matching
                        // channel and for a channel whose converted name is empty; in either case
                        // the slot is reset to the unused id.
                        channelName = GetChannelName(item.ucnChId[index], channelParaList);
                        if (channelName != string.Empty)
                        {
                            listItem = new BFDX_Common.ListItem(item.ucnChId[index].ToString(), channelName);
                            items.Add(listItem);
                        }
                        else
                        {
                            // This writes into the item.ucnChId array that the caller passed, so a
                            // stale member id is cleared in that array as a side effect of
                            // building the list.
                            item.ucnChId[index] = (ushort)65535;
                        }
                    }
                }
                else
                {
                    if (item.ucnChId[index] != 255 && item.ucnChId[index] != 254 && item.ucnChId[index] != channelID)
                    {
                        channelName = GetChannelName(item.ucnChId[index], channelParaList);
                        if (channelName != string.Empty)
                        {
                            listItem = new BFDX_Common.ListItem(item.ucnChId[index].ToString(), channelName);
                            items.Add(listItem);
                        }
                        else
                        {
                            item.ucnChId[index] = (ushort)255;
                        }
                    }
                }
            }
        }
        else
        {
            // For DesignatedChannel every defined channel is offered in channelParaList order,
            // without excluding channelID or the members of item.
            foreach (DM037.Model.CHANNEL_PARA_T channel in channelParaList)
            {
                if ((model.ModelCode == ChannelService.StandardModel.ModelCode && channel.ucChId != 65535) || (model.ModelCode != ChannelService.StandardModel.ModelCode && channel.ucChId != 255))
                {
                    ushort id = channel.ucChId;
                    listItem = new BFDX_Common.ListItem(id.ToString(), channelService.ConvertNTStringToGB2312String(channel.ucnName));
                    items.Add(listItem);
                }
            }
        }
        return items;
    }
    /// <summary>
    /// 返回通道列表
    /// </summary>
    /// <param name="item">需要排除的元素</param>
    /// <param name="channelParaList">通道参数列表</param>
    /// <param name="devConfig">配置对象</param>
    /// <returns></returns>
    public System.Collections.Generic.IList<BFDX_Common.ListItem> BuildUnscannedChannelItems(DM037.Model.SCAN_T item, System.Collections.Generic.IList<DM037.Model.CHANNEL_PARA_T> channelParaList, RadioConfig devConfig)
    {
        // Returns each defined channel whose id appears nowhere in item.ucnChId; unused slots hold
        // 65535 or 255, which never match a real channel.
        DM037.Model.Model model = default(DM037.Model.Model);
        System.Collections.Generic.IList<BFDX_Common.ListItem> items = default(System.Collections.Generic.IList<BFDX_Common.ListItem>);
        BFDX_Common.ListItem listItem = default(BFDX_Common.ListItem);
        bool found = default(bool);
        model = channelService.GetModel(channelService.GetModelCode(devConfig.GetDeviceParameters().ucDeviceInfo));
        items = new System.Collections.Generic.List<BFDX_Common.ListItem>();
        listItem = null;
        found = false;
        System.Collections.Generic.IList<DM037.Model.CHANNEL_PARA_T> source = channelParaList;
        // The key selector delegate is created once and cached in the static field, so all
        // instances share it.
        if (channelTypeSelector == null)
        {
            channelTypeSelector = new System.Func<DM037.Model.CHANNEL_PARA_T, byte>(GetChannelType);
        }
        // OrderBy is a stable sort, so channels keep their input order within each ucChannelType;
        // for example, types [1, 0, 1] come out as the type-0 channel followed by both type-1
        // channels in input order. ToList builds a new list, so only the local parameter changes
        // and the caller's list keeps its order.
        channelParaList = System.Linq.Enumerable.ToList<DM037.Model.CHANNEL_PARA_T>(System.Linq.Enumerable.OrderBy<DM037.Model.CHANNEL_PARA_T, byte>(source, channelTypeSelector));
        foreach (DM037.Model.CHANNEL_PARA_T channel in channelParaList)
        {
            found = false;
            if ((model.ModelCode == ChannelService.StandardModel.ModelCode && channel.ucChId != 65535) || (model.ModelCode != ChannelService.StandardModel.ModelCode && channel.ucChId != 255))
            {
                // Linear search of the member ids that stops at the first match.
                foreach (ushort scannedId in item.ucnChId)
                {
                    if (channel.ucChId == scannedId)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    ushort id = channel.ucChId;
                    listItem = new BFDX_Common.ListItem(id.ToString(), channelService.ConvertNTStringToGB2312String(channel.ucnName));
                    items.Add(listItem);
                }
            }
        }
        return items;
    }
    /// <summary>
    /// 获取通道名称
    /// </summary>
    /// <param name="channel">通道ID</param>
    /// <param name="channelList">通道列表</param>
    /// <returns></returns>
    private string GetChannelName(ushort channel, System.Collections.Generic.IList<DM037.Model.CHANNEL_PARA_T> channelList)
    {
        // Returns the converted name of the first channel whose ucChId equals channel, or
        // string.Empty when no channel matches.
        DM037.Model.CHANNEL_PARA_T current = default(DM037.Model.CHANNEL_PARA_T);
        string name = default(string);
        current = default(DM037.Model.CHANNEL_PARA_T);
        name = string.Empty;
        foreach (DM037.Model.CHANNEL_PARA_T channelPara in channelList)
        {
            current = channelPara;
            if (current.ucChId == channel)
            {
                name = channelService.ConvertNTStringToGB2312String(current.ucnName);
                break;
            }
        }
        return name;
    }
    /// <summary>
    /// 获取一个可用的扫描表索引
    /// </summary>
    /// <param name="devConfig"></param>
    /// <returns></returns>
    public byte FindFreeScanId(RadioConfig devConfig)
    {
        // Returns the lowest id from 0 to 31 that no scan in devConfig's list uses, checking each
        // candidate against the whole list. If all 32 ids are taken, the loop ends without a break
        // and the result stays 0, the same value returned when 0 is free. Example: scans with ids
        // 0, 1 and 3 give 2.
        int index = default(int);
        bool used = default(bool);
        byte freeId = default(byte);
        freeId = 0;
        used = false;
        for (index = 0; index < 32; index++)
        {
            used = false;
            foreach (DM037.Model.SCAN_T scan in devConfig.GetScanList())
            {
                if (scan.ucId == index)
                {
                    used = true;
                    break;
                }
            }
            if (!used)
            {
                freeId = (byte)index;
                break;
            }
        }
        return freeId;
    }
    /// <summary>
    /// 删除扫描表并清除通道对它的引用
    /// </summary>
    /// <param name="id"></param>
    /// <param name="devConfig"></param>
    public void RemoveScanById(byte id, RadioConfig devConfig)
    {
        // Removes only the first scan whose ucId equals id, then clears references to that id from
        // every channel; the references are cleared even when no scan matched.
        int index = default(int);
        for (index = 0; index < devConfig.GetScanList().Count; index++)
        {
            if (id == devConfig.GetScanList()[index].ucId)
            {
                devConfig.GetScanList().RemoveAt(index);
                break;
            }
        }
        DM037.Model.CHANNEL_PARA_T channel = default(DM037.Model.CHANNEL_PARA_T);
        channel = default(DM037.Model.CHANNEL_PARA_T);
        for (int channelIndex = 0; channelIndex < devConfig.GetChannelList().Count; channelIndex++)
        {
            DM037.Model.RoamParam roam = default(DM037.Model.RoamParam);
            roam = default(DM037.Model.RoamParam);
            channel = devConfig.GetChannelList()[channelIndex];
            // Type-0 channels keep a scan flag inside the encoded RoamParam bytes. The reference
            // is cleared only when that flag is set and ucScanId matches: the flag is turned off,
            // re-encoded, and ucScanId is set to 255. A type-0 channel whose flag is off keeps its
            // ucScanId.
            if (channel.ucChannelType == (byte)0)
            {
                roam = roam.toModel(channel.tDigital.RoamParam);
                if (roam.ucIsScan && channel.ucScanId == id)
                {
                    roam.ucIsScan = false;
                    channel.tDigital.RoamParam = roam.toByte();
                    channel.ucScanId = (byte)255;
                }
            }
            else
            {
                // Other channel types only need ucScanId reset to 255.
                if (channel.ucScanId == id)
                {
                    channel.ucScanId = (byte)255;
                }
            }
            // Stores the channel back at the same index for every channel, changed or not, so that
            // edits to the local variable reach the list.
            devConfig.GetChannelList()[channelIndex] = channel;
        }
    }
    /// <summary>
    /// 根据扫描表标识获取一个扫描表对象
    /// </summary>
    /// <param name="id">扫描表标识</param>
    /// <param name="devConfig">配置对象</param>
    /// <returns></returns>
    public DM037.Model.SCAN_T FindScanById(byte id, RadioConfig devConfig)
    {
        // Returns the first scan with the given ucId, or default(SCAN_T) when no scan has that id.
        DM037.Model.SCAN_T scan;
        scan = default(DM037.Model.SCAN_T);
        for (int index = 0; index < devConfig.GetScanList().Count; index++)
        {
            if (devConfig.GetScanList()[index].ucId == id)
            {
                scan = devConfig.GetScanList()[index];
                break;
            }
        }
        return scan;
    }
    /// <summary>
    /// 扫描表名称判断
    /// </summary>
    /// <param name="name"></param>
    /// <param name="id"></param>
    /// <param name="devConfig"></param>
    /// <returns></returns>
    public bool IsScanNameTaken(string name, byte id, RadioConfig devConfig)
    {
        // Returns true only when another scan, with a ucId different from id, has a converted name
        // equal to name under ordinal string equality. The scan with the given id is skipped, so
        // keeping a scan's own name does not count as taken.
        DM037.Model.SCAN_T current = default(DM037.Model.SCAN_T);
        bool taken = default(bool);
        taken = false;
        foreach (DM037.Model.SCAN_T scan in devConfig.GetScanList())
        {
            current = scan;
            if (!(channelService.ConvertNTStringToGB2312String(current.ucnName) == name) || current.ucId == id)
            {
                continue;
            }
            taken = true;
            break;
        }
        return taken;
    }
    /// <summary>
    /// 扫描表名称自动变化
    /// </summary>
    /// <param name="devConfig"></param>
    /// <returns></returns>
    public string GenerateScanName(RadioConfig devConfig)
    {
        // Builds candidates from a resource prefix, a second resource string and the numbers 1 to
        // 32, and returns the first candidate no scan uses. Passing id 255 means a scan is skipped
        // only if its ucId is 255. Example: if the names ending in 1 and 2 exist, the one ending
        // in 3 is returned. If all 32 are taken, the loop ends and the name ending in 32 is
        // returned.
        string prefix = ChannelService.Texts[ResourceStrings.ResolveString(281319315)];
        string name = string.Empty;
        for (int index = 0; index < 32; index++)
        {
            name = string.Concat(prefix, ResourceStrings.ResolveString(281345468), (index + 1).ToString());
            if (!IsScanNameTaken(name, (byte)255, devConfig))
            {
                break;
            }
        }
        return name;
    }
    /// <summary>
    /// 获取对象的类型
    /// </summary>
    /// <param name="channel"></param>
    /// <returns></returns>
    private static byte GetChannelType(DM037.Model.CHANNEL_PARA_T channel)
    {
        // Key selector for the OrderBy in BuildUnscannedChannelItems.
        return channel.ucChannelType;
    }
}
