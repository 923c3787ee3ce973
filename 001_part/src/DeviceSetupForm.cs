/*
 * Connects to a radio over USB or UDP and, depending on the command kind passed in, either reads
 * its parameters into shared static holders or writes prepared parameters to it. Load builds the
 * layout and a BackgroundWorker, and USB plug notifications reach the USB object through WndProc,
 * so the status label and Connect button follow whether the USB pipe is valid. Clicking Connect
 * locks the controls and runs bgwConnect_DoWork off the UI thread, and the progress and completion
 * handlers restore the UI. There are two data paths: RadioConfig through ConnectionManager, and
 * DeviceData through Func_Comm. The path is chosen by the model code read from the device, or by
 * whether a RadioConfig was supplied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BFDX.IO.USB;
using BFDX.Windows.Forms;
using BFDX.TcpUdpCommunication.Udp;
using BFDX.TcpUdpCommunication.Model;
using DM037_TM8250D.Data;
using DM037_TM8250D.Model;
using DM037_TM8250D.Function;
using DM037_TM8250D.Controls;
using DM037;
using DM037.Model;
using DM037.Properties;

/// <summary>
/// 连接设备窗体
/// </summary>
public sealed class DeviceSetupForm : Form
{
    /// <summary>
    /// Created in Load rather than in the constructor. btnConnect_Click checks it for null before
    /// starting a run, and its handlers are the route to device reads and writes.
    /// </summary>
    private BackgroundWorker bgwConnect;

    // 参数管理
    private ChannelService paraMan = new ChannelService();

    /// <summary>
    /// Created only when the USB interface is selected and stays null on the UDP path, so each use
    /// first checks IsSelectedUSB or null.
    /// </summary>
    private ProUSB m_USB;

    /// <summary>
    /// Read or Write; decides the layout in ApplyModeLayout, the branch taken in DoWork, and
    /// whether completion advances the ID.
    /// </summary>
    private CallKinds.CommandKind2 workType;

    /// <summary>
    /// Supplied by the caller for writing, or built in DoWork after a successful read of a known
    /// model other than DM037F. In write mode, null selects the DeviceData path.
    /// </summary>
    private RadioConfig frmDM037;

    /// <summary>
    /// Data for the Func_Comm path. In write mode it is bound by ref to the IncrementBox; a read
    /// that returns the DM037F model code replaces it with a new instance.
    /// </summary>
    private DeviceData devData;

    /// <summary>
    /// ID stamped into ulDeviceId for the next write; changed only through SetCommID.
    /// </summary>
    private int newCommIdx;

    /// <summary>
    /// ID loaded from the RadioConfig at Load and written back into ulDeviceId after each write.
    /// </summary>
    private int curCommIdx;

    /// <summary>
    /// Starting ID from the RadioConfig; the Set button resets the next ID to it.
    /// </summary>
    private int devIdx;

    /// <summary>
    /// Prefix put before newCommIdx in the next-ID label; a null value concatenates as empty.
    /// </summary>
    private string commIdString;

    /// <summary>
    /// Handles connect, read and write for the RadioConfig path, and holds the USB/UDP selection
    /// and the UDP object.
    /// </summary>
    private ConnectionManager ifMan = new ConnectionManager();
    /// <summary>
    /// Handles the DeviceData path. Each background run replaces it with a fresh instance, then
    /// gives it that run's transport and connection key.
    /// </summary>
    private Func_Comm funcComm = new Func_Comm(Settings.Default.IfUSB);

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.ProgressBar prbConnect;
    private System.Windows.Forms.Label lblConnPwd;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.GroupBox grpCommID;
    private System.Windows.Forms.TableLayoutPanel panCommIDFromFile;
    private System.Windows.Forms.Button btnConfigCommID;
    private System.Windows.Forms.Label lblCommIDNext;
    private System.Windows.Forms.CheckBox chkCommIDAuto;
    private System.Windows.Forms.Button btnConnect;
    private System.Windows.Forms.Button btnCancel;
    private DM037_TM8250D.Controls.IncrementBox panCommIDFromDM037;
    private System.Windows.Forms.TextBox txtConnPwd;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="work">写机或读机</param>
    /// <param name="frmDM">运行参数对象</param>
    /// <param name="data">设备数据</param>
    public DeviceSetupForm(CallKinds.CommandKind2 work, RadioConfig frmDM, DeviceData data)
    {
        // Clears both shared result holders, so after the dialog the caller finds only what this
        // session's read stored.
        ChannelService.ParaDM037 = null;
        Func_Common.DevData = null;

        this.frmDM037 = frmDM;
        this.devData = data;

        this.workType = work;

        InitializeComponent();

        // Selects USB or UDP from the saved setting before Load asks ifMan which interface is
        // active.
        ifMan.SetSelectedUsb(Settings.Default.IfUSB);
    }

    private void DeviceSetupForm_Load(object sender, EventArgs e)
    {
        // Layout comes first, so the ID controls' visibility and texts are set before the ID state
        // below is applied.
        ApplyModeLayout();
        this.bgwConnect = new BackgroundWorker();
        // Must be true, or each ReportProgress call in DoWork throws InvalidOperationException.
        this.bgwConnect.WorkerReportsProgress = true;
        this.bgwConnect.DoWork += new DoWorkEventHandler(bgwConnect_DoWork);
        this.bgwConnect.ProgressChanged += new ProgressChangedEventHandler(bgwConnect_ProgressChanged);
        this.bgwConnect.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwConnect_RunWorkerCompleted);

        // USB: create the device object and show its state. UDP: reset the UDP side and enable
        // Connect at once, since no pipe check applies.
        if (ifMan.IsSelectedUSB())
        {
            SetUSBAction();
        }
        else
        {
            ifMan.ResetUdp();
            SetUSBUIState(true);
        }

        // Only a supplied RadioConfig carries a device ID here; the DeviceData write path uses the
        // IncrementBox instead.
        if (this.workType == CallKinds.CommandKind2.Write && this.frmDM037 != null)
        {
            int id = (int)this.frmDM037.Get_DevData().ulDeviceId; 

            // Example: an ID of 500 sets the current and starting ID to 500, shows 500 as the next
            // ID, and restores the saved auto-increment choice.
            if (id > 0)
            {
                curCommIdx = id;
                devIdx = id;

                SetCommID(devIdx);

                this.chkCommIDAuto.Enabled = true;
                this.chkCommIDAuto.Checked = Settings.Default.IDIncrement;

                SetIDAutoUIState();

                this.btnConfigCommID.Enabled = true;
            }
            else
            {
                // Without an ID the auto-increment controls are locked off, and FormClosing then
                // saves the unchecked state as the setting.
                MessageBox.Show(this, ChannelService.Texts["errLoadCommIdFromDM037"]);

                this.chkCommIDAuto.Enabled = false;
                this.chkCommIDAuto.Checked = false;
                this.btnConfigCommID.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Sets caption, visible ID controls and height for the mode, then loads the localized texts
    /// from ChannelService.Texts in every mode.
    /// </summary>
    public void ApplyModeLayout()
    {
        if (this.workType == CallKinds.CommandKind2.Read)
        {
            this.Text = ChannelService.Texts["ToolBtnReadMode"];

            this.grpCommID.Visible = false;

            this.Height = 193;
        }
        else if (this.workType == CallKinds.CommandKind2.Write)
        {
            // With a RadioConfig, the checkbox, label and Set row manage the ID; without one, the
            // IncrementBox is shown and bound to devData.
            if (this.frmDM037 != null)
            {
                this.Text = ChannelService.Texts["ToolBtnWriteMode"];

                this.grpCommID.Visible = true;
                this.panCommIDFromFile.Visible = true;

                this.panCommIDFromDM037.Visible = false;

                this.Height = 193;
            }
            else
            {
                this.Text = ChannelService.Texts["ToolBtnWriteMode"];

                this.grpCommID.Visible = true;
                this.panCommIDFromFile.Visible = false;

                this.panCommIDFromDM037.Visible = true;
                this.panCommIDFromDM037.UILoad();
                // Passed by ref so the IncrementBox works on this form's devData field.
                this.panCommIDFromDM037.SetDevice(ref this.devData);
            }
        }

        this.lblConnPwd.Text = ChannelService.Texts["PrbConnect"];
        this.grpCommID.Text = ChannelService.Texts["GrpCommID"];
        this.chkCommIDAuto.Text = ChannelService.Texts["ChkCommIDAuto"];
        this.lblCommIDNext.Text = ChannelService.Texts["LblCommIDNext"];
        this.btnConfigCommID.Text = ChannelService.Texts["BtnConfigCommID"];
        this.btnConnect.Text = ChannelService.Texts["BtnConnect"];
        this.btnCancel.Text = ChannelService.Texts["BtnCancel"];
    }

    private void SetUSBAction()
    {
        // Bound to this form's window handle; WndProc forwards the form's messages to it. The pipe
        // name comes from ChannelService.
        m_USB = new ProUSB(this.Handle, paraMan.GetPipeObjectName(), 3000, 0, false);
        
        // Shows the current device state at once, before any change event arrives.
        DevicesChanged();
        
        if (m_USB != null)
        {
            // Unsubscribing first keeps the handler attached exactly once if this runs again.
            m_USB.DeviceChange -= m_USB_DeviceChange;
            m_USB.DeviceChange += m_USB_DeviceChange;
            
            ifMan.SetUsbObj(m_USB);
        }
    }

    private void DevicesChanged()
    {
        if (ProUSB.Validation(m_USB))
        {
            SetUSBUIState(true);
        }
        else
        {
            SetUSBUIState(false);
        }
    }

    /// <summary>
    /// true shows online in green and enables Connect; false shows offline in the form's own color
    /// and disables Connect.
    /// </summary>
    private void SetUSBUIState(bool state)
    {
        if (state)
        {
            this.lblStatus.Text = ChannelService.Texts["LblUsbPipeOnline"];
            this.lblStatus.BackColor = Color.LimeGreen;

            this.btnConnect.Enabled = true;
        }
        else
        {
            this.lblStatus.Text = ChannelService.Texts["LblUsbPipeOffline"];
            this.lblStatus.BackColor = this.BackColor;

            this.btnConnect.Enabled = false;
        }
    }

    /// <summary>
    /// 监控异步消息
    /// </summary>
    /// <param name="m">异步消息参数</param>
    protected override void WndProc(ref Message m)
    {
        // Listen for operating system messages
        if (this.m_USB != null)
            this.m_USB.UsbWndProc(ref m);

        // The USB object sees each message before the base form handles it.
        base.WndProc(ref m);
    }

    /// <summary>
    /// Raised on plug or unplug; re-validates the pipe and refreshes the status label and Connect
    /// button.
    /// </summary>
    private void m_USB_DeviceChange(object sender, EventArgs e)
    {
        DevicesChanged();
    }

    private void btnConnect_Click(object sender, EventArgs e)
    {
        // btnConnect按下时再次确认是否正确
        if (this.btnConnect.Enabled)
        {
            // Checks in order: StatusChecker readiness, USB validity (skipped for UDP), then a
            // worker that exists and is idle. Each failure shows an error and re-enables the
            // buttons.
            if (StatusChecker.IsReady())
            {
                if (!ifMan.IsSelectedUSB() || ProUSB.Validation(m_USB))
                {
                    if (this.bgwConnect != null && !this.bgwConnect.IsBusy)
                    {
                        // Locks input for the run; RunWorkerCompleted unlocks it.
                        this.Cursor = Cursors.WaitCursor;
                        this.txtConnPwd.Enabled = false;

                        this.btnCancel.Enabled = false;
                        this.btnConnect.Enabled = false;

                        if (ifMan.IsSelectedUSB())
                        {
                            // The pipe is reset before each USB run, just before the worker
                            // starts.
                            m_USB.ResetPipe();
                        }
                        this.bgwConnect.RunWorkerAsync();
                    }
                    else
                    {
                        BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errCommProUSBBUSUnstandy"]);

                        this.btnCancel.Enabled = true;
                        this.btnConnect.Enabled = true;
                    }
                }
                else
                {
                    BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errUsbInvalid"]);

                    this.btnCancel.Enabled = true;
                    this.btnConnect.Enabled = true;
                }
            }
            else
            {
                BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errUsbInvalid"]);

                this.btnCancel.Enabled = true;
                this.btnConnect.Enabled = true;
            }
        }
    }

    /// <summary>
    /// 执行通讯
    /// </summary>
    private void bgwConnect_DoWork(object sender, DoWorkEventArgs e)
    {
        // 进度条
        BackgroundWorker worker = sender as BackgroundWorker;
        // 完成态
        e.Result = false;

        // 开始进度
        if (worker != null)
        {
            // Progress 0 here and 1 after connecting; later values come from the read and write
            // calls that receive this worker. Only write mode overwrites the false Result, so a
            // read always completes with false.
            worker.ReportProgress(0);

            // Clears the UDP object and password, then sets up a fresh Func_Comm with an empty
            // connection key before connecting.
            ifMan.ClearUdpObj();
            ifMan.SetPassword(string.Empty);

            this.funcComm = new Func_Comm(Settings.Default.IfUSB);

            // AES初始化
            this.funcComm.InitAesSvr();
            this.funcComm.InitConnectionKey(string.Empty);

            // 连接确认
            if (ifMan.Connect(this))
            {
                worker.ReportProgress(1);

                // 在读机方式下
                if (this.workType == CallKinds.CommandKind2.Read)
                {
                    DM037.Model.DEVICE_INFO_T devInfo;
                    DM037.Model.IDENTITY_INFO_T identInfo;

                    // Device and identity info are read first; the model code taken from the
                    // device info picks the data path.
                    if (ifMan.Read(this, worker, this.txtConnPwd.Text.Trim(), out devInfo, out identInfo))
                    {
                        string modCode = paraMan.GetModelCode(devInfo.ucDeviceInfo);

                        // Unknown model code: an error is shown and nothing is stored.
                        if (paraMan.GetModel(modCode) == null)
                        {
                            BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errReadFirmTypeMismatched"]);
                        }
                        else if (modCode != ChannelService.DM037FModel.ModelCode)
                        {
                            // Any known model other than DM037F goes through a new RadioConfig
                            // that ifMan fills.
                            this.frmDM037 = new RadioConfig();
                            this.frmDM037.Set_DevData(devInfo);
                            this.frmDM037.Set_DevData(identInfo);

                            if (ifMan.ReadParameters(this, worker, this.frmDM037, this.txtConnPwd.Text.Trim()))
                            {
                                // 不足10个补足10个
                                int i;
                                // Example: with 7 preset messages read, three entries with ucId
                                // 0xFF are added to make 10; with 10 or more, none are added.
                                for (i = this.frmDM037.Get_PresetData().Count; i < 10; i++)
                                {
                                    DM037.Model.PRESET_SMS_T temp = new DM037.Model.PRESET_SMS_T(); 
                                    temp.ucId = 0xFF;
                                    this.frmDM037.Get_PresetData().Add(temp);
                                }

                                this.frmDM037.Set_Password(this.txtConnPwd.Text.Trim());

                                // For the DM037 model only, the language and voice-record fields
                                // in the general and menu settings are set to fixed values before
                                // storing.
                                if (modCode == ChannelService.DM037Model.ModelCode)
                                {
                                    DM037.Model.GENERAL_PARA_T generalPara = this.frmDM037.Get_GeneralParaInfo();
                                    generalPara.ucLanguageType = 1;
                                    generalPara.ucnVoiceRecord = 0;
                                    this.frmDM037.Set_DevData(generalPara);

                                    DM037.Model.MENU_SET_T menuPara = this.frmDM037.Get_MenuParaData();
                                    menuPara.ucLanguage = 0;
                                    menuPara.ucRecord = 0;
                                    menuPara.ucRecordPlay = 0;
                                    menuPara.ucVrCompRatio = 0;
                                    this.frmDM037.Set_DevData(menuPara);
                                }

                                // Published through the static holder for the caller; a failed
                                // parameter read leaves it null.
                                ChannelService.ParaDM037 = this.frmDM037;

                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                ChannelService.ParaDM037 = null;
                            }
                        }
                        else
                        {
                            // DM037F path: the read structs are serialized and deserialized into
                            // this project's own DEVICE_INFO_T and IDENTITY_INFO_T types, which
                            // relies on their byte layouts matching.
                            this.devData = new DeviceData();
                            byte[] buff = Serializer.ObjToBytes(devInfo);
                            this.devData.Device_Info = (DM037_TM8250D.Model.DEVICE_INFO_T)Serializer.BytesToObj(buff, typeof(DM037_TM8250D.Model.DEVICE_INFO_T));

                            buff = Serializer.ObjToBytes(identInfo);
                            this.devData.Identity_Info = (DM037_TM8250D.Model.IDENTITY_INFO_T)Serializer.BytesToObj(buff, typeof(DM037_TM8250D.Model.IDENTITY_INFO_T));

                            // Func_Comm gets the same transport that ifMan connected with.
                            if (!ifMan.IsSelectedUSB())
                            {
                                // UDP
                                this.funcComm.SetUdpComm(ifMan.UdpObj);
                            }
                            else
                            {
                                // USB
                                this.funcComm.proUSB = m_USB;
                            }

                            if (this.funcComm.ReadMode(this, worker, this.devData, this.txtConnPwd.Text.Trim()))
                            {
                                // 不足10个则补足10个
                                int i;
                                // Same padding to 10 preset messages as the RadioConfig path
                                // above.
                                for (i = this.devData.LstPresetSMS.Count; i < 10; i++)
                                {
                                    DM037_TM8250D.Model.PRESET_SMS_T temp = new DM037_TM8250D.Model.PRESET_SMS_T();
                                    temp.ucId = 0xFF;
                                    this.devData.LstPresetSMS.Add(temp);
                                }

                                this.devData.commPwd = this.txtConnPwd.Text.Trim();

                                Func_Common.DevData = this.devData;

                                this.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                Func_Common.DevData = null;
                            }
                        }
                    }
                }
                // 在写机方式下
                else if (this.workType == CallKinds.CommandKind2.Write)
                {
                    // Writing a RadioConfig needs a non-empty preset and channel list; the early
                    // return leaves Result false, so the ID is not advanced.
                    if (this.frmDM037 != null)
                    {
                        if (this.frmDM037.Get_PresetData().Count == 0 || this.frmDM037.GetChannelList().Count == 0)
                        {
                            BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errDataInDM037Invalid"]);
                            return;
                        }

                        ifMan.SetPassword(this.txtConnPwd.Text.Trim());

                        DM037.Model.DMR_BASE_SET_T wireset = this.frmDM037.Get_DevData();
                        // The chosen next ID goes into the config only for the duration of this
                        // write.
                        wireset.ulDeviceId = (uint)newCommIdx;
                        this.frmDM037.Set_DevData(wireset);

                        // true means the write succeeded; completion then advances the ID.
                        e.Result = ifMan.Write(this, worker, this.frmDM037, this.txtConnPwd.Text.Trim());

                        //恢复wireset.ulDeviceId的值；否则，连续写机时产生错误
                        wireset.ulDeviceId = (uint)curCommIdx;
                        this.frmDM037.Set_DevData(wireset);
                    }
                    else
                    {
                        //TM8250D
                        if (!ifMan.IsSelectedUSB())
                        {
                            // UDP
                            this.funcComm.SetUdpComm(ifMan.UdpObj);
                        }
                        else
                        {
                            // USB
                            this.funcComm.proUSB = m_USB;
                        }

                        // The DeviceData write needs at least one channel; returning here leaves
                        // Result false.
                        if (this.devData.LstChannel_Para.Count == 0)
                        {
                            BFDX_Common.BFDX_MessageBox.ErrorMessage(this, ChannelService.Texts["errDataInDM037Invalid"]);
                            return;
                        }

                        // Unlike the read, which used an empty key, the write key is built from
                        // the entered password.
                        this.funcComm.InitConnectionKey(this.txtConnPwd.Text.Trim());

                        e.Result = this.funcComm.WriteMode(this, worker, this.devData, this.txtConnPwd.Text.Trim());
                    }
                }
            }
        }
    }

    private void bgwConnect_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        int progVal = e.ProgressPercentage;

        // Values above the bar's maximum are clamped to it.
        if (progVal <= this.prbConnect.Maximum)
        {
            this.prbConnect.Value = e.ProgressPercentage;
        }
        else
        {
            this.prbConnect.Value = this.prbConnect.Maximum;
        }
    }

    /// <summary>
    /// Runs on the UI thread after DoWork; re-enables input and clears the bar.
    /// </summary>
    private void bgwConnect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        this.txtConnPwd.Enabled = true;
        this.btnCancel.Enabled = true;
        this.btnConnect.Enabled = true;
        
        this.Cursor = Cursors.Default;

        this.prbConnect.Value = 0;

        // Only a successful write advances the ID: the counter row on the RadioConfig path, the
        // IncrementBox on the DeviceData path.
        if (this.workType == CallKinds.CommandKind2.Write && (bool)e.Result)
        {
            if (this.frmDM037 != null)
            {
                IncCommID();
            }
            else if (this.devData!=null)
            {
                this.panCommIDFromDM037.DeviceIDIncrement();
            }
        }
        this.btnConnect.Focus();
    }

    /// <summary>
    /// Releases the USB object and its handler, or closes UDP, then saves the auto-increment
    /// checkbox as the default for next time.
    /// </summary>
    private void DeviceSetupForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (ifMan.IsSelectedUSB() && m_USB != null)
        {
            m_USB.DeviceChange -= m_USB_DeviceChange;
            m_USB.Dispose();
        }
        else
        {
            if (ifMan.UdpObj != null)
            {
                ifMan.UdpObj.UdpClose();
            }
        }
        
        Settings.Default.IDIncrement = this.chkCommIDAuto.Checked;
        Settings.Default.Save();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel; 
        this.Close();
    }

    private void chkCommIDAuto_CheckedChanged(object sender, EventArgs e)
    {
        SetIDAutoUIState();
    }

    private void SetIDAutoUIState()
    {
        // The Set button and the next-ID label work only while auto-increment is checked.
        this.btnConfigCommID.Enabled = this.chkCommIDAuto.Checked;
        this.lblCommIDNext.Enabled = this.chkCommIDAuto.Checked;
    }

    /// <summary>
    /// set wireless id 
    /// </summary>
    private void SetCommID(int id)
    {
        // The single place where newCommIdx changes, which keeps it and the label in step.
        newCommIdx = id;

        this.lblCommIDNext.Text = commIdString + newCommIdx.ToString();
    }

    private void IDDisModeChanged(object sender, EventArgs e)
    {
        // Set button handler: resets the next ID to the starting ID read from the RadioConfig.
        SetCommID(devIdx);
        this.btnConnect.Focus();
    }

    /// <summary>
    /// auto increase id
    /// </summary>
    private void IncCommID()
    {
        // When unchecked, the next write reuses the same ID.
        if (this.chkCommIDAuto.Checked)
        {
            int tmp = newCommIdx + 1;
            
            // Wraps past 16776415 back to 1: 16776414 becomes 16776415, then 16776415 becomes 1.
            if (tmp > 16776415)
            {
                tmp = 1;
            }

            SetCommID(tmp);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls. The password box masks with '*' and accepts at most 8
    /// characters, Enter triggers Connect and Escape triggers Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.prbConnect = new System.Windows.Forms.ProgressBar();
        this.lblConnPwd = new System.Windows.Forms.Label();
        this.lblStatus = new System.Windows.Forms.Label();
        this.grpCommID = new System.Windows.Forms.GroupBox();
        this.panCommIDFromDM037 = new DM037_TM8250D.Controls.IncrementBox();
        this.panCommIDFromFile = new System.Windows.Forms.TableLayoutPanel();
        this.btnConfigCommID = new System.Windows.Forms.Button();
        this.lblCommIDNext = new System.Windows.Forms.Label();
        this.chkCommIDAuto = new System.Windows.Forms.CheckBox();
        this.btnConnect = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.txtConnPwd = new System.Windows.Forms.TextBox();
        this.tlpMain.SuspendLayout();
        this.grpCommID.SuspendLayout();
        this.panCommIDFromFile.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.AutoSize = true;
        this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tlpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.tlpMain.ColumnCount = 5;
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.Controls.Add(this.prbConnect, 0, 3);
        this.tlpMain.Controls.Add(this.lblConnPwd, 2, 1);
        this.tlpMain.Controls.Add(this.lblStatus, 1, 1);
        this.tlpMain.Controls.Add(this.grpCommID, 1, 2);
        this.tlpMain.Controls.Add(this.btnConnect, 2, 2);
        this.tlpMain.Controls.Add(this.btnCancel, 3, 2);
        this.tlpMain.Controls.Add(this.txtConnPwd, 3, 1);
        this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 4;
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tlpMain.Size = new System.Drawing.Size(497, 292);
        this.tlpMain.TabIndex = 1;
        // 
        // prbConnect
        // 
        this.tlpMain.SetColumnSpan(this.prbConnect, 5);
        this.prbConnect.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.prbConnect.Location = new System.Drawing.Point(3, 266);
        this.prbConnect.Name = "prbConnect";
        this.prbConnect.Size = new System.Drawing.Size(491, 23);
        this.prbConnect.TabIndex = 1;
        // 
        // lblConnPwd
        // 
        this.lblConnPwd.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblConnPwd.AutoSize = true;
        this.lblConnPwd.Location = new System.Drawing.Point(304, 27);
        this.lblConnPwd.Name = "lblConnPwd";
        this.lblConnPwd.Size = new System.Drawing.Size(59, 12);
        this.lblConnPwd.TabIndex = 0;
        this.lblConnPwd.Text = "Password:";
        // 
        // lblStatus
        // 
        this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblStatus.AutoSize = true;
        this.lblStatus.BackColor = System.Drawing.SystemColors.Control;
        this.lblStatus.Font = new System.Drawing.Font("SimSun", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblStatus.Location = new System.Drawing.Point(114, 23);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new System.Drawing.Size(76, 21);
        this.lblStatus.TabIndex = 5;
        this.lblStatus.Text = "NO DEVICE";
        // 
        // grpCommID
        // 
        this.grpCommID.AutoSize = true;
        this.grpCommID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.grpCommID.Controls.Add(this.panCommIDFromDM037);
        this.grpCommID.Controls.Add(this.panCommIDFromFile);
        this.grpCommID.Location = new System.Drawing.Point(23, 50);
        this.grpCommID.Name = "grpCommID";
        this.grpCommID.Size = new System.Drawing.Size(259, 210);
        this.grpCommID.TabIndex = 23;
        this.grpCommID.TabStop = false;
        this.grpCommID.Text = "ID";
        // 
        // panCommIDFromDM037
        // 
        this.panCommIDFromDM037.AutoSize = true;
        this.panCommIDFromDM037.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panCommIDFromDM037.Location = new System.Drawing.Point(0, 20);
        this.panCommIDFromDM037.Name = "panCommIDFromDM037";
        this.panCommIDFromDM037.Size = new System.Drawing.Size(253, 170);
        this.panCommIDFromDM037.TabIndex = 24;
        this.panCommIDFromDM037.Visible = false;
        // 
        // panCommIDFromFile
        // 
        this.panCommIDFromFile.AutoSize = true;
        this.panCommIDFromFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.panCommIDFromFile.ColumnCount = 3;
        this.panCommIDFromFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panCommIDFromFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panCommIDFromFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panCommIDFromFile.Controls.Add(this.btnConfigCommID, 2, 0);
        this.panCommIDFromFile.Controls.Add(this.lblCommIDNext, 1, 0);
        this.panCommIDFromFile.Controls.Add(this.chkCommIDAuto, 0, 0);
        this.panCommIDFromFile.Location = new System.Drawing.Point(6, 20);
        this.panCommIDFromFile.Name = "panCommIDFromFile";
        this.panCommIDFromFile.RowCount = 1;
        this.panCommIDFromFile.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panCommIDFromFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
        this.panCommIDFromFile.Size = new System.Drawing.Size(200, 28);
        this.panCommIDFromFile.TabIndex = 0;
        // 
        // btnConfigCommID
        // 
        this.btnConfigCommID.AutoSize = true;
        this.btnConfigCommID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btnConfigCommID.Font = new System.Drawing.Font("SimSun", 9F);
        this.btnConfigCommID.Location = new System.Drawing.Point(158, 3);
        this.btnConfigCommID.Name = "btnConfigCommID";
        this.btnConfigCommID.Size = new System.Drawing.Size(39, 22);
        this.btnConfigCommID.TabIndex = 20;
        this.btnConfigCommID.Text = "Set";
        this.btnConfigCommID.UseVisualStyleBackColor = true;
        this.btnConfigCommID.Click += new System.EventHandler(this.IDDisModeChanged);
        // 
        // lblCommIDNext
        // 
        this.lblCommIDNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblCommIDNext.AutoSize = true;
        this.lblCommIDNext.Font = new System.Drawing.Font("SimSun", 9F);
        this.lblCommIDNext.Location = new System.Drawing.Point(57, 8);
        this.lblCommIDNext.Name = "lblCommIDNext";
        this.lblCommIDNext.Size = new System.Drawing.Size(95, 12);
        this.lblCommIDNext.TabIndex = 21;
        this.lblCommIDNext.Text = "Next ID:";
        // 
        // chkCommIDAuto
        // 
        this.chkCommIDAuto.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkCommIDAuto.AutoSize = true;
        this.chkCommIDAuto.Font = new System.Drawing.Font("SimSun", 9F);
        this.chkCommIDAuto.Location = new System.Drawing.Point(3, 6);
        this.chkCommIDAuto.Name = "chkCommIDAuto";
        this.chkCommIDAuto.Size = new System.Drawing.Size(48, 16);
        this.chkCommIDAuto.TabIndex = 22;
        this.chkCommIDAuto.Text = "Auto";
        this.chkCommIDAuto.UseVisualStyleBackColor = true;
        this.chkCommIDAuto.CheckedChanged += new System.EventHandler(this.chkCommIDAuto_CheckedChanged);
        // 
        // btnConnect
        // 
        this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.btnConnect.Location = new System.Drawing.Point(288, 143);
        this.btnConnect.Name = "btnConnect";
        this.btnConnect.Size = new System.Drawing.Size(75, 23);
        this.btnConnect.TabIndex = 1;
        this.btnConnect.Text = "Connect";
        this.btnConnect.UseVisualStyleBackColor = true;
        this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(399, 143);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // txtConnPwd
        // 
        this.txtConnPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtConnPwd.Location = new System.Drawing.Point(371, 23);
        this.txtConnPwd.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.txtConnPwd.MaxLength = 8;
        this.txtConnPwd.Name = "txtConnPwd";
        this.txtConnPwd.PasswordChar = '*';
        this.txtConnPwd.Size = new System.Drawing.Size(106, 21);
        this.txtConnPwd.TabIndex = 60;
        // 
        // DeviceSetupForm
        // 
        this.AcceptButton = this.btnConnect;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(497, 292);
        this.Controls.Add(this.tlpMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DeviceSetupForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Connect";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceSetupForm_FormClosing);
        this.Load += new System.EventHandler(this.DeviceSetupForm_Load);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.grpCommID.ResumeLayout(false);
        this.grpCommID.PerformLayout();
        this.panCommIDFromFile.ResumeLayout(false);
        this.panCommIDFromFile.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
