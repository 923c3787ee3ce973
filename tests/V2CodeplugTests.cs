using System.Collections.Generic;
using System.IO;
using System.Linq;
using DM037_V2.Model;
using Xunit;

public class V2CodeplugTests
{
    private static RadioCodeplug NewCodeplug(string kind)
    {
        LanguageFile.Load();
        Model model = kind == "base" ? RadioDataHelper.BaseModel : kind == "extended" ? RadioDataHelper.ExtendedModel : RadioDataHelper.LegacyModel;
        OptionalFunction options = model.HasOptionFunction ? new OptionalFunctionFactory().ParseOptionalFunction(3) : OptionalFunctionFactory.None;
        return new RadioDataHelper().CreateCodeplug(model, options);
    }

    // Every table item as the codeplug file gets it, or (radio) as the radio gets it: tables it takes from 5 on (1-4 are its own).
    internal static List<byte[]> Tables(RadioCodeplug codeplug, bool radio = false)
    {
        ConfigCommandBuilder builder = new ConfigCommandBuilder();
        Model model = codeplug.GetModel();
        List<byte[]> items = new List<byte[]>();
        for (int id = radio ? 5 : 1; id <= model.MaxCPSID; id++)
        {
            if (radio && !new RadioProgrammer().IsTableSupported(id, model.HightVer, model.IsR7F))
            {
                continue;
            }
            int count = 1;
            for (int index = 0; index < count; index++)
            {
                byte[] item = builder.ReadConfigItem((byte)id, codeplug, index, ref count);
                if (item != null)
                {
                    items.Add(new[] { (byte)id }.Concat(item).ToArray());
                }
            }
        }
        return items;
    }

    [Theory]
    [InlineData("base")]
    [InlineData("extended")]
    [InlineData("legacy")]
    public void NewCodeplugHasTheDefaultTablesOfItsModel(string kind)
    {
        RadioCodeplug codeplug = NewCodeplug(kind);
        RadioDataHelper helper = new RadioDataHelper();
        bool high = codeplug.GetModel().HightVer;

        Assert.Equal(new ushort[] { 0, 1, 2 }, codeplug.GetChannels().Select(c => c.usChId));
        Assert.Equal(high ? new byte[] { 1, 2, 17 } : new byte[] { 0, 0, 5 }, new[] { codeplug.GetButton().ucF1ShortPress, codeplug.GetButton().ucF1LongPress, (byte)codeplug.GetButton().tnOneTouch.Length });
        Assert.Equal(3, codeplug.GetChannels().Select(c => c.strChName).Distinct().Count());
        DBT_ZONE zone = Assert.Single(codeplug.GetZones());
        Assert.Equal(high ? 64 : 16, zone.usnChArray.Length);
        Assert.Equal(new ushort[] { 0, 1, 2 }, zone.LstChannel.Select(c => c.usChId));
        DBT_DCONTACT contact = Assert.Single(codeplug.GetDcontacts());
        Assert.Contains(new ComboListBuilder().GetContactItems(codeplug), item => item.Key == contact.usContactId.ToString());
        Assert.Equal(contact.usContactId, Assert.Single(codeplug.GetRxGroupLists()).usnGroupArray[0]);
        Assert.Equal(new byte[] { 0, 1 }, codeplug.GetDcgs().Select(d => d.ucDcgId));
        Assert.Equal(2, codeplug.GetDcgs().Select(d => helper.DecodeUnicodeString(d.strName)).Distinct().Count());
        Assert.Equal(ChannelLimits.iMaxPresetSms, codeplug.GetPresetSms().Count);
        Assert.Empty(new PresetSmsReader().GetPresetSmsList(codeplug));
        Assert.Equal(new byte[] { 0, 5, 6 }, new[] { codeplug.GetDmrEncryptKeyListA(), codeplug.GetDmrEncryptKeyListB(), codeplug.GetDmrEncryptKeyListC() }
            .Select(keys => Assert.Single(keys).ucEncryptType));
        Assert.Single(codeplug.GetRoams());
        Assert.Single(codeplug.GetFiveToneContacts());
        Assert.Equal(codeplug.GetModel().HasOptionFunction ? (byte)3 : (byte)'/', codeplug.GetProductInfo().ucnDeviceInfo[7]);
    }

    [Theory]
    [InlineData("base")]
    [InlineData("extended")]
    [InlineData("legacy")]
    public void SavedCodeplugLoadsBackWithTheSameTablesAndModel(string kind)
    {
        RadioCodeplug codeplug = NewCodeplug(kind);
        RadioConfigFactory factory = new RadioConfigFactory();
        DBT_CHANNEL channel = factory.BuildChannel(codeplug, 1);
        codeplug.GetChannels().Add(channel);
        DBT_ZONE zone = codeplug.GetZones()[0];
        zone.LstChannel.Add(channel);
        codeplug.GetDcontacts().Add(factory.BuildDigitalContact(ListOptions.ContactKind.Group, codeplug));
        codeplug.GetDmrEncryptKeyListB().Add(new DmrKeyHelper().CreateEncryptKey(codeplug, 5));
        DBT_DMR_BASIC dmr = codeplug.GetDmrBasic();
        dmr.ulRadioId = 1234567;
        codeplug.SetDmrBasic(dmr);
        DBT_PRESET_SMS sms = codeplug.GetPresetSms()[0];
        sms.ucSmsId = 0;
        sms.strContent = new RadioDataHelper().EncodeUnicodeString("On my way", 512);
        sms.usContentLen = 18;
        codeplug.GetPresetSms()[0] = sms;
        string path = Path.GetTempFileName();
        try
        {
            ConfigCodec.SaveConfig(path, codeplug, null, null);
            IList<DBT_COMMData> commData;
            IList<DBT_RF_DATA_DT> rfData;
            RadioCodeplug loaded = ConfigCodec.LoadConfig(path, out commData, out rfData, false);

            Assert.Same(codeplug.GetModel(), loaded.GetModel());
            Assert.Equal(codeplug.GetOptionalFunction().Code, loaded.GetOptionalFunction().Code);
            Assert.Equal(Tables(codeplug), Tables(loaded));
            Assert.Equal(new ushort[] { 0, 1, 2, 3 }, loaded.GetZones()[0].LstChannel.Select(c => c.usChId));
            Assert.Equal(ChannelLimits.iMaxPresetSms, loaded.GetPresetSms().Count);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void FileNotStartingWithTheProductTableIsRefused()
    {
        RadioCodeplug codeplug = NewCodeplug("base");
        string path = Path.GetTempFileName();
        try
        {
            ConfigCodec.SaveConfig(path, codeplug, null, null);
            File.WriteAllLines(path, File.ReadAllLines(path).Skip(1));
            IList<DBT_COMMData> commData;
            IList<DBT_RF_DATA_DT> rfData;
            RadioCodeplug loaded = null;

            Assert.NotEmpty(Ui.Messages(() => loaded = ConfigCodec.LoadConfig(path, out commData, out rfData, false)));
            Assert.Null(loaded);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
