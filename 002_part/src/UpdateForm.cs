/*
 * A dialog that connects to a radio over USB or UDP, checks that the radio matches the loaded
 * codeplug's model and frequency bounds, writes two hashed user-password tables and then reboots
 * the radio. The constructor fixes the transport from the saved setting. Load creates a
 * BackgroundWorker and then either opens USB, with plug events arriving through WndProc, or opens
 * UDP. The Start click checks its preconditions and then runs Worker_DoWork. The progress and
 * completion handlers drive the bar and restore the controls, and FormClosing releases whichever
 * transport was opened.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.IO.USB;
using BFDX_Common;
using DM037_V2;
using DM037_V2.Model;
using DM037.Properties;

/// <summary>
/// 模式切换
/// </summary>
public sealed partial class UpdateForm : Form
{
    #region 变量

    /// <summary>
    /// 后台工作者
    /// </summary>
    private BackgroundWorker backgroundWorker;

    /// <summary>
    /// USB对象
    /// </summary>
    private ProUSB proUsb;

    /// <summary>
    /// 公共属性集
    /// </summary>
    private readonly RadioCodeplug codeplug;

    /// <summary>
    /// 数据下载命令处理器
    /// </summary>
    private readonly RadioDataHelper dataHelper = new RadioDataHelper();

    /// <summary>
    /// 网络通信处理器
    /// </summary>
    private readonly RadioProgrammer programmer = new RadioProgrammer();

    #endregion

    #region 构造函数

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="obj">公共属性集</param>
    public UpdateForm(RadioCodeplug obj)
    {
        codeplug = obj;
        InitializeComponent();//初始化控件
        // The transport choice made here is read back through GetIsUsb by Load, Start, the worker
        // and FormClosing, so it stays fixed for the life of the dialog.
        programmer.SetIsUsb(Settings.Default.IfUSB);
    }

    #endregion

    #region 事件函数

    /// <summary>
    /// 加载事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateForm_Load(object sender, EventArgs e)
    {
        ApplyLocalizedText();
        //初始化后台载入程序
        backgroundWorker = new BackgroundWorker();
        // This is required because Worker_DoWork calls ReportProgress, which throws
        // InvalidOperationException when this flag is false.
        backgroundWorker.WorkerReportsProgress = true;
        backgroundWorker.DoWork += Worker_DoWork;
        backgroundWorker.ProgressChanged += Worker_ProgressChanged;
        backgroundWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;

        // The USB path lets device validation decide the status light. The UDP path opens the link
        // and enables Start at once, without probing the radio.
        if (programmer.GetIsUsb())
        {//USB通讯方式
            InitializeUsb();
            return;
        }
        programmer.OpenUdp();
        SetValidateState(true);
    }

    /// <summary>
    /// 更新控件文本
    /// </summary>
    public void ApplyLocalizedText()
    {
        // Each caption is looked up in RadioDataHelper.LabelTexts by a StringTable key, replacing
        // the default texts set in InitializeComponent.
        Text = RadioDataHelper.LabelTexts[StringTable.Get(-450155526)];
        commPasswordLabel.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450154559)];
        userPasswordLabel.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450154327)];
        repeatPasswordLabel.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450154334)];
        startButton.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450105579)];
        cancelButton.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450105554)];
    }

    /// <summary>
    /// 初始化Usb通信
    /// </summary>
    private void InitializeUsb()
    {
        // Passes the form's Handle and the DeviceInfo of the codeplug's model to ProUSB.
        proUsb = new ProUSB(Handle, codeplug.GetModel().DeviceInfo, 10000, 0, false);
        // Validation runs right after creation, so the light and Start reflect whether the device
        // is present when the dialog opens.
        ValidateUsb();//验证USB

        if (null != proUsb)
        {
            // Removing the handler before adding it keeps exactly one subscription.
            proUsb.DeviceChange -= ProUsb_DeviceChange;
            proUsb.DeviceChange += ProUsb_DeviceChange;
            // The programmer uses this same ProUSB instance for every transfer made by the worker.
            programmer.SetUsb(proUsb);
        }
    }

    /// <summary>
    /// 验证USB
    /// </summary>
    private void ValidateUsb()
    {
        // The validation result alone decides both the status light and whether Start is enabled.
        SetValidateState(ProUSB.Validation(proUsb));
    }

    /// <summary>
    /// 设置验证状态
    /// </summary>
    /// <param name="isValidation">确认是否验证</param>
    private void SetValidateState(bool isValidation)
    {
        if (isValidation)
        {
            // When validation fails, the background goes back to the form's color and Start is
            // disabled, which also makes StartButton_Click return at once.
            statusLabel.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450158283)];
            statusLabel.BackColor = System.Drawing.Color.LimeGreen;//设置通讯状态灯颜色-绿色
            startButton.Enabled = true;
            return;
        }
        statusLabel.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450158386)];
        statusLabel.BackColor = BackColor;//还原背景色
        startButton.Enabled = false;
    }

    /// <summary>
    /// 覆盖WndProc添加USB设备插拔监控
    /// </summary>
    /// <param name="message"></param>
    protected override void WndProc(ref Message message)
    {
        // WndProc can run before proUsb exists, for example while the window handle is being
        // created, so the null check is needed. Every message still reaches the base handler.
        if (null != proUsb)
        {
            proUsb.UsbWndProc(ref message);//USB设备监控
        }
        base.WndProc(ref message);
    }

    /// <summary>
    /// U口插拔事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ProUsb_DeviceChange(object sender, EventArgs e)
    {
        // Revalidates on every plug or unplug, so Start follows whether the device is present.
        ValidateUsb();//验证USB
    }

    /// <summary>
    /// “开始”按钮Click事件的处理函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">System.EventArgs派生对象，包含该协议的数据</param>
    private void StartButton_Click(object sender, EventArgs e)
    {
        // Start is also the form's AcceptButton, so this check keeps the Enter key from starting
        // work while Start is disabled.
        if (!startButton.Enabled)
        {
            return;
        }
        // Each failed precondition shows an error and leaves both buttons enabled so the user can
        // retry.
        if (!LicenseCheck.ees())
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450158280)]);
            cancelButton.Enabled = true;
            startButton.Enabled = true;
            return;
        }
        // USB is checked again at click time, because the device may have been removed since the
        // last DeviceChange.
        if (programmer.GetIsUsb() && !ProUSB.Validation(proUsb))
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450158289)]);
            cancelButton.Enabled = true;
            startButton.Enabled = true;
            return;
        }
        // IsBusy blocks a second RunWorkerAsync while a run is still active.
        if (null == backgroundWorker || backgroundWorker.IsBusy)
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450158318)]);
            cancelButton.Enabled = true;
            startButton.Enabled = true;
            return;
        }
        // The controls disabled here are re-enabled only in Worker_RunWorkerCompleted, which runs
        // after DoWork returns by any path.
        Cursor = Cursors.WaitCursor;//鼠标循环
        commPasswordTextBox.Enabled = false;//设置不可用
        cancelButton.Enabled = false;//设置不可用
        startButton.Enabled = false;//设置不可用
        if (programmer.GetIsUsb())
        {//USB通讯方式
            // Resets the USB pipe before the new exchange starts.
            proUsb.ResetPipe();//重置缓冲区
        }
        // The marquee animates until completion switches the bar back to Blocks.
        progressBar.Style = ProgressBarStyle.Marquee;//进度样式
        backgroundWorker.RunWorkerAsync();
    }

    /// <summary>
    /// 开始后台载入程序
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Result starts false and nothing below sets it again, so every return leaves it false.
        e.Result = false;
        var backgroudWorker = sender as BackgroundWorker;
        if (null == backgroudWorker)
        {
            return;
        }
        backgroudWorker.ReportProgress(0);
        // The order matters here: AES is set up with an empty key for VerifySignature and is
        // switched to the trimmed communication password before SetWorkMode and the later calls.
        programmer.InitAes();
        programmer.SetAesKey(string.Empty);
        if (!programmer.VerifySignature(this))//连接
        {
            return;
        }
        backgroudWorker.ReportProgress(50);
        programmer.SetAesKey(commPasswordTextBox.Text.Trim());//设置通讯密码
        if (!programmer.SetWorkMode(this, ListOptions.TransferCommand.SETWORKMODE_PROGRAM_W_MODE, 1, false))//连接测试
        {
            programmer.ShowError(this, null);//断开连接
            return;
        }
        DBT_PRODUCT_INFO productInfo = default(DBT_PRODUCT_INFO);
        if (programmer.ReadProductInfo(this, ref productInfo, 1))
        {
            // The model decoded from the device bytes must exist and must have the same ModelCode
            // as the codeplug's model, or the run stops.
            var model = dataHelper.FindModelByDeviceBytes(productInfo.ucnDeviceInfo);
            if (null == model || (null != model && model.ModelCode != codeplug.GetModel().ModelCode))
            {
                BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154305)]);
                return;
            }
            if (codeplug.GetProductInfo().usRfFreqLow != productInfo.usRfFreqLow && codeplug.GetProductInfo().usRfFreqHigh != productInfo.usRfFreqHigh)
            {//判断频率是否匹配
                BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154424)]);
                return;
            }
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154427)]);
            return;
        }

        // HightVer is passed as the last argument of both WriteTable calls.
        var caseB = codeplug.GetModel().HightVer;//设备类型
        byte dataType;
        byte[] dataValue;

        //设置用户密码
        dataType = 3;
        // Table type 3 receives the hash of the first box and type 4 the hash of the second. Both
        // writes start at offset 0 with the hash's length, and trimming means surrounding spaces
        // are ignored.
        dataValue = programmer.ComputeKeyHash(firstImageBox.Text.Trim());
        // A failed write stops the run before the reboot, so the radio is not restarted.
        if (!programmer.WriteTable(this, dataType, 1, 0, dataValue.Length, dataValue, 1, caseB))
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
            return;
        }
        dataType = 4;
        dataValue = programmer.ComputeKeyHash(secondImageBox.Text.Trim());
        if (!programmer.WriteTable(this, dataType, 1, 0, dataValue.Length, dataValue, 1, caseB))
        {
            BFDX_MessageBox.ErrorMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154402)]);
            return;
        }
        //正在操作,通讯等待对象
        if (!programmer.RebootDevice(this))
        {
            // If the reboot fails, ShowError is called and the bar is still pushed to 100.
            programmer.ShowError(this, null);//断开连接
            backgroudWorker.ReportProgress(100);
            return;
        }
        BFDX_MessageBox.DefaultMessage(this, RadioDataHelper.LabelTexts[StringTable.Get(-450154389)]);
        backgroudWorker.ReportProgress(100);
    }

    /// <summary>
    /// 更新载入状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // Clamps the value to Maximum, because ProgressBar throws ArgumentOutOfRangeException for
        // larger values. For example, 120 with a Maximum of 100 shows as 100.
        progressBar.Value = (e.ProgressPercentage <= progressBar.Maximum) ? e.ProgressPercentage : progressBar.Maximum; //对话框的进度条
    }

    /// <summary>
    /// 启用鼠标和焦点
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // This runs on the UI thread after DoWork returns by any path. Note that e.Error is not
        // examined here.
        progressBar.Style = ProgressBarStyle.Blocks; //进度样式
        commPasswordTextBox.Enabled = true;//设置可用
        cancelButton.Enabled = true;//设置可用
        startButton.Enabled = true;//设置可用
        startButton.Focus();
        Cursor = Cursors.Default;//鼠标箭头
        // Resets the bar to 0 so the next run starts empty.
        progressBar.Value = 0; //进度条复位
    }

    /// <summary>
    /// 窗体关闭时停止通讯
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void UpdateForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        try
        {
            // Only the transport in use is released. UdpLink is set to null so nothing later
            // closes it again, and any exception is swallowed so closing the form goes ahead.
            if (programmer.GetIsUsb() && null != proUsb)
            {
                proUsb.DeviceChange -= ProUsb_DeviceChange;
                proUsb.Dispose();
            }
            else if (null != programmer.UdpLink)
            {
                programmer.UdpLink.UdpClose();
                programmer.UdpLink = null;
            }
        }
        catch
        {
            // ignored
        }
    }

    /// <summary>
    /// “取消”按钮Click事件的处理函数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">System.EventArgs派生对象，包含该协议的数据</param>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        // Sets the result to Cancel before closing, so a caller using ShowDialog sees Cancel.
        DialogResult = DialogResult.Cancel;
        Close();
    }

    #endregion

    #region IDispose接口

    /// <summary>释放正在使用的所有资源</summary>
    /// <param name="disposing">为true 释放托管和非托管，为false释放非托管</param>
    protected override void Dispose(bool disposing)
    {
        // Only designer components are disposed here. The child controls are disposed by
        // base.Dispose.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

}
