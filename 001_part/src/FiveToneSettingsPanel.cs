/*
 * Shows and edits four FIVE_TONE_SIGNAL_CONFIG_T fields of the device configuration held by the
 * parent MainForm, using four numeric spinners. On Load it first replaces the label texts from
 * ChannelService.Texts and then copies the stored values into the spinners. When the control is
 * validated after losing focus, it builds a new config from the spinners and passes it to
 * DeviceConfig.Set_DevData. Two fields go through ToDisplayValue and ToStoredValue with the
 * argument 20 in both directions; the other two are cast directly.
 */
using System;
using System.Windows.Forms;
using DM037.Model;
using BFDX.IO;

/// <summary>
/// 无线电配置用户控件(五音信令)
/// </summary>
public sealed partial class FiveToneSettingsPanel : UserControl
{
    /// <summary>
    /// 自定义实用工具函数
    /// </summary>
    private ChannelService channelService = new ChannelService();
    public FiveToneSettingsPanel()
    {
        InitializeComponent();
    }
    /// <summary>
    /// 窗口加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FiveToneSettingsPanel_Load(object sender, EventArgs e)
    {
        LoadText();
        ShowParameters(); //获取数据到界面
    }
    /// <summary>
    /// 加载界面文本
    /// </summary>
    private void LoadText()
    {
        label5.Text = ChannelService.Texts[ResourceStrings.ResolveString(281337403)];
        label6.Text = ChannelService.Texts[ResourceStrings.ResolveString(281337376)];
        label7.Text = ChannelService.Texts[ResourceStrings.ResolveString(281337389)];
        label9.Text = ChannelService.Texts[ResourceStrings.ResolveString(281337818)];
        labTitle4.Text = ChannelService.Texts[ResourceStrings.ResolveString(281337358)];
    }
    /// <summary>
    /// 将界面上的数据显示为机器的初始值
    /// </summary>
    private void ShowParameters()
    {
        // ParentForm must be a MainForm by Load time, or the cast or member access throws.
        lineOutgoingBusy.Value = channelService.ToDisplayValue((int)((MainForm)ParentForm).DeviceConfig.GetFiveToneSignalConfig().ucSequenceTimeOut, 20);
        FirstCodeWaitTime.Value = (int)((MainForm)ParentForm).DeviceConfig.GetFiveToneSignalConfig().ucWaitForReplyTime;
        TwoCodeWaitTime.Value = (int)((MainForm)ParentForm).DeviceConfig.GetFiveToneSignalConfig().ucMsgResendCounts;
        compareErrorsTime.Value = channelService.ToDisplayValue((int)((MainForm)ParentForm).DeviceConfig.GetFiveToneSignalConfig().ucWaveDectectWaitTime, 20);
    }
    /// <summary>
    /// 保存参数到机器
    /// </summary>
    private void SaveParameters()
    {
        // Starts from default, so any struct field not assigned below is saved as its default
        // value; a new field must be set here as well.
        DM037.Model.FIVE_TONE_SIGNAL_CONFIG_T config = default(DM037.Model.FIVE_TONE_SIGNAL_CONFIG_T);
        config = default(DM037.Model.FIVE_TONE_SIGNAL_CONFIG_T);
        config.ucSequenceTimeOut = (byte)channelService.ToStoredValue((int)(lineOutgoingBusy.Value), 20);
        // The designer limits these two spinners to 1–255, so the byte casts stay in range.
        config.ucWaitForReplyTime = (byte)(FirstCodeWaitTime.Value);
        config.ucMsgResendCounts = (byte)(TwoCodeWaitTime.Value);
        config.ucWaveDectectWaitTime = (byte)channelService.ToStoredValue((int)(compareErrorsTime.Value), 20);
        //保存参数到配置
        ((MainForm)ParentForm).DeviceConfig.Set_DevData(config);
    }
    /// <summary>
    /// 窗口失去焦点保存参数
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FiveToneSettingsPanel_Validated(object sender, EventArgs e)
    {
        SaveParameters();
    }
    /// <summary>
    /// 窗口激活焦点
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tableLayoutPanel1_Click(object sender, EventArgs e)
    {
        // Moves focus off whichever spinner was active when empty panel space is clicked.
        tableLayoutPanel1.Select(); //激活层
    }
}
