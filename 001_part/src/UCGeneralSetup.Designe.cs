partial class DeviceSettingsControl
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer component container only on explicit disposal, and only if one was
        // created.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Base disposal releases the child controls.
        base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        this.tblGeneralSetup = new System.Windows.Forms.TableLayoutPanel();
        this.lblGeneralMsg = new System.Windows.Forms.Label();
        this.nudVoiceLevel = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblDeviceName = new System.Windows.Forms.Label();
        this.txtDeviceName = new System.Windows.Forms.TextBox();
        this.lblLanguageType = new System.Windows.Forms.Label();
        this.cbLanguageType = new System.Windows.Forms.ComboBox();
        this.lblEncrytionMsg = new System.Windows.Forms.Label();
        this.lblPowerSava = new System.Windows.Forms.Label();
        this.lblPowerSaveMode = new System.Windows.Forms.Label();
        this.cbPowerSave = new System.Windows.Forms.ComboBox();
        this.cbDisableLed = new System.Windows.Forms.CheckBox();
        this.cbFreqShow = new System.Windows.Forms.CheckBox();
        this.cbMenuTimeOut = new System.Windows.Forms.CheckBox();
        this.cbSingleRadioContactShow = new System.Windows.Forms.CheckBox();
        this.cbReservedOption1 = new System.Windows.Forms.CheckBox();
        this.cbReservedOption2 = new System.Windows.Forms.CheckBox();
        this.lblPowerTemo = new System.Windows.Forms.Label();
        this.lblVxBeginVoltage = new System.Windows.Forms.Label();
        this.lblVoiceBroadcastMsg = new System.Windows.Forms.Label();
        this.cbDisableVoiceBroadcast = new System.Windows.Forms.CheckBox();
        this.cbSingleContactVoice = new System.Windows.Forms.CheckBox();
        this.cbAllContactVoice = new System.Windows.Forms.CheckBox();
        this.lblCallAllowType = new System.Windows.Forms.Label();
        this.cbCallAllowType = new System.Windows.Forms.ComboBox();
        this.lblLowPowerTip = new System.Windows.Forms.Label();
        this.cbLowPowerAlert = new System.Windows.Forms.CheckBox();
        this.cbVoiceMonitor = new System.Windows.Forms.CheckBox();
        this.nudVoiceDelay = new BFDX.Windows.Forms.ExNumericUpDown();
        this.nudPowerTemo = new BFDX.Windows.Forms.ExNumericUpDown();
        this.nudVxBeginVoltage = new BFDX.Windows.Forms.ExNumericUpDown();
        this.nudLowPowerTip = new BFDX.Windows.Forms.ExNumericUpDown();
        this.lblBootPwd = new System.Windows.Forms.Label();
        this.txtPassWord = new System.Windows.Forms.TextBox();
        this.lblPassWord = new System.Windows.Forms.Label();
        this.txtBootPwd = new System.Windows.Forms.TextBox();
        this.lblRemark = new System.Windows.Forms.Label();
        this.lblVrCompressionRatio = new System.Windows.Forms.Label();
        this.cbVrCompressionRatio = new System.Windows.Forms.ComboBox();
        this.lblContactRelated = new System.Windows.Forms.Label();
        this.cbContactShow = new System.Windows.Forms.ComboBox();
        this.cbVoiceRecord = new System.Windows.Forms.CheckBox();
        this.lblCallPriority = new System.Windows.Forms.Label();
        this.nudCallPriority = new BFDX.Windows.Forms.ExNumericUpDown();
        this.tblGeneralSetup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudVoiceLevel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVoiceDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudPowerTemo)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVxBeginVoltage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudLowPowerTip)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCallPriority)).BeginInit();
        this.SuspendLayout();
        // 
        // tblGeneralSetup
        // 
        this.tblGeneralSetup.AutoScroll = true;
        this.tblGeneralSetup.ColumnCount = 2;
        this.tblGeneralSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tblGeneralSetup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));

        this.tblGeneralSetup.Controls.Add(this.lblGeneralMsg, 0, 0);
        this.tblGeneralSetup.Controls.Add(this.nudVoiceLevel, 1, 6);
        this.tblGeneralSetup.Controls.Add(this.lblDeviceName, 0, 2);
        this.tblGeneralSetup.Controls.Add(this.txtDeviceName, 1, 2);
        this.tblGeneralSetup.Controls.Add(this.lblLanguageType, 0, 5);
        this.tblGeneralSetup.Controls.Add(this.cbLanguageType, 1, 5);
        this.tblGeneralSetup.Controls.Add(this.lblEncrytionMsg, 0, 6);
        this.tblGeneralSetup.Controls.Add(this.lblPowerSava, 0, 7);
        this.tblGeneralSetup.Controls.Add(this.lblPowerSaveMode, 0, 8);
        this.tblGeneralSetup.Controls.Add(this.cbPowerSave, 1, 8);
        this.tblGeneralSetup.Controls.Add(this.cbDisableLed, 0, 9);
        this.tblGeneralSetup.Controls.Add(this.cbFreqShow, 0, 10);
        this.tblGeneralSetup.Controls.Add(this.cbMenuTimeOut, 0, 11);
        this.tblGeneralSetup.Controls.Add(this.cbSingleRadioContactShow, 0, 14);
        this.tblGeneralSetup.Controls.Add(this.cbReservedOption1, 0, 15);
        this.tblGeneralSetup.Controls.Add(this.cbReservedOption2, 0, 16);
        this.tblGeneralSetup.Controls.Add(this.lblPowerTemo, 0, 17);
        this.tblGeneralSetup.Controls.Add(this.lblVxBeginVoltage, 0, 18);
        this.tblGeneralSetup.Controls.Add(this.lblVoiceBroadcastMsg, 0, 20);
        this.tblGeneralSetup.Controls.Add(this.cbDisableVoiceBroadcast, 0, 21);
        this.tblGeneralSetup.Controls.Add(this.cbSingleContactVoice, 0, 22);
        this.tblGeneralSetup.Controls.Add(this.cbAllContactVoice, 0, 23);
        this.tblGeneralSetup.Controls.Add(this.lblCallAllowType, 0, 24);
        this.tblGeneralSetup.Controls.Add(this.cbCallAllowType, 1, 24);
        this.tblGeneralSetup.Controls.Add(this.lblLowPowerTip, 0, 25);
        this.tblGeneralSetup.Controls.Add(this.cbLowPowerAlert, 0, 26);
        this.tblGeneralSetup.Controls.Add(this.cbVoiceMonitor, 0, 27);
        this.tblGeneralSetup.Controls.Add(this.nudVoiceDelay, 1, 7);
        this.tblGeneralSetup.Controls.Add(this.nudPowerTemo, 1, 17);
        this.tblGeneralSetup.Controls.Add(this.nudVxBeginVoltage, 1, 18);
        this.tblGeneralSetup.Controls.Add(this.nudLowPowerTip, 1, 25);
        this.tblGeneralSetup.Controls.Add(this.lblBootPwd, 0, 4);
        this.tblGeneralSetup.Controls.Add(this.txtPassWord, 1, 4);
        this.tblGeneralSetup.Controls.Add(this.lblPassWord, 0, 3);
        this.tblGeneralSetup.Controls.Add(this.txtBootPwd, 1, 3);
        this.tblGeneralSetup.Controls.Add(this.lblRemark, 0, 29);
        this.tblGeneralSetup.Controls.Add(this.lblVrCompressionRatio, 0, 31);
        this.tblGeneralSetup.Controls.Add(this.cbVrCompressionRatio, 1, 31);
        this.tblGeneralSetup.Controls.Add(this.lblContactRelated, 0, 12);
        this.tblGeneralSetup.Controls.Add(this.cbContactShow, 1, 12);
        this.tblGeneralSetup.Controls.Add(this.cbVoiceRecord, 0, 30);
        this.tblGeneralSetup.Controls.Add(this.lblCallPriority, 0, 13);
        this.tblGeneralSetup.Controls.Add(this.nudCallPriority, 1, 13);
        this.tblGeneralSetup.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tblGeneralSetup.Location = new System.Drawing.Point(0, 0);
        this.tblGeneralSetup.Name = "tblGeneralSetup";
        this.tblGeneralSetup.RowCount = 34;
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tblGeneralSetup.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tblGeneralSetup.Size = new System.Drawing.Size(398, 779);
        this.tblGeneralSetup.TabIndex = 0;
        this.tblGeneralSetup.Click += new System.EventHandler(this.DeviceSettingsControl_Click);
        // 
        // lblGeneralMsg
        // 
        this.lblGeneralMsg.AutoSize = true;
        this.lblGeneralMsg.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tblGeneralSetup.SetColumnSpan(this.lblGeneralMsg, 2);
        this.lblGeneralMsg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblGeneralMsg.Font = new System.Drawing.Font("SimSun", 15.75F, System.Drawing.FontStyle.Bold);
        this.lblGeneralMsg.Location = new System.Drawing.Point(0, 0);
        this.lblGeneralMsg.Margin = new System.Windows.Forms.Padding(0);
        this.lblGeneralMsg.Name = "lblGeneralMsg";
        this.lblGeneralMsg.Size = new System.Drawing.Size(398, 25);
        this.lblGeneralMsg.TabIndex = 58;
        this.lblGeneralMsg.Text = "基本设置";
        this.lblGeneralMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // nudVoiceLevel
        // 
        this.nudVoiceLevel.Arithmetic = true;
        this.nudVoiceLevel.Location = new System.Drawing.Point(204, 155);
        this.nudVoiceLevel.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudVoiceLevel.Maximum = new decimal(new int[] {
        8,
        0,
        0,
        0});
        this.nudVoiceLevel.MaximumText = null;
        this.nudVoiceLevel.MinimumText = "自动";
        this.nudVoiceLevel.Name = "nudVoiceLevel";
        this.nudVoiceLevel.Size = new System.Drawing.Size(128, 21);
        this.nudVoiceLevel.TabIndex = 32;
        // 
        // lblDeviceName
        // 
        this.lblDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblDeviceName.AutoSize = true;
        this.lblDeviceName.Location = new System.Drawing.Point(131, 52);
        this.lblDeviceName.Name = "lblDeviceName";
        this.lblDeviceName.Size = new System.Drawing.Size(65, 12);
        this.lblDeviceName.TabIndex = 0;
        this.lblDeviceName.Text = "设备名称：";
        // 
        // txtDeviceName
        // 
        this.txtDeviceName.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtDeviceName.Location = new System.Drawing.Point(204, 48);
        this.txtDeviceName.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.txtDeviceName.MaxLength = 16;
        this.txtDeviceName.Name = "txtDeviceName";
        this.txtDeviceName.Size = new System.Drawing.Size(128, 21);
        this.txtDeviceName.TabIndex = 1;
        this.txtDeviceName.Leave += new System.EventHandler(this.txtDeviceName_Leave);
        this.txtDeviceName.Validating += new System.ComponentModel.CancelEventHandler(this.DeviceSettingsControl_Validating);
        // 
        // lblLanguageType
        // 
        this.lblLanguageType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblLanguageType.AutoSize = true;
        this.lblLanguageType.Location = new System.Drawing.Point(131, 133);
        this.lblLanguageType.Name = "lblLanguageType";
        this.lblLanguageType.Size = new System.Drawing.Size(65, 12);
        this.lblLanguageType.TabIndex = 4;
        this.lblLanguageType.Text = "语言类型：";
        // 
        // cbLanguageType
        // 
        this.cbLanguageType.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbLanguageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbLanguageType.FormattingEnabled = true;
        this.cbLanguageType.Location = new System.Drawing.Point(204, 129);
        this.cbLanguageType.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cbLanguageType.Name = "cbLanguageType";
        this.cbLanguageType.Size = new System.Drawing.Size(128, 20);
        this.cbLanguageType.TabIndex = 5;
        // 
        // lblEncrytionMsg
        // 
        this.lblEncrytionMsg.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblEncrytionMsg.AutoSize = true;
        this.lblEncrytionMsg.Location = new System.Drawing.Point(131, 159);
        this.lblEncrytionMsg.Name = "lblEncrytionMsg";
        this.lblEncrytionMsg.Size = new System.Drawing.Size(65, 12);
        this.lblEncrytionMsg.TabIndex = 6;
        this.lblEncrytionMsg.Text = "加密优先：";
        // 
        // lblPowerSava
        // 
        this.lblPowerSava.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblPowerSava.AutoSize = true;
        this.lblPowerSava.Location = new System.Drawing.Point(47, 186);
        this.lblPowerSava.Name = "lblPowerSava";
        this.lblPowerSava.Size = new System.Drawing.Size(149, 12);
        this.lblPowerSava.TabIndex = 8;
        this.lblPowerSava.Text = "发射省电模式：              ";
        // 
        // lblPowerSaveMode
        // 
        this.lblPowerSaveMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblPowerSaveMode.AutoSize = true;
        this.lblPowerSaveMode.Location = new System.Drawing.Point(131, 213);
        this.lblPowerSaveMode.Name = "lblPowerSaveMode";
        this.lblPowerSaveMode.Size = new System.Drawing.Size(65, 12);
        this.lblPowerSaveMode.TabIndex = 10;
        this.lblPowerSaveMode.Text = ResourceStrings.ResolveString(281313699);
        this.lblPowerSaveMode.Visible = false;
        // 
        // cbPowerSave
        // 
        this.cbPowerSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbPowerSave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbPowerSave.FormattingEnabled = true;
        this.cbPowerSave.Location = new System.Drawing.Point(204, 209);
        this.cbPowerSave.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cbPowerSave.Name = "cbPowerSave";
        this.cbPowerSave.Size = new System.Drawing.Size(128, 20);
        this.cbPowerSave.TabIndex = 11;
        this.cbPowerSave.Visible = false;
        // 
        // cbDisableLed
        // 
        this.cbDisableLed.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbDisableLed.AutoSize = true;
        this.cbDisableLed.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbDisableLed.Location = new System.Drawing.Point(106, 235);
        this.cbDisableLed.Name = "cbDisableLed";
        this.cbDisableLed.Size = new System.Drawing.Size(90, 16);
        this.cbDisableLed.TabIndex = 12;
        this.cbDisableLed.Text = "禁用指示灯：";
        this.cbDisableLed.UseVisualStyleBackColor = true;
        // 
        // cbFreqShow
        // 
        this.cbFreqShow.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbFreqShow.AutoSize = true;
        this.cbFreqShow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbFreqShow.Location = new System.Drawing.Point(124, 257);
        this.cbFreqShow.Name = "cbFreqShow";
        this.cbFreqShow.Size = new System.Drawing.Size(72, 16);
        this.cbFreqShow.TabIndex = 13;
        this.cbFreqShow.Text = "频率显示：";
        this.cbFreqShow.UseVisualStyleBackColor = true;
        // 
        // cbMenuTimeOut
        // 
        this.cbMenuTimeOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbMenuTimeOut.AutoSize = true;
        this.cbMenuTimeOut.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbMenuTimeOut.Location = new System.Drawing.Point(112, 279);
        this.cbMenuTimeOut.Name = "cbMenuTimeOut";
        this.cbMenuTimeOut.Size = new System.Drawing.Size(84, 16);
        this.cbMenuTimeOut.TabIndex = 14;
        this.cbMenuTimeOut.Text = "菜单显示至发";
        this.cbMenuTimeOut.UseVisualStyleBackColor = true;
        // 
        // cbSingleRadioContactShow
        // 
        this.cbSingleRadioContactShow.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbSingleRadioContactShow.AutoSize = true;
        this.cbSingleRadioContactShow.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbSingleRadioContactShow.Location = new System.Drawing.Point(100, 354);
        this.cbSingleRadioContactShow.Name = "cbSingleRadioContactShow";
        this.cbSingleRadioContactShow.Size = new System.Drawing.Size(96, 16);
        this.cbSingleRadioContactShow.TabIndex = 15;
        this.cbSingleRadioContactShow.Text = "单呼通讯录显示：";
        this.cbSingleRadioContactShow.UseVisualStyleBackColor = true;
        this.cbSingleRadioContactShow.Visible = false;
        // 
        // cbReservedOption1
        // 
        this.cbReservedOption1.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbReservedOption1.AutoSize = true;
        this.cbReservedOption1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbReservedOption1.Location = new System.Drawing.Point(100, 376);
        this.cbReservedOption1.Name = "cbReservedOption1";
        this.cbReservedOption1.Size = new System.Drawing.Size(96, 16);
        this.cbReservedOption1.TabIndex = 16;
        this.cbReservedOption1.Text = ResourceStrings.ResolveString(281313929);
        this.cbReservedOption1.UseVisualStyleBackColor = true;
        this.cbReservedOption1.Visible = false;
        // 
        // cbReservedOption2
        // 
        this.cbReservedOption2.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbReservedOption2.AutoSize = true;
        this.cbReservedOption2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbReservedOption2.Location = new System.Drawing.Point(100, 398);
        this.cbReservedOption2.Name = "cbReservedOption2";
        this.cbReservedOption2.Size = new System.Drawing.Size(96, 16);
        this.cbReservedOption2.TabIndex = 17;
        this.cbReservedOption2.Text = ResourceStrings.ResolveString(281313881);
        this.cbReservedOption2.UseVisualStyleBackColor = true;
        this.cbReservedOption2.Visible = false;
        // 
        // lblPowerTemo
        // 
        this.lblPowerTemo.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblPowerTemo.AutoSize = true;
        this.lblPowerTemo.Location = new System.Drawing.Point(59, 424);
        this.lblPowerTemo.Name = "lblPowerTemo";
        this.lblPowerTemo.Size = new System.Drawing.Size(137, 12);
        this.lblPowerTemo.TabIndex = 18;
        this.lblPowerTemo.Text = ResourceStrings.ResolveString(281313898);
        this.lblPowerTemo.Visible = false;
        // 
        // lblVxBeginVoltage
        // 
        this.lblVxBeginVoltage.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblVxBeginVoltage.AutoSize = true;
        this.lblVxBeginVoltage.Location = new System.Drawing.Point(71, 451);
        this.lblVxBeginVoltage.Name = "lblVxBeginVoltage";
        this.lblVxBeginVoltage.Size = new System.Drawing.Size(125, 12);
        this.lblVxBeginVoltage.TabIndex = 20;
        this.lblVxBeginVoltage.Text = ResourceStrings.ResolveString(281313826);
        this.lblVxBeginVoltage.Visible = false;
        // 
        // lblVoiceBroadcastMsg
        // 
        this.lblVoiceBroadcastMsg.AutoSize = true;
        this.lblVoiceBroadcastMsg.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tblGeneralSetup.SetColumnSpan(this.lblVoiceBroadcastMsg, 2);
        this.lblVoiceBroadcastMsg.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblVoiceBroadcastMsg.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblVoiceBroadcastMsg.Location = new System.Drawing.Point(0, 491);
        this.lblVoiceBroadcastMsg.Margin = new System.Windows.Forms.Padding(0);
        this.lblVoiceBroadcastMsg.Name = "lblVoiceBroadcastMsg";
        this.lblVoiceBroadcastMsg.Size = new System.Drawing.Size(398, 30);
        this.lblVoiceBroadcastMsg.TabIndex = 22;
        this.lblVoiceBroadcastMsg.Text = ResourceStrings.ResolveString(281314269);
        this.lblVoiceBroadcastMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // cbDisableVoiceBroadcast
        // 
        this.cbDisableVoiceBroadcast.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbDisableVoiceBroadcast.AutoSize = true;
        this.cbDisableVoiceBroadcast.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbDisableVoiceBroadcast.Location = new System.Drawing.Point(124, 524);
        this.cbDisableVoiceBroadcast.Name = "cbDisableVoiceBroadcast";
        this.cbDisableVoiceBroadcast.Size = new System.Drawing.Size(72, 16);
        this.cbDisableVoiceBroadcast.TabIndex = 23;
        this.cbDisableVoiceBroadcast.Text = ResourceStrings.ResolveString(281314277);
        this.cbDisableVoiceBroadcast.UseVisualStyleBackColor = true;
        this.cbDisableVoiceBroadcast.CheckedChanged += new System.EventHandler(this.cbDisableVoiceBroadcast_CheckedChanged);
        // 
        // cbSingleContactVoice
        // 
        this.cbSingleContactVoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbSingleContactVoice.AutoSize = true;
        this.cbSingleContactVoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbSingleContactVoice.Location = new System.Drawing.Point(124, 546);
        this.cbSingleContactVoice.Name = "cbSingleContactVoice";
        this.cbSingleContactVoice.Size = new System.Drawing.Size(72, 16);
        this.cbSingleContactVoice.TabIndex = 24;
        this.cbSingleContactVoice.Text = ResourceStrings.ResolveString(281314185);
        this.cbSingleContactVoice.UseVisualStyleBackColor = true;
        // 
        // cbAllContactVoice
        // 
        this.cbAllContactVoice.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbAllContactVoice.AutoSize = true;
        this.cbAllContactVoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbAllContactVoice.Location = new System.Drawing.Point(100, 568);
        this.cbAllContactVoice.Name = "cbAllContactVoice";
        this.cbAllContactVoice.Size = new System.Drawing.Size(96, 16);
        this.cbAllContactVoice.TabIndex = 25;
        this.cbAllContactVoice.Text = ResourceStrings.ResolveString(281314135);
        this.cbAllContactVoice.UseVisualStyleBackColor = true;
        // 
        // lblCallAllowType
        // 
        this.lblCallAllowType.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblCallAllowType.AutoSize = true;
        this.lblCallAllowType.Location = new System.Drawing.Point(83, 594);
        this.lblCallAllowType.Name = "lblCallAllowType";
        this.lblCallAllowType.Size = new System.Drawing.Size(113, 12);
        this.lblCallAllowType.TabIndex = 26;
        this.lblCallAllowType.Text = ResourceStrings.ResolveString(281314146);
        // 
        // cbCallAllowType
        // 
        this.cbCallAllowType.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbCallAllowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbCallAllowType.FormattingEnabled = true;
        this.cbCallAllowType.Location = new System.Drawing.Point(204, 590);
        this.cbCallAllowType.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cbCallAllowType.Name = "cbCallAllowType";
        this.cbCallAllowType.Size = new System.Drawing.Size(128, 20);
        this.cbCallAllowType.TabIndex = 27;
        // 
        // lblLowPowerTip
        // 
        this.lblLowPowerTip.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblLowPowerTip.AutoSize = true;
        this.lblLowPowerTip.Location = new System.Drawing.Point(23, 620);
        this.lblLowPowerTip.Name = "lblLowPowerTip";
        this.lblLowPowerTip.Size = new System.Drawing.Size(173, 12);
        this.lblLowPowerTip.TabIndex = 28;
        this.lblLowPowerTip.Text = "增强VOX语音灵敏度：             ";
        this.lblLowPowerTip.Visible = false;
        // 
        // cbLowPowerAlert
        // 
        this.cbLowPowerAlert.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbLowPowerAlert.AutoSize = true;
        this.cbLowPowerAlert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbLowPowerAlert.Location = new System.Drawing.Point(124, 643);
        this.cbLowPowerAlert.Name = "cbLowPowerAlert";
        this.cbLowPowerAlert.Size = new System.Drawing.Size(72, 16);
        this.cbLowPowerAlert.TabIndex = 30;
        this.cbLowPowerAlert.Text = "低电提示：";
        this.cbLowPowerAlert.UseVisualStyleBackColor = true;
        // 
        // cbVoiceMonitor
        // 
        this.cbVoiceMonitor.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbVoiceMonitor.AutoSize = true;
        this.cbVoiceMonitor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbVoiceMonitor.Location = new System.Drawing.Point(4, 665);
        this.cbVoiceMonitor.Name = "cbVoiceMonitor";
        this.cbVoiceMonitor.Size = new System.Drawing.Size(192, 16);
        this.cbVoiceMonitor.TabIndex = 31;
        this.cbVoiceMonitor.Text = "专用解码正确提示：";
        this.cbVoiceMonitor.UseVisualStyleBackColor = true;
        // 
        // nudVoiceDelay
        // 
        this.nudVoiceDelay.Arithmetic = true;
        this.nudVoiceDelay.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.nudVoiceDelay.Location = new System.Drawing.Point(204, 182);
        this.nudVoiceDelay.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudVoiceDelay.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.nudVoiceDelay.MaximumText = null;
        this.nudVoiceDelay.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.nudVoiceDelay.MinimumText = "";
        this.nudVoiceDelay.Name = "nudVoiceDelay";
        this.nudVoiceDelay.Size = new System.Drawing.Size(131, 21);
        this.nudVoiceDelay.TabIndex = 61;
        this.nudVoiceDelay.Value = new decimal(new int[] {
        500,
        0,
        0,
        0});
        // 
        // nudPowerTemo
        // 
        this.nudPowerTemo.Arithmetic = true;
        this.nudPowerTemo.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.nudPowerTemo.Location = new System.Drawing.Point(204, 420);
        this.nudPowerTemo.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudPowerTemo.Maximum = new decimal(new int[] {
        120,
        0,
        0,
        0});
        this.nudPowerTemo.MaximumText = null;
        this.nudPowerTemo.Minimum = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.nudPowerTemo.MinimumText = "";
        this.nudPowerTemo.Name = "nudPowerTemo";
        this.nudPowerTemo.Size = new System.Drawing.Size(131, 21);
        this.nudPowerTemo.TabIndex = 62;
        this.nudPowerTemo.Value = new decimal(new int[] {
        10,
        0,
        0,
        0});
        this.nudPowerTemo.Visible = false;
        // 
        // nudVxBeginVoltage
        // 
        this.nudVxBeginVoltage.Arithmetic = true;
        this.nudVxBeginVoltage.Increment = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.nudVxBeginVoltage.Location = new System.Drawing.Point(204, 447);
        this.nudVxBeginVoltage.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudVxBeginVoltage.Maximum = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        this.nudVxBeginVoltage.MaximumText = null;
        this.nudVxBeginVoltage.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.nudVxBeginVoltage.MinimumText = "";
        this.nudVxBeginVoltage.Name = "nudVxBeginVoltage";
        this.nudVxBeginVoltage.Size = new System.Drawing.Size(131, 21);
        this.nudVxBeginVoltage.TabIndex = 63;
        this.nudVxBeginVoltage.Value = new decimal(new int[] {
        500,
        0,
        0,
        0});
        this.nudVxBeginVoltage.Visible = false;
        // 
        // nudLowPowerTip
        // 
        this.nudLowPowerTip.Arithmetic = true;
        this.nudLowPowerTip.Increment = new decimal(new int[] {
        5,
        0,
        0,
        0});
        this.nudLowPowerTip.Location = new System.Drawing.Point(204, 616);
        this.nudLowPowerTip.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudLowPowerTip.Maximum = new decimal(new int[] {
        635,
        0,
        0,
        0});
        this.nudLowPowerTip.MaximumText = null;
        this.nudLowPowerTip.MinimumText = "";
        this.nudLowPowerTip.Name = "nudLowPowerTip";
        this.nudLowPowerTip.Size = new System.Drawing.Size(131, 21);
        this.nudLowPowerTip.TabIndex = 64;
        this.nudLowPowerTip.Value = new decimal(new int[] {
        120,
        0,
        0,
        0});
        this.nudLowPowerTip.Visible = false;
        // 
        // lblBootPwd
        // 
        this.lblBootPwd.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblBootPwd.AutoSize = true;
        this.lblBootPwd.Location = new System.Drawing.Point(131, 106);
        this.lblBootPwd.Name = "lblBootPwd";
        this.lblBootPwd.Size = new System.Drawing.Size(65, 12);
        this.lblBootPwd.TabIndex = 2;
        this.lblBootPwd.Text = "开机密码：";
        // 
        // txtPassWord
        // 
        this.txtPassWord.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtPassWord.Location = new System.Drawing.Point(204, 102);
        this.txtPassWord.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.txtPassWord.MaxLength = 6;
        this.txtPassWord.Name = "txtPassWord";
        this.txtPassWord.PasswordChar = '*';
        this.txtPassWord.Size = new System.Drawing.Size(128, 21);
        this.txtPassWord.TabIndex = 3;
        this.txtPassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassWord_KeyPress);
        this.txtPassWord.Leave += new System.EventHandler(this.uwdName_Leave);
        // 
        // lblPassWord
        // 
        this.lblPassWord.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblPassWord.AutoSize = true;
        this.lblPassWord.Location = new System.Drawing.Point(131, 79);
        this.lblPassWord.Name = "lblPassWord";
        this.lblPassWord.Size = new System.Drawing.Size(65, 12);
        this.lblPassWord.TabIndex = 59;
        this.lblPassWord.Text = "开机密码：";
        // 
        // txtBootPwd
        // 
        this.txtBootPwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.txtBootPwd.Location = new System.Drawing.Point(204, 75);
        this.txtBootPwd.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.txtBootPwd.MaxLength = 8;
        this.txtBootPwd.Name = "txtBootPwd";
        this.txtBootPwd.PasswordChar = '*';
        this.txtBootPwd.Size = new System.Drawing.Size(128, 21);
        this.txtBootPwd.TabIndex = 60;
        // 
        // lblRemark
        // 
        this.lblRemark.AutoSize = true;
        this.lblRemark.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tblGeneralSetup.SetColumnSpan(this.lblRemark, 2);
        this.lblRemark.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblRemark.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblRemark.Location = new System.Drawing.Point(0, 704);
        this.lblRemark.Margin = new System.Windows.Forms.Padding(0);
        this.lblRemark.Name = "lblRemark";
        this.lblRemark.Size = new System.Drawing.Size(398, 30);
        this.lblRemark.TabIndex = 65;
        this.lblRemark.Text = ResourceStrings.ResolveString(281320882);
        this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lblVrCompressionRatio
        // 
        this.lblVrCompressionRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblVrCompressionRatio.AutoSize = true;
        this.lblVrCompressionRatio.Location = new System.Drawing.Point(119, 763);
        this.lblVrCompressionRatio.Name = "lblVrCompressionRatio";
        this.lblVrCompressionRatio.Size = new System.Drawing.Size(77, 12);
        this.lblVrCompressionRatio.TabIndex = 66;
        this.lblVrCompressionRatio.Text = ResourceStrings.ResolveString(281320792);
        // 
        // cbVrCompressionRatio
        // 
        this.cbVrCompressionRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbVrCompressionRatio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbVrCompressionRatio.FormattingEnabled = true;
        this.cbVrCompressionRatio.Location = new System.Drawing.Point(204, 759);
        this.cbVrCompressionRatio.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cbVrCompressionRatio.Name = "cbVrCompressionRatio";
        this.cbVrCompressionRatio.Size = new System.Drawing.Size(128, 20);
        this.cbVrCompressionRatio.TabIndex = 67;
        // 
        // lblContactRelated
        // 
        this.lblContactRelated.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblContactRelated.AutoSize = true;
        this.lblContactRelated.Location = new System.Drawing.Point(95, 305);
        this.lblContactRelated.Name = "lblContactRelated";
        this.lblContactRelated.Size = new System.Drawing.Size(101, 12);
        this.lblContactRelated.TabIndex = 68;
        this.lblContactRelated.Text = ResourceStrings.ResolveString(281320710);
        // 
        // cbContactShow
        // 
        this.cbContactShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cbContactShow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbContactShow.FormattingEnabled = true;
        this.cbContactShow.Location = new System.Drawing.Point(204, 301);
        this.cbContactShow.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.cbContactShow.Name = "cbContactShow";
        this.cbContactShow.Size = new System.Drawing.Size(128, 20);
        this.cbContactShow.TabIndex = 69;
        // 
        // cbVoiceRecord
        // 
        this.cbVoiceRecord.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cbVoiceRecord.AutoSize = true;
        this.cbVoiceRecord.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cbVoiceRecord.Location = new System.Drawing.Point(148, 737);
        this.cbVoiceRecord.Name = "cbVoiceRecord";
        this.cbVoiceRecord.Size = new System.Drawing.Size(48, 16);
        this.cbVoiceRecord.TabIndex = 70;
        this.cbVoiceRecord.Text = ResourceStrings.ResolveString(281320882);
        this.cbVoiceRecord.UseVisualStyleBackColor = true;
        // 
        // lblCallPriority
        // 
        this.lblCallPriority.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblCallPriority.AutoSize = true;
        this.lblCallPriority.Location = new System.Drawing.Point(107, 331);
        this.lblCallPriority.Name = "lblCallPriority";
        this.lblCallPriority.Size = new System.Drawing.Size(89, 12);
        this.lblCallPriority.TabIndex = 71;
        this.lblCallPriority.Text = "呼叫优先级：";
        this.lblCallPriority.Visible = false;
        // 
        // nudCallPriority
        // 
        this.nudCallPriority.Arithmetic = true;
        this.nudCallPriority.Location = new System.Drawing.Point(204, 327);
        this.nudCallPriority.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.nudCallPriority.Maximum = new decimal(new int[] {
        3,
        0,
        0,
        0});
        this.nudCallPriority.MaximumText = null;
        this.nudCallPriority.MinimumText = "";
        this.nudCallPriority.Name = "nudCallPriority";
        this.nudCallPriority.Size = new System.Drawing.Size(131, 21);
        this.nudCallPriority.TabIndex = 72;
        this.nudCallPriority.Visible = false;
        // 
        // DeviceSettingsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.tblGeneralSetup);
        this.Name = "DeviceSettingsControl";
        this.Size = new System.Drawing.Size(398, 779);
        this.Load += new System.EventHandler(this.DeviceSettingsControl_Load);
        this.Validated += new System.EventHandler(this.DeviceSettingsControl_Validated);
        this.tblGeneralSetup.ResumeLayout(false);
        this.tblGeneralSetup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nudVoiceLevel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVoiceDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudPowerTemo)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudVxBeginVoltage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudLowPowerTip)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudCallPriority)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Two-column, 34-row table that hosts every control; rows left empty at runtime collapse when
    /// their auto-sized contents are hidden.
    /// </summary>
    private System.Windows.Forms.TableLayoutPanel tblGeneralSetup;
    private System.Windows.Forms.Label lblDeviceName;
    private System.Windows.Forms.TextBox txtDeviceName;
    private System.Windows.Forms.Label lblBootPwd;
    /// <summary>
    /// Placed in row 4 beside lblBootPwd. It accepts at most six digits, and SetInfo stores it in
    /// ucnPassword.
    /// </summary>
    private System.Windows.Forms.TextBox txtPassWord;
    private System.Windows.Forms.Label lblLanguageType;
    private System.Windows.Forms.ComboBox cbLanguageType;
    private System.Windows.Forms.Label lblEncrytionMsg;
    private System.Windows.Forms.Label lblPowerSava;
    private System.Windows.Forms.Label lblPowerSaveMode;
    private System.Windows.Forms.ComboBox cbPowerSave;
    private System.Windows.Forms.CheckBox cbDisableLed;
    private System.Windows.Forms.CheckBox cbFreqShow;
    private System.Windows.Forms.CheckBox cbMenuTimeOut;
    private System.Windows.Forms.CheckBox cbSingleRadioContactShow;
    private System.Windows.Forms.CheckBox cbReservedOption1;
    private System.Windows.Forms.CheckBox cbReservedOption2;
    private System.Windows.Forms.Label lblPowerTemo;
    private System.Windows.Forms.Label lblVxBeginVoltage;
    private System.Windows.Forms.Label lblVoiceBroadcastMsg;
    private System.Windows.Forms.CheckBox cbDisableVoiceBroadcast;
    private System.Windows.Forms.CheckBox cbSingleContactVoice;
    private System.Windows.Forms.CheckBox cbAllContactVoice;
    private System.Windows.Forms.Label lblCallAllowType;
    private System.Windows.Forms.ComboBox cbCallAllowType;
    private System.Windows.Forms.Label lblLowPowerTip;
    private System.Windows.Forms.CheckBox cbLowPowerAlert;
    private System.Windows.Forms.CheckBox cbVoiceMonitor;
    /// <summary>
    /// Maximum 8; when at its minimum it shows MinimumText instead of the number.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown nudVoiceLevel;
    private System.Windows.Forms.Label lblGeneralMsg;
    private System.Windows.Forms.Label lblPassWord;
    /// <summary>
    /// Placed in row 3 beside lblPassWord, with MaxLength 8. Its text goes to Set_BootPwd instead
    /// of the parameter struct.
    /// </summary>
    private System.Windows.Forms.TextBox txtBootPwd;
    /// <summary>
    /// Range 500..10000 in steps of 500, matching the 500 factor used when loading and saving.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown nudVoiceDelay;
    private BFDX.Windows.Forms.ExNumericUpDown nudPowerTemo;
    private BFDX.Windows.Forms.ExNumericUpDown nudVxBeginVoltage;
    /// <summary>
    /// Maximum 635 in steps of 5, matching the factor 5 used for ucLowPowerTip.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown nudLowPowerTip;
    private System.Windows.Forms.Label lblRemark;
    private System.Windows.Forms.Label lblVrCompressionRatio;
    /// <summary>
    /// Data-bound to GetVR's items; the selected key is the stored ratio.
    /// </summary>
    private System.Windows.Forms.ComboBox cbVrCompressionRatio;
    private System.Windows.Forms.Label lblContactRelated;
    private System.Windows.Forms.ComboBox cbContactShow;
    private System.Windows.Forms.CheckBox cbVoiceRecord;
    private System.Windows.Forms.Label lblCallPriority;
    /// <summary>
    /// Maximum 3, and visible only for the standard model.
    /// </summary>
    private BFDX.Windows.Forms.ExNumericUpDown nudCallPriority;
}
