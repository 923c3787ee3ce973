/*
 * Runs radio operations from the frame. DM037/TM8250D reads and writes go through a modal
 * DeviceSetupForm, while each DM037_V2 operation becomes a job handed to RunV2Job. RunV2Job asks
 * for the password and opens whichever link RadioProgrammer reports, USB or UDP. It then runs the
 * job on a BackgroundWorker and closes the link when the job finishes. The success action runs
 * only if the job returned true without an error. A TM8250D read keeps its data in deviceData,
 * which WriteDm037 sends when no RadioConfig document is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BFDX.IO.USB;
using DM037_TM8250D.Data;
using DM037_TM8250D.Function;
using DM037_V2.Model;

// The frame's radio commands: read and write a DM037/TM8250D radio (DeviceSetupForm) and, through RadioProgrammer,
// a DM037_V2 radio: read, write, backup, restore, its passwords (UpdateForm) and sending files to it.
public sealed partial class MainForm2
{
    // Work-mode encryption of the V2 jobs that write: with the radio's write key (UpdateForm's mode).
    private const byte WriteKeyMode = 1;

    // The TM8250D codeplug last read: it has no document window, so the frame keeps it to write it.
    private DeviceData deviceData;

    private void ReadDm037()
    {
        using (DeviceSetupForm setup = new DeviceSetupForm(CallKinds.CommandKind2.Read, null, null))
        {
            if (setup.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
        }
        // The dialog returns no data: its result is found afterwards in ChannelService.ParaDM037
        // or, when that is null, in Func_Common.DevData.
        if (ChannelService.ParaDM037 != null)
        {
            ApplyRadioConfig(ChannelService.ParaDM037);
        }
        else
        {
            deviceData = Func_Common.DevData;
            // The TM8250D codeplug gets no window, so the status bar reports the read instead.
            this.toolStripStatusLabel2.Text = ChannelService.Texts["StatusTm8250dRead"];
        }
    }

    private void WriteDm037()
    {
        MainForm document = ActiveMdiChild as MainForm;
        RadioConfig config = document != null ? document.DeviceConfig : null;
        // There is nothing to write without either source, and an active DM037 document must also
        // pass validation before its values are sent.
        if ((config == null && deviceData == null) || (config != null && !document.CommitEdits()))
        {
            return;
        }
        // Only one source reaches the dialog: the active document's config, or otherwise the kept
        // TM8250D data.
        using (DeviceSetupForm setup = new DeviceSetupForm(CallKinds.CommandKind2.Write, config, config == null ? deviceData : null))
        {
            setup.ShowDialog(this);
        }
    }

    private void ReadV2()
    {
        RadioCodeplug codeplug = null;
        // codeplug is captured by both lambdas: the job fills it by ref on the worker thread, and
        // the success action reads it after completion.
        RunV2Job((programmer, worker, password) => programmer.ReadCodeplug(this, worker, ref codeplug, password), () =>
        {
            // As LoadConfig and BackupToFile do: each zone gets its channels from its channel ids.
            for (int i = 0; i < codeplug.GetZones().Count; i++)
            {
                DBT_ZONE zone = codeplug.GetZones()[i];
                zone.LstChannel = new ChannelBuilder().GetZoneChannels(codeplug, zone.usnChArray);
                codeplug.GetZones()[i] = zone;
            }
            // A codeplug read from the radio opens with no path, so its first save asks for a
            // file.
            OpenDocument(codeplug, null);
        });
    }

    private void WriteV2()
    {
        MainForm document = ActiveMdiChild as MainForm;
        // Only a V2 codeplug document can be written, and only after its editor validates.
        if (document == null || document.Codeplug == null || !document.CommitEdits())
        {
            return;
        }
        RunV2Job((programmer, worker, password) => programmer.WriteCodeplug(this, worker, default(ListOptions.ModelKind), document.Codeplug, password, WriteKeyMode, false), null);
    }

    // The radio's model tells whether it is a high-version radio, which BackupToFile must know.
    private void BackupRadio()
    {
        // The file is chosen before the password and link, so cancelling here opens no connection.
        string path = AskFile(new SaveFileDialog { Filter = ChannelService.Texts["CodeplugFilter"], InitialDirectory = DocumentFolder });
        if (path == null)
        {
            return;
        }
        RunV2Job((programmer, worker, password) =>
        {
            bool highVersion = false;
            DM037_V2.Model.Model model = null;
            // The backup runs only when the model read succeeds, and that read supplies the
            // highVersion flag it needs.
            return programmer.ReadDeviceModel(this, ref highVersion, ref model) && programmer.BackupToFile(this, worker, password, path, highVersion);
        }, null);
    }

    private void RestoreRadio()
    {
        string path = AskFile(new OpenFileDialog { Filter = ChannelService.Texts["CodeplugFilter"], InitialDirectory = DocumentFolder });
        if (path != null)
        {
            // Restores with the same write-key mode that WriteV2 uses.
            RunV2Job((programmer, worker, password) => programmer.RestoreFromFile(this, worker, password, path, WriteKeyMode, false), null);
        }
    }

    private void SetRadioPasswords()
    {
        MainForm document = ActiveMdiChild as MainForm;
        if (document != null && document.Codeplug != null)
        {
            // UpdateForm works on the active document's codeplug; without a V2 document nothing
            // opens.
            using (UpdateForm form = new UpdateForm(document.Codeplug))
            {
                form.ShowDialog(this);
            }
        }
    }

    private void SendFilesToRadio()
    {
        FileInfo[] files;
        using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, InitialDirectory = DocumentFolder })
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The selected names become FileInfo objects before the dialog is disposed.
            files = dialog.FileNames.Select(name => new FileInfo(name)).ToArray();
        }
        RunV2Job((programmer, worker, password) => programmer.WriteFilesToDevice(this, worker, files, password, true), null);
    }

    private string AskFile(FileDialog dialog)
    {
        using (dialog)
        {
            // The dialog is disposed whether or not a file was chosen; null means cancelled.
            return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }
    }

    // The connection password, asked as DeviceSetupForm and UpdateForm ask it: at most 8 characters, hidden.
    private string AskPassword()
    {
        Label label = new Label { Text = ChannelService.Texts["PrbConnect"], Dock = DockStyle.Top, Height = 20 };
        TextBox box = new TextBox { MaxLength = 8, PasswordChar = '*', Dock = DockStyle.Top };
        Button ok = new Button { Text = ChannelService.Texts["BtnOK"], DialogResult = DialogResult.OK, Dock = DockStyle.Left };
        Button cancel = new Button { Text = ChannelService.Texts["BtnCancel"], DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
        using (Form dialog = new Form { Text = ChannelService.Texts["PrbConnect"], ClientSize = new Size(220, 70), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, AcceptButton = ok, CancelButton = cancel, MaximizeBox = false, MinimizeBox = false })
        {
            dialog.Controls.Add(ok);
            dialog.Controls.Add(cancel);
            dialog.Controls.Add(box);
            dialog.Controls.Add(label);
            dialog.ActiveControl = box;
            // Returns null on cancel, otherwise the trimmed text, which may be empty and still
            // proceeds.
            return dialog.ShowDialog(this) == DialogResult.OK ? box.Text.Trim() : null;
        }
    }

    // Runs a V2 job on a BackgroundWorker over the selected link (USB or UDP), the frame busy meanwhile.
    private void RunV2Job(Func<RadioProgrammer, BackgroundWorker, string, bool> job, Action succeeded)
    {
        // Cancelling the password stops before any link is opened.
        string password = AskPassword();
        if (password == null)
        {
            return;
        }
        RadioProgrammer programmer = new RadioProgrammer();
        programmer.InitAes();
        ProUSB usb = null;
        if (programmer.GetIsUsb())
        {
            // The USB link is bound to the frame's window handle and is disposed when the job
            // completes.
            usb = new ProUSB(Handle, RadioDataHelper.CreateUsbDeviceInfo(), 10000, 0, false);
            programmer.SetUsb(usb);
        }
        else
        {
            programmer.OpenUdp();
        }
        BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
        // The job runs off the UI thread, and its bool becomes e.Result for the completion
        // handler.
        worker.DoWork += (sender, e) => e.Result = job(programmer, worker, password);
        // RunWorkerCompleted runs on the UI thread, so the link is closed and the busy state
        // cleared there before succeeded opens any window.
        worker.RunWorkerCompleted += (sender, e) =>
        {
            if (usb != null)
            {
                usb.Dispose();
            }
            else
            {
                programmer.UdpLink.UdpClose();
            }
            // The busy state is cleared whatever the outcome, errors included.
            SetBusyState(false);
            // When the job threw, e.Error is set and e.Result is never read.
            if (e.Error == null && (bool)e.Result && succeeded != null)
            {
                succeeded();
            }
        };
        // The busy state is set before the worker starts and cleared only in the completion
        // handler.
        SetBusyState(true);
        worker.RunWorkerAsync();
    }
}
