using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DM037.Model;
using DM037_V2.Model;

// The sections of each codeplug's tree: the editor each node shows, and how items are added and removed.
public partial class MainForm
{
    private readonly ChannelService channelService = new ChannelService();
    private readonly RadioDataHelper radioDataHelper = new RadioDataHelper();

    /// <summary>
    /// The key is the record id that the section's EditItem, ItemEditor and Remove get back; the
    /// value is the text shown in the tree.
    /// </summary>
    private KeyValuePair<int, string> Item(int id, byte[] name)
    {
        return new KeyValuePair<int, string>(id, channelService.ConvertNTStringToGB2312String(name));
    }

    /// <summary>
    /// V2 records keep their names as Unicode bytes, so they go through DecodeUnicodeString instead
    /// of the GB2312 conversion.
    /// </summary>
    private KeyValuePair<int, string> UnicodeItem(int id, byte[] name)
    {
        return new KeyValuePair<int, string>(id, radioDataHelper.DecodeUnicodeString(name));
    }

    /// <summary>
    /// Every lambda captures config and the services created here. Items are read when a node is
    /// filled, so they show the codeplug as it is then, not as it was when the tree was built.
    /// </summary>
    private void FillDm037Tree()
    {
        RadioConfig config = DeviceConfig;
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        ListItemProvider channels = new ListItemProvider();
        AreaChannelService zones = new AreaChannelService();
        ScanChannelListBuilder scans = new ScanChannelListBuilder();
        RoamChannelService roams = new RoamChannelService();
        // SaveChannel adds a channel whose id is the model's "none" id.
        ushort newChannel = channelService.GetModel(channelService.GetModelCode(config.GetDeviceParameters().ucDeviceInfo)).ModelCode == ChannelService.StandardModel.ModelCode ? (ushort)0xFFFF : (ushort)0xFF;
        AddSection(tree.Nodes, "General", "DocGeneral", new Section { Editor = () => new DeviceSettingsControl(this) });
        AddSection(tree.Nodes, "DmrBasic", "DocDmrBasic", new Section { Editor = () => new DeviceSettingsPanel(this) });
        AddSection(tree.Nodes, "Keys", "DocKeys", new Section { Editor = () => new FunctionKeyView() });
        // Contacts open in a modal dialog instead of a side panel. The id is cast to byte, so an
        // id above 255 looks up only its low byte. A new contact gets id byte.MaxValue and goes to
        // the same dialog with isNew set.
        AddSection(tree.Nodes, "Contact", "DocContacts", new Section
        {
            Items = () => config.DmrContact.Select(c => Item(c.ucId, c.ucnName)),
            EditItem = id => EditContact(new CallBookLookup().FindContactById((byte)id, config), false),
            Add = () => EditContact(builder.BuildDmrContact(byte.MaxValue, config, (CallKinds.CallKind)1), true),
        });
        // Channel ids are ushort here, with the new-channel id chosen above, and removal casts the
        // tree id back to ushort.
        AddSection(tree.Nodes, "Channel", "DocChannels", new Section
        {
            Items = () => config.GetChannelList().Select(c => Item(c.ucChId, c.ucnName)),
            Add = () => channels.SaveChannel(builder.BuildChannel(newChannel, config), config),
            Remove = id => channels.RemoveChannel((ushort)id, config),
        });
        // A new zone, like a new contact, gets byte.MaxValue as its id and is stored through
        // SaveArea. Scan lists and roams below ask their service for a free id instead.
        AddSection(tree.Nodes, "Zone", "DocZones", new Section
        {
            Items = () => config.ZoneGroup.Select(z => Item(z.ucId, z.ucnName)),
            Add = () => zones.SaveArea(builder.BuildArea(byte.MaxValue, config), config),
            Remove = id => zones.RemoveArea((byte)id, config),
        });
        // The section node shows the scan hang time, and each list opens in its own panel. Add
        // appends straight to the list, so FindFreeScanId must return an id that is not in use.
        AddSection(tree.Nodes, "ScanSettingsPanel", "DocScanLists", new Section
        {
            Editor = () => new ScanHangTimeControl(config.GetScanInfo()),
            Items = () => config.GetScanList().Select(s => Item(s.ucId, s.ucnName)),
            ItemEditor = id => new ScanSettingsPanel(scans.FindScanById((byte)id, config)),
            Add = () => config.GetScanList().Add(builder.BuildScan(scans.FindFreeScanId(config), config)),
            Remove = id => scans.RemoveScanById((byte)id, config),
        });
        // Same pattern as scan lists: RoamChannelService supplies the free id and the list is
        // appended to directly.
        AddSection(tree.Nodes, "RoamingEditor", "DocRoaming", new Section
        {
            Items = () => config.RoamGroup.Select(r => Item(r.ucId, r.ucnName)),
            ItemEditor = id => new RoamingEditor(roams.GetRoamById((byte)id, config)),
            Add = () => config.RoamGroup.Add(builder.BuildRoam(roams.FindFreeRoamId(config), config)),
            Remove = id => roams.RemoveRoamId((byte)id, config),
        });
        // Sequences have no stored name. Each is shown as the LanguageList text for
        // PO037.Sequence, a colon and its id plus one, so id 0 appears as 1. This section has no
        // Remove.
        AddSection(tree.Nodes, "Sequence", "DocFiveTone", new Section
        {
            Editor = () => new FiveToneSettingsPanel(),
            Items = () => config.GetFiveToneSequenceList().Select(s => new KeyValuePair<int, string>(s.ucId, ChannelService.LanguageList[PO037.Sequence] + PO037.Colon + (s.ucId + 1))),
            ItemEditor = id => new FiveToneSequenceEditor(this, config.GetFiveToneSequenceList().First(s => s.ucId == id)),
            Add = () => config.GetFiveToneSequenceList().Add(builder.BuildFiveToneSequence(NameSource.FreeId(config.GetFiveToneSequenceList().Select(s => s.ucId)))),
        });
        // The list is sorted by ucnName on a copy made by ToList, so the stored order never
        // changes. This section has no editor and no Remove.
        AddSection(tree.Nodes, "TwoToneContact", "DocTwoToneContacts", new Section
        {
            Items = () => new ContactListSorter<TWO_TONE_CONTACT_T>(config.GetTwoToneContactList().ToList(), "ucnName").SortItems().Select(c => Item(c.ucId, c.ucnName)),
            Add = () => config.GetTwoToneContactList().Add(builder.BuildTwoToneContact(NameSource.FreeId(config.GetTwoToneContactList().Select(c => c.ucId)), config)),
        });
    }

    // ContactEditor saves the contact on OK and closes the form that hosts it.
    private void EditContact(DMR_CONTACT_T contact, bool isNew)
    {
        ContactEditor contactEditor = new ContactEditor(this, contact, DeviceConfig, isNew);
        // Disposing the dialog also disposes contactEditor, because it is one of the dialog's
        // controls. The dialog is sized to fit the editor.
        using (Form dialog = new Form { Text = ChannelService.Texts["DocContacts"], FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = contactEditor.Size })
        {
            dialog.Controls.Add(contactEditor);
            // Modal with this form as owner, so the main window takes no input until the editor
            // closes.
            dialog.ShowDialog(this);
        }
    }

    /// <summary>
    /// The Buttons node appears only for models whose ModelFunction has a ButtonSetting.
    /// </summary>
    private void FillV2Tree()
    {
        RadioCodeplug codeplug = Codeplug;
        RadioConfigFactory factory = new RadioConfigFactory();
        if (codeplug.GetModel().ModelFunction.ButtonSetting != null)
        {
            AddSection(tree.Nodes, "Buttons", "DocButtons", new Section { Editor = () => new OneTouchSettingsPanel(codeplug) });
        }
        // A grouping node with no editor. The three nodes under it share the DMR encrypt key, and
        // each edits one of key lists A, B and C.
        TreeNode keys = AddSection(tree.Nodes, "EncryptKeys", "DocEncryptKeys", new Section());
        AddSection(keys.Nodes, "KeyExport", "DocKeyExport", new Section { Editor = () => new EncryptKeyEditor(codeplug, codeplug.GetDmrEncryptKey(), codeplug.GetDmrEncryptKeyListA()) });
        AddSection(keys.Nodes, "KeyBasic", "DocKeyBasic", new Section { Editor = () => new EncryptKeyEditor(codeplug, codeplug.GetDmrEncryptKey(), codeplug.GetDmrEncryptKeyListB()) });
        AddSection(keys.Nodes, "KeyAir", "DocKeyAir", new Section { Editor = () => new EncryptKeyEditor(codeplug, codeplug.GetDmrEncryptKey(), codeplug.GetDmrEncryptKeyListC()) });
        AddSection(tree.Nodes, "Telemetry", "DocTelemetry", new Section { Editor = () => new TelemetryEditor(codeplug.GetTelemetry()) });
        AddSection(tree.Nodes, "WorkAlone", "DocWorkAlone", new Section { Editor = () => new WorkAloneControl(codeplug.GetWorkAlone()) });
        // New V2 contacts are built as group calls.
        AddSection(tree.Nodes, "Contact", "DocContacts", new Section
        {
            Items = () => codeplug.GetDcontacts().Select(c => UnicodeItem(c.usContactId, c.strName)),
            Add = () => codeplug.GetDcontacts().Add(factory.BuildDigitalContact(ListOptions.ContactKind.Group, codeplug)),
        });
        AddSection(tree.Nodes, "Channel", "DocChannels", new Section
        {
            Items = () => codeplug.GetChannels().Select(c => new KeyValuePair<int, string>(c.usChId, c.strChName)),
            Add = () => codeplug.GetChannels().Add(factory.BuildChannel(codeplug, 0)),
        });
        AddSection(tree.Nodes, "Zone", "DocZones", new Section
        {
            Items = () => codeplug.GetZones().Select(z => new KeyValuePair<int, string>(z.ucZoneId, z.strZoneName)),
            Add = () => codeplug.GetZones().Add(factory.BuildZone(codeplug)),
        });
        AddSection(tree.Nodes, "Scan", "DocScanLists", new Section
        {
            Items = () => codeplug.GetScans().Select(s => UnicodeItem(s.ucScanId, s.strName)),
            Add = () => codeplug.GetScans().Add(factory.BuildScan(codeplug)),
        });
        AddSection(tree.Nodes, StringIdNet.seRoamTable, "DocRoaming", new Section
        {
            Items = () => codeplug.GetRoams().Select(r => UnicodeItem(r.ucRoamId, r.strName)),
            ItemEditor = id => new RoamEditor(codeplug.GetRoams().First(r => r.ucRoamId == id)),
            Add = () => codeplug.GetRoams().Add(factory.BuildRoam(codeplug)),
        });
    }

    // Imported organisations become group calls and devices private calls; a call already in the codeplug is kept.
    internal void ImportContacts(ContactFile.Contacts contacts)
    {
        // Within one import, a repeated number of the same kind is added only once, because each
        // contact is checked against a list that already holds the earlier ones.
        foreach (ContactFile.Organization organization in contacts.Organizations)
        {
            AddImportedContact(ListOptions.ContactKind.Group, organization.Number, organization.Name);
        }
        foreach (ContactFile.Device device in contacts.Devices)
        {
            AddImportedContact((ListOptions.ContactKind)1, device.Number, device.Name);
        }
        // Only the contact node is refilled to show the imported entries.
        FillSection(tree.Nodes["Contact"]);
    }

    private void AddImportedContact(ListOptions.ContactKind kind, int number, string name)
    {
        // The contact is built in full first so that its caller id can be compared. A duplicate is
        // simply not added.
        DBT_DCONTACT contact = new RadioConfigFactory().BuildDigitalContact(kind, Codeplug);
        contact.ulCallerId = new ContactDirectory().BuildCallerId((int)kind, number, Codeplug.GetModel().HightVer);
        // Duplicates are judged on the caller id alone, not on the name.
        if (Codeplug.GetDcontacts().All(c => c.ulCallerId != contact.ulCallerId))
        {
            // Name encoding and ubJson are set only on contacts that are kept. 34 is the length
            // passed to EncodeUnicodeString.
            contact.strName = radioDataHelper.EncodeUnicodeString(name, 34);
            contact.ubJson = true;
            Codeplug.GetDcontacts().Add(contact);
        }
    }
}
