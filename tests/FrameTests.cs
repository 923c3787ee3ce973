using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DM037.Model;
using Xunit;

// The frame as Program.Main builds it, driven the way clicks drive it.
public class FrameTests
{
    /// <summary>
    /// Single throws unless the document holds exactly one TreeView.
    /// </summary>
    private static TreeView Tree(MainForm document)
    {
        return document.Controls.OfType<TreeView>().Single();
    }

    /// <summary>
    /// The panel must hold exactly one control, the editor now shown; an editor left behind fails
    /// here.
    /// </summary>
    private static Control Editor(MainForm document)
    {
        return document.Controls.OfType<Panel>().Single().Controls.Cast<Control>().Single();
    }

    // File > New, the base model.
    private static MainForm NewCodeplug(MainForm2 frame)
    {
        // Ui.Messages runs the click and hands each dialog it opens to the callback.
        Ui.Messages(() => Ui.Field<ToolStripMenuItem>(frame, "toolStripMenuItem2").PerformClick(), dialog =>
        {
            ModelOptionsControl options = dialog.Controls.OfType<ModelOptionsControl>().Single();
            Ui.Field<ComboBox>(options, "cmbModel").SelectedItem = RadioDataHelper.BaseModel;
            options.SelectSetting(RadioDataHelper.BaseModel.Frequency.ToString());
            ((Button)dialog.AcceptButton).PerformClick();
        });
        return (MainForm)frame.ActiveMdiChild;
    }

    // A grid cell edited: its combo's item picked as a click picks it, then a click elsewhere ends the edit.
    private static void Pick(DataGridView grid, DataGridViewCell cell, int item)
    {
        // The editing control exists only after BeginEdit, so the combo is fetched after it.
        grid.CurrentCell = cell;
        grid.BeginEdit(false);
        ComboBox combo = (ComboBox)grid.EditingControl;
        combo.SelectedIndex = item;
        // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the handler is
        // called as a user's pick would call it.
        Ui.Call(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        grid.EndEdit();
    }

    [Fact]
    public void FrameStartsWithItsMenusAndToolStrip()
    {
        using (MainForm2 frame = Ui.StartFrame())
        {
            Assert.True(frame.IsMdiContainer);
            Assert.Equal(new[] { "MenuFile", "MenuRadio", "MenuSettings", "MenuWindow" }.Select(key => ChannelService.Texts[key]),
                frame.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
            Assert.Equal(7, Ui.Field<ToolStrip>(frame, "toolStrip1").Items.OfType<ToolStripButton>().Count());
            Assert.Equal(DM037.Properties.Settings.Default.IfUSB, Ui.Field<ToolStripMenuItem>(frame, "toolStripMenuItem16").Checked);
        }
    }

    [Fact]
    public void NewCodeplugShowsItsEditorsKeepsTheirEditsAndSavesAndOpensThem()
    {
        // A unique temp name keeps runs apart; the finally deletes it even when an assert fails,
        // and File.Delete does not throw for a missing file.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dat");
        try
        {
            using (MainForm2 frame = Ui.StartFrame())
            {
                MainForm document = NewCodeplug(frame);
                TreeView tree = Tree(document);
                Assert.Equal(new[] { "DocButtons", "DocEncryptKeys", "DocTelemetry", "DocWorkAlone", "DocContacts", "DocChannels", "DocZones", "DocScanLists", "DocRoaming" }
                    .Select(key => ChannelService.Texts[key]), tree.Nodes.Cast<TreeNode>().Select(node => node.Text));

                tree.SelectedNode = tree.Nodes["WorkAlone"];
                NumericUpDown responseTime = Ui.Field<NumericUpDown>(Editor(document), "exnudResponseTime");
                Assert.Equal(document.Codeplug.GetWorkAlone().ucWorkAloneResponseTime, responseTime.Value);
                responseTime.Value = 7;
                TreeNode roam = tree.Nodes["RoamTable"].Nodes[0];
                // The edit is expected in the codeplug only after another node is selected, so the
                // assert follows the node change.
                tree.SelectedNode = roam;
                Assert.Equal(7, document.Codeplug.GetWorkAlone().ucWorkAloneResponseTime);
                Ui.Field<TextBox>(Editor(document), "textBox_ComboName").Text = "Site A";
                tree.SelectedNode = tree.Nodes["Telemetry"];
                // The roam node's text is expected to follow the name only once its editor is
                // left.
                Assert.Equal("Site A", roam.Text);

                // Mono's file dialogs are forms: type the file name, then Save/Open.
                Action<Form> choosePath = dialog =>
                {
                    dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    ((Button)dialog.AcceptButton).PerformClick();
                };
                // Save first, then open the same file; opening makes a new document, hence
                // NotSame.
                Ui.Messages(() => Ui.Field<ToolStripMenuItem>(frame, "toolStripMenuItem5").PerformClick(), choosePath);
                Ui.Messages(() => Ui.Field<ToolStripMenuItem>(frame, "toolStripMenuItem3").PerformClick(), choosePath);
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
    public void OneTouchAndTelemetryGridEditsAreKeptAndTheTreeMenuAddsToTheRightClickedSection()
    {
        using (MainForm2 frame = Ui.StartFrame())
        {
            MainForm document = NewCodeplug(frame);
            TreeView tree = Tree(document);
            DataGridView keys = Ui.Field<DataGridView>(Editor(document), "dgv1TouchCall");
            // Item 1 of row 1 is expected to be stored as call mode 0.
            Pick(keys, keys.Rows[1].Cells[0], 1);
            tree.SelectedNode = tree.Nodes["Telemetry"];
            Assert.Equal(0, document.Codeplug.GetButton().tnOneTouch[1].ucCallMode);

            DataGridView telemetry = Ui.Field<DataGridView>(Editor(document), "dataGridViewTelemetry");
            Pick(telemetry, telemetry.Rows[1].Cells["cboxFeature"], 1);
            // Right-click Contacts while Telemetry is selected, then Add.
            int contacts = document.Codeplug.GetDcontacts().Count;
            Rectangle bounds = tree.Nodes["Contact"].Bounds;
            // The right-click marks Contacts as the clicked node while Telemetry stays selected;
            // menu item 0 must add to Contacts.
            Ui.Call(tree, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, bounds.X + 5, bounds.Y + 5, 0));
            tree.ContextMenuStrip.Show(tree, bounds.Location);
            Assert.True(tree.ContextMenuStrip.Items[0].Enabled);
            tree.ContextMenuStrip.Items[0].PerformClick();
            tree.ContextMenuStrip.Close();
            Assert.Equal(contacts + 1, document.Codeplug.GetDcontacts().Count);
            // The Telemetry edit must survive the Add from the menu, with item 1 stored as action
            // 0.
            Assert.Equal(0, document.Codeplug.GetTelemetry().Telemetrys[1].ucAction);

            tree.SelectedNode = tree.Nodes["Telemetry"];
            // Reopening each editor must show the picked items again.
            Assert.Equal(RadioDataHelper.LabelTexts["chinesePulse"], Ui.Field<DataGridView>(Editor(document), "dataGridViewTelemetry").Rows[1].Cells["cboxFeature"].FormattedValue);
            tree.SelectedNode = tree.Nodes["Buttons"];
            Assert.Equal(RadioDataHelper.LabelTexts[DicKey.R_SET_DC_CALL], Ui.Field<DataGridView>(Editor(document), "dgv1TouchCall").Rows[1].Cells[0].FormattedValue);
        }
    }

    [Fact]
    public void ARadioConfigThatWasReadShowsItsValuesAndRefusesAnEmptyDeviceName()
    {
        ChannelService service = new ChannelService();
        RadioConfig config = new RadioConfig();
        // The model code is padded with zeros to the 8-byte device field.
        config.Set_DevData(new DEVICE_INFO_T { ucDeviceInfo = Encoding.ASCII.GetBytes(ChannelService.StandardModel.ModelCode.PadRight(8, '\0')), usStartSupportFreq = 400 });
        config.Set_DevData(new GENERAL_PARA_T
        {
            ucnDeviceName = service.ConvertGB2312StringToNTString("Unit 7", 33),
            ucnPassword = service.ConvertPasswordToNTString(string.Empty, 6),
            ucVoiceDelay = 1,
            ucLowPowerTip = 1,
            ucVrCompressionRatio = 8,
        });
        using (MainForm2 frame = Ui.StartFrame())
        {
            // The config goes in as read from a radio and opens as a new document.
            Ui.Call(frame, "ApplyRadioConfig", config);
            MainForm document = (MainForm)frame.ActiveMdiChild;
            TreeView tree = Tree(document);
            tree.SelectedNode = tree.Nodes["General"];
            TextBox deviceName = Ui.Field<TextBox>(Editor(document), "txtDeviceName");
            Assert.Equal("Unit 7", deviceName.Text);

            deviceName.Text = string.Empty;
            // An empty device name gives exactly one message and keeps General selected.
            Assert.Single(Ui.Messages(() => tree.SelectedNode = tree.Nodes["Channel"]));
            Assert.Same(tree.Nodes["General"], tree.SelectedNode);
            deviceName.Text = "Unit 8";
            // The accepted name is expected to land in the same RadioConfig passed to
            // ApplyRadioConfig.
            tree.SelectedNode = tree.Nodes["Channel"];
            Assert.Equal("Unit 8", service.ConvertNTStringToGB2312String(config.Get_GeneralParaInfo().ucnDeviceName));
        }
    }

    [Fact]
    public void ImportedOrganisationsAndDevicesBecomeGroupAndPrivateCallsOnce()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
        File.WriteAllText(path, @"{""orgs"": [{""orgShortName"": ""Dispatch"", ""dmrId"": ""0x00000A"", ""orgIsVirtual"": 0}],
            ""devices"": [{""selfId"": ""Unit 1"", ""dmrId"": ""0x000101"", ""orgDmrId"": ""0x00000A""}]}");
        try
        {
            using (MainForm2 frame = Ui.StartFrame())
            {
                Ui.Call(frame, "OpenDocument", new RadioDataHelper().CreateCodeplug(RadioDataHelper.BaseModel, DM037_V2.Model.OptionalFunctionFactory.None), null);
                MainForm document = (MainForm)frame.ActiveMdiChild;
                int count = document.Codeplug.GetDcontacts().Count;
                // Imports the same file twice; the asserts then expect only two new contacts, so
                // the second import must add nothing.
                for (int i = 0; i < 2; i++)
                {
                    Ui.Messages(() => Ui.Field<ToolStripMenuItem>(frame, "toolStripMenuItem26").PerformClick(), dialog =>
                    {
                        dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        ((Button)dialog.AcceptButton).PerformClick();
                    });
                }
                // The call id keeps the 24-bit DMR id in the low bytes with a kind in the top
                // byte: 0x00000A becomes 0x0200000A for the group and 0x000101 becomes 0x01000101
                // for the private call.
                Assert.Equal(new uint[] { 0x0200000A, 0x01000101 }, document.Codeplug.GetDcontacts().Skip(count).Select(c => c.ulCallerId));
                Assert.Equal(new[] { "Dispatch", "Unit 1" }, Tree(document).Nodes["Contact"].Nodes.Cast<TreeNode>().Skip(count).Select(node => node.Text));
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
