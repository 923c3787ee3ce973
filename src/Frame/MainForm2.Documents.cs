/*
 * Creates, opens and saves codeplug documents in the MDI frame, and keeps the frame's commands in
 * step with the active document and the chosen link. A new codeplug is built from a model and band
 * picked in a modal dialog, and an opened one is decoded by ConfigCodec.LoadConfig. Both become
 * MainForm children through ShowDocument. Saving first commits the active editor, asks for a path
 * when none is known or Save As was chosen, and then records the path on the document. RunStep1
 * and RunStep2 both run on load; RunStep2 runs again on each child activation and close, and
 * SelectLink reruns RunStep1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DM037_V2.Model;

// The frame's document commands: new, open, save of a codeplug file, contact import, the link choice and exit.
public sealed partial class MainForm2
{
    protected override void OnLoad(EventArgs e)
    {
        // Both steps run before base.OnLoad, so they are done before the frame's Load event is
        // raised.
        RunStep1();
        RunStep2();
        base.OnLoad(e);
    }

    protected override void OnMdiChildActivate(EventArgs e)
    {
        // RunStep2 follows the base call, once the new child has been activated.
        base.OnMdiChildActivate(e);
        RunStep2();
    }

    internal void OpenDocument(RadioConfig config)
    {
        ShowDocument(new MainForm(config));
    }

    internal void OpenDocument(RadioCodeplug codeplug, string path)
    {
        ShowDocument(new MainForm(codeplug, path));
    }

    // Mono raises no MdiChildActivate when the last document closes.
    private void ShowDocument(MainForm document)
    {
        // MdiParent is set before Show so that the window opens inside the frame.
        document.MdiParent = this;
        document.FormClosed += (sender, e) => RunStep2();
        document.Show();
    }

    private void NewCodeplug()
    {
        ModelOptionsControl options = new ModelOptionsControl { Dock = DockStyle.Fill };
        Button ok = new Button { Text = ChannelService.Texts["BtnOK"], DialogResult = DialogResult.OK };
        Button cancel = new Button { Text = ChannelService.Texts["BtnCancel"], DialogResult = DialogResult.Cancel };
        FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
        buttons.Controls.AddRange(new Control[] { cancel, ok });
        using (Form dialog = new Form { Text = ChannelService.Texts["NewCodeplug"], FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 210), AcceptButton = ok, CancelButton = cancel, MaximizeBox = false, MinimizeBox = false })
        {
            dialog.Controls.Add(options);
            dialog.Controls.Add(buttons);
            // Cancelling leaves without a document; the using block still disposes the dialog.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The band is offered as FrequencyRange text ("400-470MHz"); LoadConfig sets the model's range the same way.
            DM037_V2.Model.Model model = options.GetSelectedModel();
            // Example: "400-470MHz" loses "MHz", splits on '-' into "400" and "470", and gives
            // FrequencyRange(400, 470).
            string[] band = options.GetSelectedSetting().Replace("MHz", string.Empty).Split('-');
            model.Frequency = new FrequencyRange(int.Parse(band[0]), int.Parse(band[1]));
            OptionalFunction function = options.GetSelectedOptionFunction();
            // With no option function chosen, OptionalFunctionFactory.None is used. The null path
            // marks the document unsaved, so its first save asks for a file.
            OpenDocument(new RadioDataHelper().CreateCodeplug(model, function != null ? function : OptionalFunctionFactory.None), null);
        }
    }

    // The file dialogs start in the user's documents (Mono's own default, the desktop folder, may not exist).
    private static readonly string DocumentFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

    private void OpenCodeplug()
    {
        using (OpenFileDialog dialog = new OpenFileDialog { Filter = ChannelService.Texts["CodeplugFilter"], InitialDirectory = DocumentFolder })
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenCodeplugFile(dialog.FileName);
            }
        }
    }

    private void OpenCodeplugFile(string path)
    {
        IList<DBT_COMMData> commData;
        IList<DBT_RF_DATA_DT> rfData;
        RadioCodeplug codeplug = ConfigCodec.LoadConfig(path, out commData, out rfData, false);
        // A null result opens no window.
        if (codeplug != null)
        {
            OpenDocument(codeplug, path);
        }
    }

    private void SaveCodeplug(bool saveAs)
    {
        // The cast relies on an active MainForm; EnableDocumentCommands keeps Save disabled unless
        // a codeplug document is active.
        MainForm document = (MainForm)ActiveMdiChild;
        string path = document.GetFilePathName();
        // Committing first puts the editor's pending values into the codeplug; a failed validation
        // cancels the save.
        if (!document.CommitEdits())
        {
            return;
        }
        if (saveAs || path == null)
        {
            // The known path pre-fills the dialog for Save As.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = ChannelService.Texts["CodeplugFilter"], FileName = path, InitialDirectory = DocumentFolder })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                path = dialog.FileName;
            }
        }
        ConfigCodec.SaveConfig(path, document.Codeplug, null, null);
        // The path is recorded only after SaveConfig returns, and the title changes to the new
        // file name.
        document.SetFilePathName(path);
    }

    private void ImportContacts()
    {
        ContactFile.Contacts contacts = null;
        // Imports into the active document only when TryLoadContacts reports success.
        if (ContactFile.TryLoadContacts(ref contacts))
        {
            ((MainForm)ActiveMdiChild).ImportContacts(contacts);
        }
    }

    private void SelectLink(bool usb)
    {
        DM037.Properties.Settings.Default.IfUSB = usb;
        // Saved at once so the choice lasts beyond this run; RunStep1 then applies it.
        DM037.Properties.Settings.Default.Save();
        RunStep1();
    }

    private void ShowLinkChoice()
    {
        bool usb = DM037.Properties.Settings.Default.IfUSB;
        this.toolStripMenuItem16.Checked = usb;
        this.toolStripMenuItem17.Checked = !usb;
        this.toolStripStatusLabel3.Text = ChannelService.Texts[usb ? "StatusUsb" : "StatusUdp"];
    }

    // Saving and importing contacts work on an open DM037_V2 document.
    private void EnableDocumentCommands()
    {
        MainForm document = ActiveMdiChild as MainForm;
        bool v2 = document != null && document.Codeplug != null;
        // One flag drives Save, Save As, the Save button and Import Contacts, so a RadioConfig
        // window, or no window, disables all four.
        this.toolStripMenuItem4.Enabled = this.toolStripMenuItem5.Enabled = this.toolStripButton3.Enabled = this.toolStripMenuItem26.Enabled = v2;
    }
}
