/*
 * Helpers for the roam entries (ROAM_T) in a RadioConfig. They cover offset encoding, combo-box
 * lists of channels a roam can add or already holds, free id and name selection, and cleanup when
 * a roam or channel is deleted. The device model chosen from ucDeviceInfo sets the id width. On
 * the standard model 65535 marks an unset slot and 65534 is the "select channel" value. Other
 * models use 255 and 254. Most methods change sf.RoamGroup, the channel list or a roam's ucnChId
 * array in place, so callers see the edits without a return value.
 */
using System.Collections.Generic;
using System.Linq;
using BFDX.Common;
using DM037.Model;

/// <summary>
/// 中继机的功能
/// </summary>
public sealed class RoamChannelService
{
    /// <summary>
    /// 公共方法
    /// </summary>
    private ChannelService channelService = new ChannelService();

    public RoamChannelService()
    {
    }

    #region 公共方法

    /// <summary>
    /// 减去 120 的偏移
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public int DecodeOffset(byte value)
    {
        // Stored bytes 0..255 map to -120..135; for example, 100 becomes -20.
        return value - 120;
    }

    /// <summary>
    /// 加上 120 的偏移
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public byte EncodeOffset(int value)
    {
        // The inverse of DecodeOffset: -20 becomes 100. Values outside -120..135 wrap modulo 256,
        // so 200 gives 320, which is stored as 64.
        return (byte)(value + 120);
    }

    /// <summary>
    /// 客户端收到所有邻近 AREA 的转信信道
    /// </summary>
    /// <param name="sf"></param>
    /// <param name="item"></param>
    /// <param name="ucnChId"></param>
    /// <returns></returns>
    public IList<BFDX_Common.ListItem> GetAvailableChannels(RadioConfig sf, ROAM_T item, IList<DM037.Model.CHANNEL_PARA_T> ucnChId)
    {
        // Lists channels that could be added to the roam item. A channel qualifies if it is
        // digital (ucChannelType 0), is not the unset id, is not already in item.ucnChId, and
        // passes IsChannelInArea. Each ListItem carries the channel id as text and the decoded
        // name. OrderBy is stable and only type-0 channels are kept, so the result keeps the input
        // order.
        bool flag;
        BFDX_Common.ListItem listItem;
        DM037.Model.Model model = this.channelService.GetModel(this.channelService.GetModelCode(sf.GetDeviceParameters().ucDeviceInfo));
        IList<BFDX_Common.ListItem> nums = new List<BFDX_Common.ListItem>();
        listItem = null;

        #region 对信道按信道类型进行排序
        flag = false;
        foreach (DM037.Model.CHANNEL_PARA_T model2 in ucnChId.OrderBy(GetChannelType).ToList())
        {
            flag = false;
            // The standard model checks for ushort.MaxValue as the unset id; other models check
            // 255. Otherwise both branches do the same thing.
            if (model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                if (((model2.ucChId != ushort.MaxValue) && (model2.ucChannelType == 0)))
                {
                    ushort[] numArray = item.ucnChId;
                    // A linear scan of the roam's slots. A match means the channel is already
                    // bound and is left out of the list.
                    for (int i = 0; i < numArray.Length; i++)
                    {
                        ushort num2 = numArray[i];
                        if (model2.ucChId == num2)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (!flag && IsChannelInArea(sf, model2))
                    {
                        ushort index = model2.ucChId;
                        listItem = new BFDX_Common.ListItem(index.ToString(), this.channelService.ConvertNTStringToGB2312String(model2.ucnName));
                        nums.Add(listItem);
                    }
                }
            }
            else if (((model2.ucChId != 255) && (model2.ucChannelType == 0)))
            {
                ushort[] numArray = item.ucnChId;
                for (int i = 0; i < numArray.Length; i++)
                {
                    ushort num2 = numArray[i];
                    if (model2.ucChId == num2)
                    {
                        flag = true;
                        break;
                    }
                }
                if (!flag && IsChannelInArea(sf, model2))
                {
                    ushort index = model2.ucChId;
                    listItem = new BFDX_Common.ListItem(index.ToString(), this.channelService.ConvertNTStringToGB2312String(model2.ucnName));
                    nums.Add(listItem);
                }
            }
        }
        #endregion 对信道按信道类型进行排序
        return nums;
    }

    /// <summary>
    /// Returns false for receive-only channels and for channels whose RoamParam has ucIpSiteC off.
    /// Otherwise it returns true only when the channel id appears in any entry of sf.ZoneGroup.
    /// </summary>
    private bool IsChannelInArea(RadioConfig sf, DM037.Model.CHANNEL_PARA_T channel)
    {
        bool result = false;

        #region 仅接收信道
        if (channel.ucOnlyRx == 1)
        {
            return result;
        }
        #endregion 仅接收信道

        RoamParam rp = new RoamParam();
        // toModel parses the channel's raw RoamParam bytes; the object made on the previous line
        // is replaced by its result.
        rp = rp.toModel(channel.tDigital.RoamParam);

        #region 处理是否支持同播
        if (!rp.ucIpSiteC)
        {
            return result;
        }
        #endregion 处理是否支持同播

        #region 处理该信道号是否已绑定到了当前的AREA上了
        for (int i = 0; i < sf.ZoneGroup.Count; i++)
        {
            for (int j = 0; j < sf.ZoneGroup[i].ucnChId.Length; j++)
            {
                if (sf.ZoneGroup[i].ucnChId[j] == channel.ucChId)
                {
                    result = true;
                    return result;
                }
            }
        }
        #endregion 处理该信道号是否已绑定到了当前的AREA上了

        return result;
    }

    /// <summary>
    /// 处理下拉列表信道号
    /// </summary>
    /// <param name="item"></param>
    /// <param name="ucnChId"></param>
    /// <param name="cpThis"></param>
    /// <param name="sf"></param>
    /// <returns></returns>
    public IList<BFDX_Common.ListItem> BuildChannelItems(ROAM_T item, IList<DM037.Model.CHANNEL_PARA_T> ucnChId, ushort cpThis, RadioConfig sf)
    {
        // Builds the combo list for one roam. The first entry is always the "select channel"
        // placeholder (65534 or 254). After it come the roam's bound channels, skipping the
        // placeholder, unset slots and cpThis. For example, slots [3, 7, 65535] with cpThis 7 and
        // channel 3 named A give the placeholder plus (3, A).
        int i;
        BFDX_Common.ListItem listItem;
        string sChIdName;
        DM037.Model.Model model = this.channelService.GetModel(this.channelService.GetModelCode(sf.GetDeviceParameters().ucDeviceInfo));

        #region 将信道列表添加到返回数组中
        IList<BFDX_Common.ListItem> nums = new List<BFDX_Common.ListItem>();
        listItem = null;

        if (model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            ushort chId = 65534;
            listItem = new BFDX_Common.ListItem(chId.ToString(), ChannelService.LanguageList[PO037.SelectChannelId]);
        }
        else
        {
            listItem = new BFDX_Common.ListItem(254.ToString(), ChannelService.LanguageList[PO037.SelectChannelId]);
        }
        nums.Add(listItem);

        #region 返回已绑定区域的数据
        sChIdName = string.Empty;
        for (i = 0; i < item.ucnChId.Length; i++)
        {
            // The placeholder value is skipped here, so it never appears twice in the list.
            if ((model.ModelCode == ChannelService.StandardModel.ModelCode && item.ucnChId[i] == 65534) || (model.ModelCode != ChannelService.StandardModel.ModelCode && item.ucnChId[i] == 254))
            {
                continue;
            }

            if (model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                #region 标准机型

                if (item.ucnChId[i] != 65535 && item.ucnChId[i] != 65534 && item.ucnChId[i] != cpThis)
                {
                    sChIdName = this.GetChannelName(item.ucnChId[i], ucnChId); //根据信道号，  得到信道名称

                    if (sChIdName != string.Empty)
                    {
                        listItem = new BFDX_Common.ListItem(item.ucnChId[i].ToString(), sChIdName);
                        nums.Add(listItem);
                    }
                    else
                    {
                        // An empty name means no channel with this id was found, or its name
                        // decodes empty. The slot is reset to unset right in item.ucnChId, so the
                        // caller's roam loses that binding.
                        item.ucnChId[i] = 65535;
                    }
                }
                #endregion
            }
            else
            {
                #region 其他机型
                if (item.ucnChId[i] != 255 && item.ucnChId[i] != 254 && item.ucnChId[i] != cpThis)
                {
                    sChIdName = this.GetChannelName(item.ucnChId[i], ucnChId); //根据信道号，  得到信道名称

                    if (sChIdName != string.Empty)
                    {
                        #region 如果返回的信道名称不为空，说明绑定了正确的信道号

                        listItem = new BFDX_Common.ListItem(item.ucnChId[i].ToString(), sChIdName);
                        nums.Add(listItem);

                        #endregion
                    }
                    else
                    {
                        #region 如果为空，说明信道号已经不存在了，则将当前区域的该信道号赋值为未知
                        // Same reset as on the standard model, using 255 as the unset value.
                        item.ucnChId[i] = 255;
                        #endregion
                    }
                }
                #endregion
            }
        }
        #endregion 返回已绑定区域的数据
        #endregion 将信道列表添加到返回数组中

        return nums;
    }

    /// <summary>
    /// Returns the decoded name of the first channel whose id matches. It returns an empty string
    /// when none matches, which BuildChannelItems treats as a missing channel.
    /// </summary>
    private string GetChannelName(ushort ucChId, IList<DM037.Model.CHANNEL_PARA_T> ucnChId)
    {
        string str = string.Empty; DM037.Model.CHANNEL_PARA_T item = new DM037.Model.CHANNEL_PARA_T();
        foreach (DM037.Model.CHANNEL_PARA_T tp in ucnChId)
        {
            item = tp;
            #region 如果得到了正确的信道号，则返回该信道名称
            if (item.ucChId == ucChId)
            {
                str = this.channelService.ConvertNTStringToGB2312String(item.ucnName);
                break;
            }
            #endregion 如果得到了正确的信道号，则返回该信道名称
        }
        return str;
    }

    /// <summary>
    /// 客户端获得中继参数中未使用的ID
    /// </summary>
    /// <param name="sf"></param>
    /// <returns></returns>
    public byte FindFreeRoamId(RadioConfig sf)
    {
        // Returns the smallest id in 0..15 not used by any roam; for example, used ids {0, 1, 3}
        // give 2. When all 16 are taken, num2 stays at 0 and 0 is returned.
        int i;
        bool flag;
        byte num2 = 0;
        flag = false;
        for (i = 0; i < 16; i++)
        {
            flag = false;
            foreach (ROAM_T mt in sf.RoamGroup)
            {
                if (mt.ucId == i)
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                num2 = (byte)i;
                break;
            }
        }
        return num2;
    }

    /// <summary>
    /// 删除 roam 时，检查 idroam 被别的信道使用，如果是，则重置此信道的用途为无
    /// </summary>
    /// <param name="id"> roam 的 ucid </param>
    /// <param name="sf"></param>
    public void RemoveRoamId(byte id, RadioConfig sf)
    {
        // Only the first roam with this id is removed.
        for (int i = 0; i < sf.RoamGroup.Count; i++)
        {
            if (id == sf.RoamGroup[i].ucId)
            {
                sf.RoamGroup.RemoveAt(i);
                break;
            }
        }

        DM037.Model.CHANNEL_PARA_T item = new DM037.Model.CHANNEL_PARA_T();
        for (int i = 0; i < sf.GetChannelList().Count; i++)
        {
            item = sf.GetChannelList()[i];
            RoamParam rp = new RoamParam();
            // Only digital channels are checked. A channel with ucIsScan off whose ucScanId points
            // at the removed roam gets ucIsScan set and ucScanId set to 255, and its RoamParam
            // bytes are rebuilt with toByte.
            if (item.ucChannelType == 0)
            {
                rp = rp.toModel(item.tDigital.RoamParam);
                if (!rp.ucIsScan && item.ucScanId == id)
                {
                    rp.ucIsScan = true;
                    item.tDigital.RoamParam = rp.toByte();
                    item.ucScanId = 255;
                }
            }
            // Each pass edits the local item, so it is assigned back to its list position at the
            // end.
            sf.GetChannelList()[i] = item;
        }
    }

    /// <summary>
    /// 根据 id 返回客户端保存的 roam 参数
    /// </summary>
    /// <param name="id">roam 的 ucid</param>
    /// <param name="sf"></param>
    /// <returns></returns>
    public DM037.Model.ROAM_T GetRoamById(byte id, RadioConfig sf)
    {
        // Returns the first roam with a matching id. If none matches, a newly constructed ROAM_T
        // is returned instead of null.
        DM037.Model.ROAM_T item = new DM037.Model.ROAM_T();

        for (int i = 0; i < sf.RoamGroup.Count; i++)
        {
            if (sf.RoamGroup[i].ucId == id)
            {
                item = sf.RoamGroup[i];
                break;
            }
        }
        return item;
    }

    /// <summary>
    /// 检查重复 roam 名称
    /// </summary>
    /// <param name="sName"></param>
    /// <param name="id"></param>
    /// <param name="sf"></param>
    /// <returns></returns>
    public bool IsRoamNameTaken(string sName, byte id, RadioConfig sf)
    {
        // True when any roam other than the one with ucId id has the same decoded name. The ==
        // comparison is exact and case-sensitive.
        DM037.Model.ROAM_T item = new DM037.Model.ROAM_T();
        bool flag = false;
        foreach (DM037.Model.ROAM_T mt in sf.RoamGroup)
        {
            item = mt;
            if ((this.channelService.ConvertNTStringToGB2312String(item.ucnName) == sName) && item.ucId != id)
            {
                flag = true;
                break;
            }
        }
        return flag;
    }

    /// <summary>
    /// 得到新的中继参数名称
    /// </summary>
    /// <param name="sf"></param>
    /// <returns></returns>
    public string GenerateRoamName(RadioConfig sf)
    {
        // Tries names made from the localized RoamEntry text, PO037.Colon and numbers 1..16, and
        // returns the first one not taken. Passing 255 as the id checks against every roam, since
        // FindFreeRoamId hands out ids 0..15. If all 16 names are taken, the 16th is returned
        // anyway.
        string sRoam = ChannelService.LanguageList[PO037.RoamEntry];
        string sValue = string.Empty;
        for (int i = 0; i < 16; i++)
        {
            sValue = sRoam + PO037.Colon + (i + 1).ToString();
            if (!this.IsRoamNameTaken(sValue, 255, sf))
            {
                break;
            }
        }
        return sValue;
    }

    /// <summary>
    /// 删除信道时，从中继参数中移除该信道号
    /// </summary>
    /// <param name="ucChId"></param>
    /// <param name="sf"></param>
    public void RemoveChannelFromRoams(ushort ucChId, RadioConfig sf)
    {
        // In each roam, only the first slot equal to ucChId is cleared to the unset value. The
        // roam's ucIdNum then drops by one, its slots are compacted by CompactChannelIds for this
        // model, and the roam is written back.
        DM037.Model.Model model = this.channelService.GetModel(this.channelService.GetModelCode(sf.GetDeviceParameters().ucDeviceInfo));

        for (int i = 0; i < sf.RoamGroup.Count; i++)
        {
            for (int j = 0; j < sf.RoamGroup[i].ucnChId.Length; j++)
            {
                if (sf.RoamGroup[i].ucnChId[j] == ucChId)
                {
                    DM037.Model.ROAM_T item = sf.RoamGroup[i];
                    if (model.ModelCode == ChannelService.StandardModel.ModelCode)
                    {
                        item.ucnChId[j] = 65535;
                    }
                    else
                    {
                        item.ucnChId[j] = 255;
                    }
                    item.ucIdNum--;
                    item.ucnChId = this.channelService.CompactChannelIds(item.ucnChId, model.ModelCode);
                    sf.RoamGroup[i] = item;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 信道类型转字节
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private static byte GetChannelType(DM037.Model.CHANNEL_PARA_T item)
    {
        // Key selector used by OrderBy in GetAvailableChannels.
        return item.ucChannelType;
    }
    #endregion
}
