using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DM037.Model;
using Xunit;

// The frame as Program.Main builds it, driven the way clicks drive it; modal dialogs are answered by a timer.
[Collection("LanguageFile")]
public class FrameTests
{
    private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    private static MainForm2 StartFrame()
    {
        LanguageFile.Load();
        MainForm2 frame = new MainForm2();
        frame.Show();
        return frame;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, Private).GetValue(owner);
    }

    private static void Call(object owner, string method, params object[] args)
    {
        owner.GetType().GetMethod(method, Private).Invoke(owner, args);
    }

    // Runs action; each modal dialog it opens is handed to answer, which must close it. Returns the dialogs seen.
    private static int WithDialogs(Action action, Action<Form> answer)
    {
        int dialogs = 0;
        using (Timer timer = new Timer { Interval = 100 })
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    dialogs++;
                    answer(form);
                }
            };
            timer.Start();
            action();
        }
        return dialogs;
    }

    private static TreeView Tree(MainForm document)
    {
        return document.Controls.OfType<TreeView>().Single();
    }

    private static Control Editor(MainForm document)
    {
        return document.Controls.OfType<Panel>().Single().Controls.Cast<Control>().Single();
    }

    [Fact]
    public void FrameStartsWithItsMenusAndToolStrip()
    {
        using (MainForm2 frame = StartFrame())
        {
            Assert.True(frame.IsMdiContainer);
            Assert.Equal(new[] { "MenuFile", "MenuRadio", "MenuSettings", "MenuWindow" }.Select(key => ChannelService.Texts[key]),
                frame.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            Assert.Equal(7, Field<ToolStrip>(frame, "toolStrip1").Items.OfType<ToolStripButton>().Count());
            Assert.Equal(DM037.Properties.Settings.Default.IfUSB, Field<ToolStripMenuItem>(frame, "toolStripMenuItem16").Checked);
        }
    }

    [Fact]
    public void NewCodeplugShowsItsEditorsKeepsTheirEditsAndSavesAndOpensThem()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
        try
        {
            using (MainForm2 frame = StartFrame())
            {
                WithDialogs(() => Field<ToolStripMenuItem>(frame, "toolStripMenuItem2").PerformClick(), dialog =>
                {
                    ModelOptionsControl options = dialog.Controls.OfType<ModelOptionsControl>().Single();
                    Field<ComboBox>(options, "cmbModel").SelectedItem = RadioDataHelper.BaseModel;
                    options.SelectSetting(RadioDataHelper.BaseModel.Frequency.ToString());
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                MainForm document = (MainForm)frame.ActiveMdiChild;
                TreeView tree = Tree(document);
                Assert.Equal(new[] { "DocButtons", "DocEncryptKeys", "DocTelemetry", "DocWorkAlone", "DocContacts", "DocChannels", "DocZones", "DocScanLists", "DocRoaming" }
                    .Select(key => ChannelService.Texts[key]), tree.Nodes.Cast<TreeNode>().Select(node => node.Text));

                tree.SelectedNode = tree.Nodes["WorkAlone"];
                NumericUpDown responseTime = Field<NumericUpDown>(Editor(document), "exnudResponseTime");
                Assert.Equal(document.Codeplug.GetWorkAlone().ucWorkAloneResponseTime, responseTime.Value);
                responseTime.Value = 7;
                TreeNode roam = tree.Nodes["RoamTable"].Nodes[0];
                tree.SelectedNode = roam;
                Assert.Equal(7, document.Codeplug.GetWorkAlone().ucWorkAloneResponseTime);
                Field<TextBox>(Editor(document), "textBox_ComboName").Text = "Site A";
                tree.SelectedNode = tree.Nodes["Telemetry"];
                Assert.Equal("Site A", roam.Text);

                // Mono's file dialogs are forms: type the file name, then Save/Open.
                Action<Form> choosePath = dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                WithDialogs(() => Field<ToolStripMenuItem>(frame, "toolStripMenuItem5").PerformClick(), choosePath);
                WithDialogs(() => Field<ToolStripMenuItem>(frame, "toolStripMenuItem3").PerformClick(), choosePath);
                MainForm opened = (MainForm)frame.ActiveMdiChild;
                Assert.NotSame(document, opened);
                Assert.Equal(7, opened.Codeplug.GetWorkAlone().ucWorkAloneResponseTime);
                Assert.Equal("Site A", Tree(opened).Nodes["RoamTable"].Nodes[0].Text);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ARadioConfigThatWasReadShowsItsValuesAndRefusesAnEmptyDeviceName()
    {
        ChannelService service = new ChannelService();
        RadioConfig config = new RadioConfig();
        config.Set_DevData(new DEVICE_INFO_T { ucDeviceInfo = Encoding.ASCII.GetBytes(ChannelService.StandardModel.ModelCode.PadRight(8, '\0')), usStartSupportFreq = 400 });
        config.Set_DevData(new GENERAL_PARA_T
        {
            ucnDeviceName = service.ConvertGB2312StringToNTString("Unit 7", 33),
            ucnPassword = service.ConvertPasswordToNTString(string.Empty, 6),
            ucVoiceDelay = 1,
            ucLowPowerTip = 1,
            ucVrCompressionRatio = 8,
        });
        using (MainForm2 frame = StartFrame())
        {
            Call(frame, "ApplyRadioConfig", config);
            MainForm document = (MainForm)frame.ActiveMdiChild;
            TreeView tree = Tree(document);
            tree.SelectedNode = tree.Nodes["General"];
            TextBox deviceName = Field<TextBox>(Editor(document), "txtDeviceName");
            Assert.Equal("Unit 7", deviceName.Text);

            deviceName.Text = string.Empty;
            Assert.Equal(1, WithDialogs(() => tree.SelectedNode = tree.Nodes["Channel"], dialog => dialog.Close()));
            Assert.Same(tree.Nodes["General"], tree.SelectedNode);
            deviceName.Text = "Unit 8";
            tree.SelectedNode = tree.Nodes["Channel"];
            Assert.Equal("Unit 8", service.ConvertNTStringToGB2312String(config.Get_GeneralParaInfo().ucnDeviceName));
        }
    }
}
