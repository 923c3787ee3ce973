using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BFDX.IO.USB;
using DM037.Model;
using DM037_TM8250D.Data;
using DM037_V2.Model;
using RadioStandIn;
using Xunit;
using Settings = DM037.Properties.Settings;

// The radio jobs against the radio stand-in, started from the frame's commands as a user starts them, or driven as
// their dialogs drive them.
public class LinkTests : IDisposable
{
    /// <summary>
    /// The seed is fixed, so the random bytes behind filled records and file contents are the same
    /// from run to run.
    /// </summary>
    private static readonly Random random = new Random(8250);
    private readonly Form owner = new Form();

    /// <summary>
    /// The settings and the Radio are process-wide, so each test starts from USB transfer, auto
    /// increment on and a reset Radio.
    /// </summary>
    public LinkTests()
    {
        LanguageFile.Load();
        Settings.Default.IfUSB = true;
        Settings.Default.IDIncrement = true;
        Radio.Reset();
    }

    /// <summary>
    /// This undoes what the tests change on shared state (model code, password, auto increment), so
    /// later tests see the defaults again.
    /// </summary>
    public void Dispose()
    {
        Settings.Default.IDIncrement = false;
        Radio.Password = string.Empty;
        Radio.Dm037ModelCode = "DM037";
        Radio.Reset();
        owner.Dispose();
    }

    // A frame command; a job it leaves on a BackgroundWorker is waited for (the frame is busy until it ends).
    private static List<string> Command(MainForm2 frame, string menuItem, Action<Form> answer = null)
    {
        return Ui.Messages(() =>
        {
            Ui.Field<ToolStripMenuItem>(frame, menuItem).PerformClick();
            // Waits at most 600 × 50 ms = 30 s. DoEvents lets the worker's completion run on this
            // thread and re-enable the menu.
            for (int wait = 0; wait < 600 && !frame.MainMenuStrip.Enabled; wait++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }, answer);
    }

    // A DeviceSetupForm command: Connect is clicked the given times, each when the last job has ended; then Cancel
    // (a successful read closes the dialog itself).
    private static List<string> SetupCommand(MainForm2 frame, string menuItem, int connects)
    {
        int clicks = 0;
        // The answer runs on every 50 ms tick while the dialog is open, so it acts only when
        // Connect is enabled again, that is, when no job is running. With connects = 2 the first
        // two such ticks click Connect and the third clicks Cancel.
        return Command(frame, menuItem, setup =>
        {
            if (Ui.Field<Button>(setup, "btnConnect").Enabled)
            {
                Ui.Field<Button>(setup, clicks++ < connects ? "btnConnect" : "btnCancel").PerformClick();
            }
        });
    }

    private static BackgroundWorker Worker()
    {
        // BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is set.
        return new BackgroundWorker { WorkerReportsProgress = true };
    }

    private static ProUSB Usb()
    {
        return new ProUSB(IntPtr.Zero, RadioDataHelper.CreateUsbDeviceInfo(), 3000, 0, false);
    }

    private static object Filled(Type type)
    {
        // The buffer is sized to the marshalled layout, so every field of the record gets random
        // content.
        byte[] bytes = new byte[Marshal.SizeOf(type)];
        random.NextBytes(bytes);
        return Serializer.BytesToObj(bytes, type);
    }

    // A DM037 codeplug of the stand-in's model, as a read leaves it: every record filled (the general settings with
    // values its editor shows), lists of each record layout, ten preset messages.
    private static RadioConfig Dm037Codeplug()
    {
        RadioConfig config = new RadioConfig();
        // Every Set_DevData overload takes one record type, so this fills every record the config
        // holds.
        foreach (MethodInfo set in typeof(RadioConfig).GetMethods().Where(method => method.Name == "Set_DevData"))
        {
            set.Invoke(config, new[] { Filled(set.GetParameters()[0].ParameterType) });
        }
        // The model code is padded with NULs to 8 bytes and taken from the Radio, so the codeplug
        // matches the model the Radio reports. This must run after Radio.Dm037ModelCode is set.
        config.Set_DevData(new DM037.Model.DEVICE_INFO_T { ucDeviceInfo = Encoding.ASCII.GetBytes(Radio.Dm037ModelCode.PadRight(8, '\0')), usStartSupportFreq = Radio.BandLow });
        ChannelService service = new ChannelService();
        config.Set_DevData(new GENERAL_PARA_T
        {
            ucnDeviceName = service.ConvertGB2312StringToNTString("Unit 7", 33),
            ucnPassword = service.ConvertPasswordToNTString("123456", 6),
            ucVoiceDelay = 1,
            ucLowPowerTip = 1,
            ucVrCompressionRatio = 8,
        });
        DM037.Model.DMR_BASE_SET_T dmr = config.Get_DevData();
        // 1000 is the base ID. After one auto increment the read must give 1001.
        dmr.ulDeviceId = 1000;
        config.Set_DevData(dmr);
        ChannelConfigBuilder builder = new ChannelConfigBuilder();
        for (byte id = 0; id < 3; id++)
        {
            config.GetChannelList().Add(builder.BuildChannel(id, config));
            config.ZoneGroup.Add(builder.BuildArea(id, config));
            config.DmrContact.Add((DMR_CONTACT_T)Filled(typeof(DMR_CONTACT_T)));
        }
        for (byte id = 0; id < 10; id++)
        {
            // Ids 0-2 are used messages. The rest carry 0xFF, the id the TM8250D read gives its
            // empty messages.
            config.Get_PresetData().Add(new DM037.Model.PRESET_SMS_T { ucId = id < 3 ? id : (byte)0xFF });
        }
        return config;
    }

    private static IEnumerable<byte[]> Records(RadioConfig c)
    {
        // Single records come first, then each list item, in a fixed order, so two configs compare
        // as equal byte sequences only if every record matches.
        object[] records = { c.GetDeviceParameters(), c.Get_GeneralParaInfo(), c.Get_MenuParaData(), c.GetFunctionKeys(), c.GetGpsSettings(), c.Get_DevData(), c.GetFiveToneSignalConfig(), c.GetDtmfSignalConfig(), c.GetRoamInfo(), c.GetScanInfo(), c.GetRtcData() };
        IEnumerable<object> lists = c.GetChannelList().Cast<object>().Concat(c.ZoneGroup.Cast<object>()).Concat(c.Get_PresetData().Cast<object>()).Concat(c.DmrContact.Cast<object>());
        return records.Concat(lists).Select(Serializer.ObjToBytes);
    }

    private static RadioCodeplug V2Codeplug()
    {
        RadioCodeplug codeplug = new RadioDataHelper().CreateCodeplug(RadioDataHelper.BaseModel, OptionalFunctionFactory.None);
        DBT_DMR_BASIC dmr = codeplug.GetDmrBasic();
        // A non-default radio ID and a fourth channel make the round trip carry data that a
        // default codeplug would not.
        dmr.ulRadioId = 7654321;
        codeplug.SetDmrBasic(dmr);
        codeplug.GetChannels().Add(new RadioConfigFactory().BuildChannel(codeplug, 3));
        return codeplug;
    }

    private static RadioProgrammer Programmer()
    {
        RadioProgrammer programmer = new RadioProgrammer();
        programmer.InitAes();
        programmer.SetUsb(Usb());
        return programmer;
    }

    // Write the document twice in one Write dialog (auto increment on), then Read into a new document.
    [Fact]
    public void Dm037DocumentIsBatchWrittenWithTheNextIdAndReadBackEqual()
    {
        // The model code is set before Reset so the Radio reports it, and before Dm037Codeplug,
        // which copies it.
        Radio.Dm037ModelCode = "DM037E";
        Radio.Reset();
        RadioConfig source = Dm037Codeplug();
        using (MainForm2 frame = Ui.StartFrame())
        {
            Ui.Call(frame, "ApplyRadioConfig", source);
            // Two Connects write the document twice. Auto increment raises the ID between the
            // writes, so the Radio keeps 1001.
            List<string> messages = SetupCommand(frame, "toolStripMenuItem9", 2);
            messages.AddRange(SetupCommand(frame, "toolStripMenuItem8", 1));

            RadioConfig read = ((MainForm)frame.ActiveMdiChild).DeviceConfig;
            Assert.Empty(messages);
            Assert.NotSame(source, read);
            Assert.Equal(1001u, read.Get_DevData().ulDeviceId);
            // Putting the written ID back lets every other byte be compared with the source.
            DM037.Model.DMR_BASE_SET_T dmr = read.Get_DevData();
            dmr.ulDeviceId = 1000;
            read.Set_DevData(dmr);
            Assert.Equal(Records(source), Records(read));
        }
    }

    [Fact]
    public void Dm037RadioRefusesAWrongConnectionPassword()
    {
        Radio.Password = "1234";
        Radio.Reset();
        ConnectionManager link = new ConnectionManager();
        link.SetSelectedUsb(true);
        link.SetUsbObj(Usb());
        bool read = true;
        DM037.Model.DEVICE_INFO_T devInfo;
        IDENTITY_INFO_T identInfo;

        // && short-circuits: if Connect already fails, Read is not attempted and read stays false.
        List<string> messages = Ui.Messages(() => read = link.Connect(owner) && link.Read(owner, Worker(), "4321", out devInfo, out identInfo));

        Assert.False(read);
        Assert.Equal(new[] { ChannelService.Texts["errCommPassword"] }, messages);
    }

    // A fresh TM8250D radio is read by the frame, its messages emptied, written twice (auto increment on): the radio keeps the next ID and the rest as written.
    [Fact]
    public void Tm8250dCodeplugIsReadBackEqualAndBatchWrittenWithTheNextId()
    {
        Radio.Dm037ModelCode = "DM037F";
        Radio.Reset();
        using (MainForm2 frame = Ui.StartFrame())
        {
            List<string> messages = SetupCommand(frame, "toolStripMenuItem8", 1);
            DeviceData source = Ui.Field<DeviceData>(frame, "deviceData");
            // The status is taken right after the read, before the later commands replace it.
            string status = Ui.Field<ToolStripStatusLabel>(frame, "toolStripStatusLabel2").Text;
            byte[] sourceBaseSet = Serializer.ObjToBytes(source.DMR_BaseSet);
            uint sourceId = source.DMR_BaseSet.ulDeviceId;
            // No messages are written: the radio must drop its own, and the read fills the list with empty ones.
            Assert.NotEmpty(source.LstPresetSMS);
            source.LstPresetSMS.Clear();
            // Closing the read dialog saved its Auto box, unchecked in read mode (DeviceSetupForm_FormClosing): check it again.
            Settings.Default.IDIncrement = true;
            messages.AddRange(SetupCommand(frame, "toolStripMenuItem9", 2));
            messages.AddRange(SetupCommand(frame, "toolStripMenuItem8", 1));
            DeviceData read = Ui.Field<DeviceData>(frame, "deviceData");

            Assert.Empty(messages);
            Assert.Equal(ChannelService.Texts["StatusTm8250dRead"], status);
            Assert.NotSame(source, read);
            // The second of the two writes carries the incremented ID.
            Assert.Equal(sourceId + 1, read.DMR_BaseSet.ulDeviceId);
            read.DMR_BaseSet.ulDeviceId = sourceId;
            Assert.Equal(sourceBaseSet, Serializer.ObjToBytes(read.DMR_BaseSet));
            Assert.All(read.LstPresetSMS, message => Assert.Equal(0xFF, message.ucId));
            Assert.Equal(source.LstChannel_Para, read.LstChannel_Para);
        }
    }

    // A document written by the frame's Write V2 command is read back by its Read V2 command into a new document.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void V2DocumentWrittenToTheRadioIsReadBackEqual(bool usb)
    {
        int port = RadioDataHelper.DefaultPort;
        if (!usb)
        {
            // Binding to port 0 makes the system pick a free port. The client is closed again so
            // the Radio and the programmer can both use that port.
            using (UdpClient free = new UdpClient(0))
            {
                Radio.UdpPort = RadioDataHelper.DefaultPort = ((IPEndPoint)free.Client.LocalEndPoint).Port;
            }
        }
        Settings.Default.IfUSB = usb;
        RadioCodeplug source = V2Codeplug();
        try
        {
            using (MainForm2 frame = Ui.StartFrame())
            {
                Ui.Call(frame, "OpenDocument", source, null);
                List<string> messages = Command(frame, "toolStripMenuItem12");
                messages.AddRange(Command(frame, "toolStripMenuItem11"));

                Assert.Equal(new[] { "msgWriteDone", "msgReadDone" }.Select(key => RadioDataHelper.LabelTexts[key]), messages);
                // Only the tables the radio takes are compared; the file-only tables 1-4 are left
                // out.
                Assert.Equal(V2CodeplugTests.Tables(source, true), V2CodeplugTests.Tables(((MainForm)frame.ActiveMdiChild).Codeplug, true));
                Assert.NotSame(source, ((MainForm)frame.ActiveMdiChild).Codeplug);
            }
        }
        finally
        {
            // DefaultPort is static, so it is restored even when an assertion fails.
            RadioDataHelper.DefaultPort = port;
        }
    }

    // A fresh radio holds a factory codeplug: the Read command opens a document in which every node shows its editor.
    [Fact]
    public void Dm037FreshRadioIsReadIntoADocumentWhoseEditorsAllOpen()
    {
        using (MainForm2 frame = Ui.StartFrame())
        {
            Assert.Empty(Errors(() =>
            {
                Assert.Empty(SetupCommand(frame, "toolStripMenuItem8", 1));
                MainForm document = (MainForm)frame.ActiveMdiChild;
                ShowEveryEditor(document);

                // A roam that holds every channel: its editor opens with no channel to add, and Add does nothing.
                TreeView tree = Ui.Field<TreeView>(document, "tree");
                tree.SelectedNode = tree.Nodes["RoamingEditor"];
                tree.ContextMenuStrip.Items[0].PerformClick();
                // Selecting the parent again makes the later selection of its first child a
                // change, so that child's editor is shown anew.
                tree.SelectedNode = tree.Nodes["RoamingEditor"];
                // Single: after the menu item the codeplug holds exactly one roam.
                ROAM_T roam = document.DeviceConfig.RoamGroup.Single();
                // Channel ids are copied from index 1 on, so index 0 keeps its value.
                document.DeviceConfig.GetChannelList().Select(channel => channel.ucChId).ToArray().CopyTo(roam.ucnChId, 1);
                Ui.Messages(() =>
                {
                    tree.SelectedNode = tree.Nodes["RoamingEditor"].Nodes[0];
                    using (Form pump = new Form())
                    {
                        pump.ShowDialog();
                    }
                });
                Button add = Ui.Field<Button>(document.Controls.OfType<Panel>().Single().Controls[0], "btn_Left");
                add.PerformClick();
                // The first three entries are still as set above, so Add changed nothing.
                Assert.Equal(new ushort[] { 254, 0, 255 }, document.DeviceConfig.RoamGroup.Single().ucnChId.Take(3));
            }));
        }
    }

    [Fact]
    public void V2FreshRadioIsReadIntoADocumentWhoseEditorsAllOpen()
    {
        using (MainForm2 frame = Ui.StartFrame())
        {
            Assert.Empty(Errors(() =>
            {
                Assert.Equal(new[] { RadioDataHelper.LabelTexts["msgReadDone"] }, Command(frame, "toolStripMenuItem11"));
                ShowEveryEditor((MainForm)frame.ActiveMdiChild);
            }));
        }
    }

    // An editor's Load runs from a window message: what it throws reaches Application.ThreadException.
    private static List<Exception> Errors(Action action)
    {
        List<Exception> errors = new List<Exception>();
        ThreadExceptionEventHandler collect = (sender, e) => errors.Add(e.Exception);
        Application.ThreadException += collect;
        try
        {
            action();
        }
        finally
        {
            // The handler is removed even on failure, so it cannot collect errors from later
            // tests.
            Application.ThreadException -= collect;
        }
        return errors;
    }

    private static void ShowEveryEditor(MainForm document)
    {
        TreeView tree = Ui.Field<TreeView>(document, "tree");
        // A lambda cannot refer to itself in its own initializer, so all is declared first and
        // assigned afterwards.
        Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
        all = nodes => nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(all(node.Nodes)));
        foreach (TreeNode node in all(tree.Nodes))
        {
            // A modal loop (closed by Messages) delivers the editor's Load; DoEvents would not return while the key
            // editors' RowPostPaint, which sets cell values, keeps Mono's grid repainting.
            Assert.Empty(Ui.Messages(() =>
            {
                tree.SelectedNode = node;
                using (Form pump = new Form())
                {
                    pump.ShowDialog();
                }
            }));
            // Showing the editor must not move the selection to another node.
            Assert.Same(node, tree.SelectedNode);
        }
    }

    // The licence check stays in force: the stand-in's signature is refused, so the backup stops before any table.
    [Fact]
    public void BackupStopsAtTheRadioSignatureCheck()
    {
        // The GUID gives a path no other file has, so the final check shows that no partial backup
        // was written.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
        bool done = true;

        List<string> messages = Ui.Messages(() => done = Programmer().BackupToFile(owner, Worker(), string.Empty, path, true));

        Assert.False(done);
        Assert.Equal(new[] { RadioDataHelper.LabelTexts["errSignatureInvalid"] }, messages);
        Assert.False(File.Exists(path));
    }

    // Restored by RadioProgrammer.RestoreFromFile from a codeplug file, read back by the frame's Read V2 command.
    [Fact]
    public void RestoredFileIsReadBackFromTheRadioEqual()
    {
        RadioCodeplug source = V2Codeplug();
        string path = Path.GetTempFileName();
        bool restored = false;
        try
        {
            ConfigCodec.SaveConfig(path, source, null, null);
            List<string> messages = Ui.Messages(() => restored = Programmer().RestoreFromFile(owner, Worker(), string.Empty, path, 1, false));
            // The frame is opened after the restore, so Read V2 reads what the restore left on the
            // Radio.
            using (MainForm2 frame = Ui.StartFrame())
            {
                messages.AddRange(Command(frame, "toolStripMenuItem11"));

                Assert.True(restored);
                Assert.Equal(new[] { "msgRestoreDone", "msgReadDone" }.Select(key => RadioDataHelper.LabelTexts[key]), messages);
                Assert.Equal(V2CodeplugTests.Tables(source, true), V2CodeplugTests.Tables(((MainForm)Assert.Single(frame.MdiChildren)).Codeplug, true));
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void FilesSentToTheRadioArriveWhole()
    {
        string path = Path.GetTempFileName();
        byte[] content = new byte[600];
        random.NextBytes(content);
        bool sent = false;
        try
        {
            File.WriteAllBytes(path, content);
            List<string> messages = Ui.Messages(() => sent = Programmer().WriteFilesToDevice(owner, Worker(), new[] { new FileInfo(path) }, string.Empty, true));

            Assert.True(sent);
            Assert.Equal(new[] { RadioDataHelper.LabelTexts["msgWriteFileDone"] }, messages);
            // The Radio keys received files by name without directory.
            Assert.Equal(content, Radio.Files[Path.GetFileName(path)]);
        }
        finally
        {
            File.Delete(path);
        }
    }

    // The frame's Radio passwords command: UpdateForm's Start stops at the licence check. Behind it, the tables its
    // worker writes change the radio's passwords: the old read password is refused, the new one reads.
    [Fact]
    public void RadioPasswordsStopAtTheLicenceCheckAndBehindItTheNewPasswordsTakeEffect()
    {
        using (MainForm2 frame = Ui.StartFrame())
        {
            Ui.Call(frame, "OpenDocument", V2Codeplug(), null);
            int clicks = 0;
            // The first tick clicks Start and later ticks click Cancel. The click is posted with
            // BeginInvoke, so it runs after the tick handler has returned.
            List<string> refused = Command(frame, "toolStripMenuItem27", form => form.BeginInvoke((Action)(() => Ui.Field<Button>(form, clicks++ == 0 ? "startButton" : "cancelButton").PerformClick())));
            Assert.Equal(new[] { RadioDataHelper.LabelTexts["errLicense"] }, refused);
        }
        RadioProgrammer programmer = Programmer();
        programmer.SetAesKey(string.Empty);
        DBT_PRODUCT_INFO product = default(DBT_PRODUCT_INFO);
        Assert.True(programmer.SetWorkMode(owner, ListOptions.TransferCommand.SETWORKMODE_PROGRAM_W_MODE, 1, false));
        Assert.True(programmer.ReadProductInfo(owner, ref product, 1));
        byte[] read = programmer.ComputeKeyHash("1111"), write = programmer.ComputeKeyHash("2222");
        // The hashes of the new read and write passwords are written as tables. They only take
        // effect after the reboot below.
        Assert.True(programmer.WriteTable(owner, 3, 1, 0, read.Length, read, 1, true) && programmer.WriteTable(owner, 4, 1, 0, write.Length, write, 1, true));
        Assert.True(programmer.RebootDevice(owner));

        RadioCodeplug codeplug = null;
        // With the tables in place, the empty read password is refused and only "1111" reads.
        Assert.EndsWith(RadioDataHelper.LabelTexts["errPassword"], Assert.Single(Ui.Messages(() => Assert.False(Programmer().ReadCodeplug(owner, Worker(), ref codeplug, string.Empty)))));
        Ui.Messages(() => Assert.True(Programmer().ReadCodeplug(owner, Worker(), ref codeplug, "1111")));
    }
}
