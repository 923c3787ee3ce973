/*
 * Shows one radio's basic DMR settings for editing and writes them back to the main form's device
 * configuration. On Load, the model is looked up from the device info, labels are translated,
 * ranges and visibility are set for that model, and the current values are copied into the
 * controls. That order matters: every step reads the model, and the last step needs the combo
 * items and ranges set by the step before it. Each time the control passes validation, the edited
 * values are packed into a new DMR_BASE_SET_T and handed to Set_DevData. For the model matching
 * ChannelService.ExtendedModel, the device ID is edited as five segments; other models use a
 * single number.
 */
using DM037.Model;
using System;
using System.Windows.Forms;
using BFDX.Windows.Forms;

using BFDX_Common;

/// <summary>
/// 概要设置 用户控件类
/// </summary>
public sealed class DeviceSettingsPanel : UserControl
{
    #region 字段 属性

    /// <summary>
    /// 数据管理类
    /// </summary>
    private ChannelService channelService = new ChannelService();

    /// <summary>
    /// 主界面的配置对象
    /// </summary>
    RadioConfig radioConfig = null;

    /// <summary>
    /// 父窗体
    /// </summary>
    Form parentForm;

    /// <summary>
    /// Model接口实例
    /// </summary>
    Model model;

    /// <summary>
    /// 设计器组件容器
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Table layout by row: the title is row 0, segments five to two are rows 2–5, and the device
    /// ID is row 6. Repeater ID is row 7, awake time is row 8, group and individual hang are rows
    /// 9–10, voice type is row 11, the password is row 12, and the two check boxes are rows 13–14.
    /// </summary>
    private TableLayoutPanel tableLayoutPanel;
    private ExNumericUpDown nudGroupHang;
    private Label lblRepeaterId;
    private Label lblGroupHang;
    private Label lblIndividualHang;
    private Label lblVoiceType;
    private ComboBox cboVoiceType;
    private CheckBox chkRefuseStrangeCall;
    private CheckBox chkStraightMode;
    private ExNumericUpDown nudRepeaterId;
    private ExNumericUpDown nudAwakeTime;
    private Label lblAwakeTime;
    private Label lblVoicePassword;
    private PasswordBox txtVoicePassword;
    private Label lblTitle;
    private ExNumericUpDown nudIndividualHang;
    private Label lblSegment5;
    private ExNumericUpDown nudSegment5;
    private Label lblSegment4;
    private ExNumericUpDown nudSegment4;
    private Label lblSegment3;
    private ExNumericUpDown nudSegment3;
    private Label lblSegment2;
    private ExNumericUpDown nudSegment2;
    private Label lblDeviceId;
    private ExNumericUpDown nudDeviceId;

    #endregion 字段 属性

    #region 构造方法

    /// <summary>
    /// 构造概要设置控件
    /// </summary>
    /// <param name="parentForm">父窗口</param>
    public DeviceSettingsPanel(System.Windows.Forms.Form parentForm)
    {
        // Used only as the owner of the password error box; the settings themselves are read and
        // written through ParentForm, which must be a MainForm.
        this.parentForm = parentForm;
        InitializeComponent();
    }

    #endregion 构造方法

    #region 加载事件

    /// <summary>
    /// 加载控键事件
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    void DeviceSettingsPanel_Load(object sender, EventArgs e)
    {
        // Must run first, because ApplyLanguage, InitializeRanges and LoadDeviceValues all read
        // this.model. The cast throws InvalidCastException if the panel is hosted on any form
        // other than MainForm.
        this.model = this.channelService.GetModel(this.channelService.GetModelCode(((MainForm)this.ParentForm).DeviceConfig.GetDeviceParameters().ucDeviceInfo));
        ApplyLanguage();    //国际化
        // Runs before LoadDeviceValues because it fills the voice type list and resets the
        // nudDeviceId range. Setting SelectedIndex on an empty list, or a Value outside
        // Minimum–Maximum, throws ArgumentOutOfRangeException.
        InitializeRanges();    //初始化控件范围
        LoadDeviceValues();
    }

    #endregion 加载事件

    #region UI 表现层

    /// <summary>
    /// 定义控键显示的国际化语言 
    /// </summary>
    private void ApplyLanguage()
    {
        lblTitle.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281339052)];
        lblDeviceId.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338969)];
        lblRepeaterId.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338950)];
        lblAwakeTime.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338995)];
        lblGroupHang.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281339000)];
        lblIndividualHang.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338981)];
        lblVoiceType.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338898)];
        lblVoicePassword.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338911)];
        chkRefuseStrangeCall.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338884)];
        chkStraightMode.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281338929)];
        // For this one model code, the voice type and password rows are hidden, but
        // LoadDeviceValues and SaveDeviceValues still read and write those values.
        if (this.model.ModelCode == ResourceStrings.ResolveString(281338942))
        {
            lblVoiceType.Visible = false;
            lblVoicePassword.Visible = false;
            this.cboVoiceType.Visible = false;
            txtVoicePassword.Visible = false;
        }
    }

    /// <summary>
    /// 根据机型的数据范围重新定义数据输入框
    /// </summary>
    private void InitializeRanges()
    {
        object[] items = null;
        this.cboVoiceType.Items.Clear();
        // The list gets exactly three entries, so the stored voice type must be 0, 1 or 2 when
        // LoadDeviceValues assigns it to SelectedIndex.
        this.cboVoiceType.Items.AddRange(items = new object[] { ChannelService.LanguageList[ResourceStrings.ResolveString(281338927)], ChannelService.LanguageList[ResourceStrings.ResolveString(281339348)], ChannelService.LanguageList[ResourceStrings.ResolveString(281339329)] });
        // Segmented layout: the hang, voice and check box rows are hidden, and nudDeviceId becomes
        // the first segment with a range of 0–479.
        if (this.model.ModelCode == ChannelService.ExtendedModel.ModelCode)
        {
            this.lblGroupHang.Visible = this.nudGroupHang.Visible = false;
            this.lblIndividualHang.Visible = this.nudIndividualHang.Visible = false;
            this.lblVoiceType.Visible = this.cboVoiceType.Visible = false;
            this.lblVoicePassword.Visible = txtVoicePassword.Visible = false;
            this.chkRefuseStrangeCall.Visible = this.chkStraightMode.Visible = false;
            this.nudDeviceId.Minimum = 0;
            this.nudDeviceId.Maximum = 479;
        }
        else
        {
            // Single-number layout: nudDeviceId holds the whole ID in the range 1–16776415, and
            // the four extra segment rows are hidden.
            this.nudDeviceId.Minimum = 1;
            this.nudDeviceId.Maximum = 16776415;
            this.lblSegment5.Visible = nudSegment5.Visible = false;
            this.lblSegment4.Visible = nudSegment4.Visible = false;
            this.lblSegment3.Visible = nudSegment3.Visible = false;
            this.lblSegment2.Visible = nudSegment2.Visible = false;
        }
    }

    /// <summary>
    /// 加载机器中的数据
    /// </summary>
    public void LoadDeviceValues()
    {
        // Used by the rest of this method; SaveDeviceValues fetches DeviceConfig from ParentForm
        // again rather than reusing this field.
        this.radioConfig = ((MainForm)this.ParentForm).DeviceConfig;

        if (this.model.ModelCode == ChannelService.ExtendedModel.ModelCode)
        {
            int iDeviceMin = 0;
            int iDeviceMid = 0;
            int iDeviceRem = 0;
            int iDeviceBox = 0;
            int iDeviceNet = 0;
            #region 加载设备识别符
            {
                // SplitDeviceId breaks ulDeviceId into five parts, which fill nudDeviceId and then
                // segments two to five in that order. SaveDeviceValues passes the same controls to
                // CombineDeviceId in the same order.
                this.channelService.SplitDeviceId(this.radioConfig.Get_DevData().ulDeviceId, out iDeviceMin, out iDeviceMid, out iDeviceRem, out iDeviceBox, out iDeviceNet);
                this.nudDeviceId.Value = (this.channelService.ToControlValue(iDeviceMin, this.nudDeviceId));
                this.nudSegment2.Value = (this.channelService.ToControlValue(iDeviceMid, this.nudSegment2));
                this.nudSegment3.Value = (this.channelService.ToControlValue(iDeviceRem, this.nudSegment3));
                this.nudSegment4.Value = (this.channelService.ToControlValue(iDeviceBox, this.nudSegment4));
                this.nudSegment5.Value = (this.channelService.ToControlValue(iDeviceNet, this.nudSegment5));
            }
            #endregion
        }
        else
        {
            // The ID is cast to int here, and the result must fall within the 1–16776415 range
            // that InitializeRanges set for this branch.
            this.nudDeviceId.Value = (this.channelService.ToControlValue((int)this.radioConfig.Get_DevData().ulDeviceId, this.nudDeviceId));
        }
        // Assigned without conversion, so the stored repeater ID must already lie within the
        // spinner's designer range of 1–16777215.
        this.nudRepeaterId.Value = this.radioConfig.Get_DevData().ulRepeatorId;
        // ToDisplayValue gets 240 here and 500 for both hang times. SaveDeviceValues passes the
        // same numbers to ToStoredValue, and the designer uses the same numbers as each spinner's
        // Increment.
        this.nudAwakeTime.Value = (this.channelService.ToDisplayValue(this.radioConfig.Get_DevData().ucAwakeTime, 240));
        this.nudGroupHang.Value = (this.channelService.ToDisplayValue(this.radioConfig.Get_DevData().ucGroupHang, 500));
        this.nudIndividualHang.Value = (this.channelService.ToDisplayValue(this.radioConfig.Get_DevData().ucIndivisualHang, 500));
        // Setting the index fires cboVoiceType_SelectedIndexChanged, which at index 0 clears and
        // disables the password box; the next line then refills the text from the device data.
        this.cboVoiceType.SelectedIndex = this.radioConfig.Get_DevData().ucVoiceType;
        this.txtVoicePassword.Text = this.channelService.ConvertNTStringToPassword(this.radioConfig.Get_DevData().ucnVoicePwd);
        // Only a stored 1 checks a box, so any other byte leaves it unchecked; on save, the box
        // state is written back as 1 or 0.
        this.chkRefuseStrangeCall.Checked = this.radioConfig.Get_DevData().ucRefuseStrangeCall == 1;
        this.chkStraightMode.Checked = this.radioConfig.Get_DevData().ucStraightMode == 1;
    }
    #endregion UI 表现层

    #region 业务事件

    /// <summary>
    /// 负责把数据保存到机器。
    /// </summary>
    private void SaveDeviceValues()
    {
        // Starts from a newly constructed object rather than from the loaded data, so only the
        // fields assigned below carry the panel's values into Set_DevData.
        DMR_BASE_SET_T tiDmrBaseSetT = new DMR_BASE_SET_T();
        #region 设置设备识别符
        if (this.model.ModelCode == ChannelService.ExtendedModel.ModelCode)
        {
            // The five spinners are read in the same order that SplitDeviceId filled them on load.
            int iDeviceMin = (int)this.nudDeviceId.Value;//第一段
            int iDeviceMid = (int)this.nudSegment2.Value;//第二段
            int iDeviceRem = (int)this.nudSegment3.Value;//第三段
            int iDeviceBox = (int)this.nudSegment4.Value;//第四段
            int iDeviceMid2 = (int)this.nudSegment5.Value;//第五段
            tiDmrBaseSetT.ulDeviceId = this.channelService.CombineDeviceId(iDeviceMin, iDeviceMid, iDeviceRem, iDeviceBox, iDeviceMid2);
        }
        else
        {
            tiDmrBaseSetT.ulDeviceId = (uint)this.nudDeviceId.Value;
        }
        #endregion
        tiDmrBaseSetT.ulRepeatorId = (uint)this.nudRepeaterId.Value;
        tiDmrBaseSetT.ucAwakeTime = (byte)(this.channelService.ToStoredValue((int)this.nudAwakeTime.Value, 240));
        tiDmrBaseSetT.ucGroupHang = (byte)(this.channelService.ToStoredValue((int)this.nudGroupHang.Value, 500));
        tiDmrBaseSetT.ucIndivisualHang = (byte)(this.channelService.ToStoredValue((int)this.nudIndividualHang.Value, 500));
        tiDmrBaseSetT.ucVoiceType = (byte)this.cboVoiceType.SelectedIndex;
        // Passes 10, which matches the text box's MaxLength and the length that
        // txtVoicePassword_Leave requires.
        tiDmrBaseSetT.ucnVoicePwd = this.channelService.ConvertPasswordToNTString(this.txtVoicePassword.Text, 10);
        tiDmrBaseSetT.ucRefuseStrangeCall = (byte)(this.chkRefuseStrangeCall.Checked ? 1 : 0);
        tiDmrBaseSetT.ucStraightMode = (byte)(this.chkStraightMode.Checked ? 1 : 0);
        ((MainForm)this.ParentForm).DeviceConfig.Set_DevData(tiDmrBaseSetT);
    }

    /// <summary>
    /// 验证完成后保存数据
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    private void DeviceSettingsPanel_Validated(object sender, EventArgs e)
    {
        // Runs each time the panel passes validation, and each run rewrites the whole record in
        // DeviceConfig.
        this.SaveDeviceValues();
    }

    /// <summary>
    /// 点击面板时使其获得焦点
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    private void tableLayoutPanel_Click(object sender, EventArgs e)
    {
        this.tableLayoutPanel.Select();
    }

    /// <summary>
    /// 判断验证类型,没有选中时禁用密码文本框控件
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    private void cboVoiceType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 empties and disables the password box, so a later save passes an empty string to
        // ConvertPasswordToNTString.
        if (this.cboVoiceType.SelectedIndex == 0)
        {
            this.txtVoicePassword.Text = string.Empty;
            this.txtVoicePassword.Enabled = false;
            return;
        };
        txtVoicePassword.Enabled = true;
    }

    /// <summary>
    /// 验证输入的密码只能是字母和数字
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    private void txtVoicePassword_KeyPress(object sender, KeyPressEventArgs e)
    {
        //输入和删除键可以输入，防止无法删除
        if (!char.IsLetterOrDigit(e.KeyChar) && e.KeyChar != 8)
        {
            // Marking the key handled drops the character before it reaches the box; a '-' or a
            // space, for example, is discarded. ShortcutsEnabled is off in the designer, so paste
            // shortcuts cannot get around this filter.
            e.Handled = true;
        }
    }

    /// <summary>
    /// 密码不足10个字符时提示错误并清空
    /// </summary>
    /// <param name="sender">事件参数</param>
    /// <param name="e">加载事件参数</param>
    private void txtVoicePassword_Leave(object sender, EventArgs e)
    {
        // Only trimmed lengths 1 to 9 are rejected: an empty box is accepted, and MaxLength caps
        // input at 10. After leaving the box, the text is therefore empty or exactly 10
        // characters; for example, "abc12" shows the error and is cleared.
        if (this.txtVoicePassword.Text.Trim().Length < 10)
        {
            if (this.txtVoicePassword.Text.Trim().Length != 0)
            {
                BFDX_MessageBox.ErrorMessage(this.parentForm, ChannelService.LanguageList[ResourceStrings.ResolveString(281339342)]);      //密码必须为10个字符
                this.txtVoicePassword.Text = string.Empty;
            }
        }
    }

    #endregion 业务事件

    #region 组件设计器生成的代码

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // components is disposed only when it has been set; base.Dispose also disposes the child
        // controls added in InitializeComponent.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// 设计器支持所需的方法
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.nudGroupHang = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblRepeaterId = new System.Windows.Forms.Label();
        this.lblGroupHang = new System.Windows.Forms.Label();
        this.lblIndividualHang = new System.Windows.Forms.Label();
        this.lblVoiceType = new System.Windows.Forms.Label();
        this.cboVoiceType = new System.Windows.Forms.ComboBox();
        this.chkRefuseStrangeCall = new System.Windows.Forms.CheckBox();
        this.chkStraightMode = new System.Windows.Forms.CheckBox();
        this.nudRepeaterId = new BFDX.Windows.Forms.ExNumericUpDown();
        this.nudAwakeTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblAwakeTime = new System.Windows.Forms.Label();
        this.lblVoicePassword = new System.Windows.Forms.Label();
        this.txtVoicePassword = new BFDX.Windows.Forms.PasswordBox();
        this.lblTitle = new System.Windows.Forms.Label();
        this.nudIndividualHang = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblSegment5 = new System.Windows.Forms.Label();
        this.nudSegment5 = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblSegment4 = new System.Windows.Forms.Label();
        this.nudSegment4 = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblSegment3 = new System.Windows.Forms.Label();
        this.nudSegment3 = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblSegment2 = new System.Windows.Forms.Label();
        this.nudSegment2 = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblDeviceId = new System.Windows.Forms.Label();
        this.nudDeviceId = new BFDX.Windows.Forms.ExNumericUpDown();
        this.tableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGroupHang)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRepeaterId)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAwakeTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudIndividualHang)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDeviceId)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.AutoScroll = true;
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel.Controls.Add(this.nudGroupHang, 1, 9);
        this.tableLayoutPanel.Controls.Add(this.lblRepeaterId, 0, 7);
        this.tableLayoutPanel.Controls.Add(this.lblGroupHang, 0, 9);
        this.tableLayoutPanel.Controls.Add(this.lblIndividualHang, 0, 10);
        this.tableLayoutPanel.Controls.Add(this.lblVoiceType, 0, 11);
        this.tableLayoutPanel.Controls.Add(this.cboVoiceType, 1, 11);
        this.tableLayoutPanel.Controls.Add(this.chkRefuseStrangeCall, 0, 13);
        this.tableLayoutPanel.Controls.Add(this.chkStraightMode, 0, 14);
        this.tableLayoutPanel.Controls.Add(this.nudRepeaterId, 1, 7);
        this.tableLayoutPanel.Controls.Add(this.nudAwakeTime, 1, 8);
        this.tableLayoutPanel.Controls.Add(this.lblAwakeTime, 0, 8);
        this.tableLayoutPanel.Controls.Add(this.lblVoicePassword, 0, 12);
        this.tableLayoutPanel.Controls.Add(this.txtVoicePassword, 1, 12);
        this.tableLayoutPanel.Controls.Add(this.lblTitle, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.nudIndividualHang, 1, 10);
        this.tableLayoutPanel.Controls.Add(this.lblSegment5, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.nudSegment5, 1, 2);
        this.tableLayoutPanel.Controls.Add(this.lblSegment4, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.nudSegment4, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.lblSegment3, 0, 4);
        this.tableLayoutPanel.Controls.Add(this.nudSegment3, 1, 4);
        this.tableLayoutPanel.Controls.Add(this.lblSegment2, 0, 5);
        this.tableLayoutPanel.Controls.Add(this.nudSegment2, 1, 5);
        this.tableLayoutPanel.Controls.Add(this.lblDeviceId, 0, 6);
        this.tableLayoutPanel.Controls.Add(this.nudDeviceId, 1, 6);
        this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel.Name = ResourceStrings.ResolveString(281339387);
        this.tableLayoutPanel.RowCount = 16;
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel.Size = new System.Drawing.Size(403, 452);
        this.tableLayoutPanel.TabIndex = 2;
        this.tableLayoutPanel.Click += new System.EventHandler(this.tableLayoutPanel_Click);
        // 
        // nudGroupHang
        // 
        this.nudGroupHang.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudGroupHang.Arithmetic = true;
        this.nudGroupHang.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudGroupHang.Location = new System.Drawing.Point(206, 237);
        this.nudGroupHang.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudGroupHang.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.nudGroupHang.MaximumText = null;
        this.nudGroupHang.MinimumText = string.Empty;
        this.nudGroupHang.Name = ResourceStrings.ResolveString(281339369);
        this.nudGroupHang.Size = new System.Drawing.Size(128, 21);
        this.nudGroupHang.TabIndex = 32;
        this.nudGroupHang.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        // 
        // lblRepeaterId
        // 
        this.lblRepeaterId.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblRepeaterId.AutoSize = true;
        this.lblRepeaterId.Location = new System.Drawing.Point(121, 187);
        this.lblRepeaterId.Name = ResourceStrings.ResolveString(281339267);
        this.lblRepeaterId.Size = new System.Drawing.Size(77, 12);
        this.lblRepeaterId.TabIndex = 2;
        this.lblRepeaterId.Text = ResourceStrings.ResolveString(281339316);
        // 
        // lblGroupHang
        // 
        this.lblGroupHang.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblGroupHang.AutoSize = true;
        this.lblGroupHang.Location = new System.Drawing.Point(61, 241);
        this.lblGroupHang.Name = ResourceStrings.ResolveString(281339311);
        this.lblGroupHang.Size = new System.Drawing.Size(137, 12);
        this.lblGroupHang.TabIndex = 6;
        this.lblGroupHang.Text = ResourceStrings.ResolveString(281339201);
        // 
        // lblIndividualHang
        // 
        this.lblIndividualHang.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblIndividualHang.AutoSize = true;
        this.lblIndividualHang.Location = new System.Drawing.Point(73, 268);
        this.lblIndividualHang.Name = ResourceStrings.ResolveString(281339260);
        this.lblIndividualHang.Size = new System.Drawing.Size(125, 12);
        this.lblIndividualHang.TabIndex = 8;
        this.lblIndividualHang.Text = ResourceStrings.ResolveString(281339161);
        // 
        // lblVoiceType
        // 
        this.lblVoiceType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblVoiceType.AutoSize = true;
        this.lblVoiceType.Location = new System.Drawing.Point(109, 295);
        this.lblVoiceType.Name = ResourceStrings.ResolveString(281339188);
        this.lblVoiceType.Size = new System.Drawing.Size(89, 12);
        this.lblVoiceType.TabIndex = 10;
        this.lblVoiceType.Text = ResourceStrings.ResolveString(281339182);
        // 
        // cboVoiceType
        // 
        this.cboVoiceType.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cboVoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboVoiceType.FormattingEnabled = true;
        this.cboVoiceType.Location = new System.Drawing.Point(206, 291);
        this.cboVoiceType.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cboVoiceType.Name = ResourceStrings.ResolveString(281339585);
        this.cboVoiceType.Size = new System.Drawing.Size(128, 20);
        this.cboVoiceType.TabIndex = 11;
        this.cboVoiceType.SelectedIndexChanged += new System.EventHandler(this.cboVoiceType_SelectedIndexChanged);
        // 
        // chkRefuseStrangeCall
        // 
        this.chkRefuseStrangeCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.chkRefuseStrangeCall.AutoSize = true;
        this.chkRefuseStrangeCall.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkRefuseStrangeCall.Location = new System.Drawing.Point(102, 344);
        this.chkRefuseStrangeCall.Name = ResourceStrings.ResolveString(281339643);
        this.chkRefuseStrangeCall.Size = new System.Drawing.Size(96, 16);
        this.chkRefuseStrangeCall.TabIndex = 13;
        this.chkRefuseStrangeCall.Text = ResourceStrings.ResolveString(281339541);
        this.chkRefuseStrangeCall.UseVisualStyleBackColor = true;
        // 
        // chkStraightMode
        // 
        this.chkStraightMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.chkStraightMode.AutoSize = true;
        this.chkStraightMode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkStraightMode.Location = new System.Drawing.Point(126, 366);
        this.chkStraightMode.Name = ResourceStrings.ResolveString(281339530);
        this.chkStraightMode.Size = new System.Drawing.Size(72, 16);
        this.chkStraightMode.TabIndex = 14;
        this.chkStraightMode.Text = ResourceStrings.ResolveString(281339553);
        this.chkStraightMode.UseVisualStyleBackColor = true;
        // 
        // nudRepeaterId
        // 
        this.nudRepeaterId.Arithmetic = true;
        this.nudRepeaterId.Location = new System.Drawing.Point(206, 183);
        this.nudRepeaterId.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudRepeaterId.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
        this.nudRepeaterId.MaximumText = null;
        this.nudRepeaterId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.nudRepeaterId.MinimumText = null;
        this.nudRepeaterId.Name = ResourceStrings.ResolveString(281339474);
        this.nudRepeaterId.Size = new System.Drawing.Size(128, 21);
        this.nudRepeaterId.TabIndex = 34;
        this.nudRepeaterId.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // nudAwakeTime
        // 
        this.nudAwakeTime.Arithmetic = true;
        this.nudAwakeTime.Increment = new decimal(new int[] { 240, 0, 0, 0 });
        this.nudAwakeTime.Location = new System.Drawing.Point(206, 210);
        this.nudAwakeTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudAwakeTime.Maximum = new decimal(new int[] { 8640, 0, 0, 0 });
        this.nudAwakeTime.MaximumText = null;
        this.nudAwakeTime.MinimumText = null;
        this.nudAwakeTime.Name = ResourceStrings.ResolveString(281339467);
        this.nudAwakeTime.Size = new System.Drawing.Size(128, 21);
        this.nudAwakeTime.TabIndex = 35;
        this.nudAwakeTime.Value = new decimal(new int[] { 960, 0, 0, 0 });
        // 
        // lblAwakeTime
        // 
        this.lblAwakeTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblAwakeTime.AutoSize = true;
        this.lblAwakeTime.Location = new System.Drawing.Point(25, 214);
        this.lblAwakeTime.Name = ResourceStrings.ResolveString(281339517);
        this.lblAwakeTime.Size = new System.Drawing.Size(173, 12);
        this.lblAwakeTime.TabIndex = 4;
        this.lblAwakeTime.Text = ResourceStrings.ResolveString(281339415);
        // 
        // lblVoicePassword
        // 
        this.lblVoicePassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblVoicePassword.AutoSize = true;
        this.lblVoicePassword.Location = new System.Drawing.Point(109, 321);
        this.lblVoicePassword.Name = ResourceStrings.ResolveString(281339444);
        this.lblVoicePassword.Size = new System.Drawing.Size(89, 12);
        this.lblVoicePassword.TabIndex = 36;
        this.lblVoicePassword.Text = ResourceStrings.ResolveString(281339438);
        // 
        // txtVoicePassword
        // 
        this.txtVoicePassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtVoicePassword.Location = new System.Drawing.Point(206, 317);
        this.txtVoicePassword.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.txtVoicePassword.MaxLength = 10;
        this.txtVoicePassword.Name = ResourceStrings.ResolveString(281339841);
        this.txtVoicePassword.PasswordFixedLength = false;
        this.txtVoicePassword.PasswordType = (BFDX.Windows.Forms.PasswordTypes)1;
        this.txtVoicePassword.ShortcutsEnabled = false;
        this.txtVoicePassword.Size = new System.Drawing.Size(128, 21);
        this.txtVoicePassword.TabIndex = 37;
        this.txtVoicePassword.UseSystemPasswordChar = true;
        this.txtVoicePassword.Leave += new System.EventHandler(this.txtVoicePassword_Leave);
        // 
        // lblTitle
        // 
        this.lblTitle.AutoSize = true;
        this.lblTitle.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tableLayoutPanel.SetColumnSpan(this.lblTitle, 2);
        this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblTitle.Font = new System.Drawing.Font(ResourceStrings.ResolveString(281339035), 15.75F, System.Drawing.FontStyle.Bold);
        this.lblTitle.Location = new System.Drawing.Point(0, 0);
        this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
        this.lblTitle.Name = ResourceStrings.ResolveString(281339899);
        this.lblTitle.Size = new System.Drawing.Size(403, 25);
        this.lblTitle.TabIndex = 38;
        this.lblTitle.Text = ResourceStrings.ResolveString(281339799);
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // nudIndividualHang
        // 
        this.nudIndividualHang.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudIndividualHang.Arithmetic = true;
        this.nudIndividualHang.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.nudIndividualHang.Location = new System.Drawing.Point(206, 264);
        this.nudIndividualHang.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudIndividualHang.Maximum = new decimal(new int[] { 7000, 0, 0, 0 });
        this.nudIndividualHang.MaximumText = null;
        this.nudIndividualHang.MinimumText = string.Empty;
        this.nudIndividualHang.Name = ResourceStrings.ResolveString(281339786);
        this.nudIndividualHang.Size = new System.Drawing.Size(128, 21);
        this.nudIndividualHang.TabIndex = 39;
        this.nudIndividualHang.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        // 
        // lblSegment5
        // 
        this.lblSegment5.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSegment5.AutoSize = true;
        this.lblSegment5.Location = new System.Drawing.Point(145, 52);
        this.lblSegment5.Name = ResourceStrings.ResolveString(281339815);
        this.lblSegment5.Size = new System.Drawing.Size(53, 12);
        this.lblSegment5.TabIndex = 40;
        this.lblSegment5.Text = ResourceStrings.ResolveString(281339733);
        // 
        // nudSegment5
        // 
        this.nudSegment5.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudSegment5.Arithmetic = true;
        this.nudSegment5.Location = new System.Drawing.Point(206, 48);
        this.nudSegment5.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudSegment5.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
        this.nudSegment5.MaximumText = null;
        this.nudSegment5.MinimumText = null;
        this.nudSegment5.Name = ResourceStrings.ResolveString(281339716);
        this.nudSegment5.Size = new System.Drawing.Size(128, 21);
        this.nudSegment5.TabIndex = 44;
        this.nudSegment5.Value = new decimal(new int[] { 120, 0, 0, 0 });
        // 
        // lblSegment4
        // 
        this.lblSegment4.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSegment4.AutoSize = true;
        this.lblSegment4.Location = new System.Drawing.Point(145, 79);
        this.lblSegment4.Name = ResourceStrings.ResolveString(281339764);
        this.lblSegment4.Size = new System.Drawing.Size(53, 12);
        this.lblSegment4.TabIndex = 45;
        this.lblSegment4.Text = ResourceStrings.ResolveString(281339748);
        // 
        // nudSegment4
        // 
        this.nudSegment4.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudSegment4.Arithmetic = true;
        this.nudSegment4.Location = new System.Drawing.Point(206, 75);
        this.nudSegment4.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudSegment4.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudSegment4.MaximumText = null;
        this.nudSegment4.MinimumText = null;
        this.nudSegment4.Name = ResourceStrings.ResolveString(281339675);
        this.nudSegment4.Size = new System.Drawing.Size(128, 21);
        this.nudSegment4.TabIndex = 46;
        this.nudSegment4.Value = new decimal(new int[] { 31, 0, 0, 0 });
        // 
        // lblSegment3
        // 
        this.lblSegment3.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSegment3.AutoSize = true;
        this.lblSegment3.Location = new System.Drawing.Point(145, 106);
        this.lblSegment3.Name = ResourceStrings.ResolveString(281339659);
        this.lblSegment3.Size = new System.Drawing.Size(53, 12);
        this.lblSegment3.TabIndex = 47;
        this.lblSegment3.Text = ResourceStrings.ResolveString(281339683);
        // 
        // nudSegment3
        // 
        this.nudSegment3.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudSegment3.Arithmetic = true;
        this.nudSegment3.Location = new System.Drawing.Point(206, 102);
        this.nudSegment3.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudSegment3.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudSegment3.MaximumText = null;
        this.nudSegment3.MinimumText = null;
        this.nudSegment3.Name = ResourceStrings.ResolveString(281338066);
        this.nudSegment3.Size = new System.Drawing.Size(128, 21);
        this.nudSegment3.TabIndex = 48;
        this.nudSegment3.Value = new decimal(new int[] { 31, 0, 0, 0 });
        // 
        // lblSegment2
        // 
        this.lblSegment2.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSegment2.AutoSize = true;
        this.lblSegment2.Location = new System.Drawing.Point(145, 133);
        this.lblSegment2.Name = ResourceStrings.ResolveString(281338058);
        this.lblSegment2.Size = new System.Drawing.Size(53, 12);
        this.lblSegment2.TabIndex = 49;
        this.lblSegment2.Text = ResourceStrings.ResolveString(281338110);
        // 
        // nudSegment2
        // 
        this.nudSegment2.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nudSegment2.Arithmetic = true;
        this.nudSegment2.Location = new System.Drawing.Point(206, 129);
        this.nudSegment2.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudSegment2.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
        this.nudSegment2.MaximumText = null;
        this.nudSegment2.MinimumText = null;
        this.nudSegment2.Name = ResourceStrings.ResolveString(281338093);
        this.nudSegment2.Size = new System.Drawing.Size(128, 21);
        this.nudSegment2.TabIndex = 50;
        this.nudSegment2.Value = new decimal(new int[] { 28, 0, 0, 0 });
        // 
        // lblDeviceId
        // 
        this.lblDeviceId.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDeviceId.AutoSize = true;
        this.lblDeviceId.Location = new System.Drawing.Point(145, 160);
        this.lblDeviceId.Name = ResourceStrings.ResolveString(281337985);
        this.lblDeviceId.Size = new System.Drawing.Size(53, 12);
        this.lblDeviceId.TabIndex = 0;
        this.lblDeviceId.Text = ResourceStrings.ResolveString(281338036);
        // 
        // nudDeviceId
        // 
        this.nudDeviceId.Arithmetic = true;
        this.nudDeviceId.Location = new System.Drawing.Point(206, 156);
        this.nudDeviceId.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudDeviceId.Maximum = new decimal(new int[] { 479, 0, 0, 0 });
        this.nudDeviceId.MaximumText = null;
        this.nudDeviceId.MinimumText = null;
        this.nudDeviceId.Name = ResourceStrings.ResolveString(281338027);
        this.nudDeviceId.Size = new System.Drawing.Size(128, 21);
        this.nudDeviceId.TabIndex = 33;
        this.nudDeviceId.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // DeviceSettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = ResourceStrings.ResolveString(281337950);
        this.Size = new System.Drawing.Size(403, 452);
        this.Load += new System.EventHandler(this.DeviceSettingsPanel_Load);
        this.Validated += new System.EventHandler(this.DeviceSettingsPanel_Validated);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudGroupHang)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudRepeaterId)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAwakeTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudIndividualHang)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudSegment2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudDeviceId)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion 组件设计器生成的代码
}
