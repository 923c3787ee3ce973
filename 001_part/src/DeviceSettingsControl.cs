/*
 * Edits the device's general parameters: it loads them from the hosting MainForm's DeviceConfig,
 * shows them in localized controls, and writes them back. The constructor localizes the captions.
 * On Load, the device model is looked up, then Init_Limt fills the drop-down lists and shows or
 * hides rows for that model, and then Init_Value copies the stored bytes into the controls. When
 * the control's Validated event fires, SetInfo rebuilds the parameter struct from the controls and
 * hands it back to DeviceConfig, along with the boot password. Drop-down positions, checkbox
 * states and scaled numbers map one-to-one onto byte fields, so list order and scale factors must
 * match in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX_Common;
using DM037.Model;

public sealed partial class DeviceSettingsControl : UserControl
{
    /// <summary>
    /// Owner window passed to the error box in uwdName_Leave; the name check in
    /// DeviceSettingsControl_Validating uses ParentForm instead.
    /// </summary>
    private Form frmMain;

    /// <summary>
    /// Device model, assigned only in DeviceSettingsControl_Load. Init_Limt, Init_Value and SetInfo
    /// all read its ModelCode, so none of them can run before Load.
    /// </summary>
    private Model _Model;
    /// <summary>
    /// Instance used for the model lookup and for the string and value conversions; the
    /// LanguageList used for captions is static on ChannelService.
    /// </summary>
    private ChannelService _ChannelService = new ChannelService();

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="frmMain"></param>
    public DeviceSettingsControl(Form frmMain)
    {
        this.frmMain = frmMain;

        // Must come before InitLimit, because InitLimit sets properties on the controls created
        // here.
        InitializeComponent();

        // Only captions and fixed hiding happen here, because they need no device data.
        // Model-specific setup waits for Load, when the parent form is reachable.
        this.InitLimit();
    }

    #region 控件事件

    /// <summary>
    /// DeviceSettingsControl窗体加载完成事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeviceSettingsControl_Load(object sender, EventArgs e)
    {
        // Casts ParentForm to MainForm, which throws if the control is hosted by any other form
        // type. The model code is taken from the device info block and resolved to the Model that
        // drives every model check below.
        this._Model = this._ChannelService.GetModel(this._ChannelService.GetModelCode(((MainForm)this.ParentForm).DeviceConfig.GetDeviceParameters().ucDeviceInfo));

        // Runs before Init_Value because the drop-down lists must be filled first. Setting
        // SelectedIndex on an empty ComboBox throws ArgumentOutOfRangeException.
        this.Init_Limt();

        this.Init_Value();
    }

    /// <summary>
    /// Sets every caption by looking up LanguageList with the resolved resource key, and hides two
    /// rows for every model. Init_Limt hides more rows per model later.
    /// </summary>
    private void InitLimit()
    {
        // Hidden here whatever the model is, and never made visible again by the shown code.
        // SetInfo still writes nudVoiceLevel's value back.
        this.lblEncrytionMsg.Visible = false;
        this.nudVoiceLevel.Visible = false;

        this.lblPowerSava.Visible = false;
        this.nudVoiceDelay.Visible = false;

        this.lblGeneralMsg.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314944)];

        this.lblDeviceName.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314957)];
        this.lblBootPwd.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315002)];
        this.lblPassWord.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314983)];
        this.lblLanguageType.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314988)];
        this.lblEncrytionMsg.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314905)];
        this.lblPowerSava.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314886)];
        this.lblPowerSaveMode.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314931)];
        this.cbDisableLed.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314936)];
        this.cbFreqShow.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314917)];
        this.cbMenuTimeOut.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314834)];
        this.lblContactRelated.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314847)];
        this.cbSingleRadioContactShow.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314820)];
        this.cbReservedOption1.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314865)];
        this.cbReservedOption2.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314878)];
        this.lblPowerTemo.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281314859)];
        this.lblVxBeginVoltage.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315280)];
        this.lblVoiceBroadcastMsg.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315293)];
        this.cbDisableVoiceBroadcast.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315274)];
        this.cbSingleContactVoice.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315319)];
        this.cbAllContactVoice.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315324)];
        this.lblCallAllowType.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315305)];
        this.lblLowPowerTip.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315222)];
        this.cbLowPowerAlert.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315203)];
        this.cbVoiceMonitor.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315208)];

        // Text shown instead of the number when nudVoiceLevel is at its minimum; Init_Value
        // applies it.
        this.nudVoiceLevel.MinimumText = ChannelService.LanguageList[ResourceStrings.ResolveString(281345437)];

        this.lblRemark.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315253)];
        // Uses the same key as lblRemark on the line above, so the section header and the checkbox
        // show the same text.
        this.cbVoiceRecord.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315253)];
        this.lblVrCompressionRatio.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315234)];
        this.lblCallPriority.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281315247)];
    }

    /// <summary>
    /// 窗体数据保存
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeviceSettingsControl_Validated(object sender, EventArgs e)
    {
        // Runs only after validation has not been cancelled, so every field is written back
        // together whenever the control is validated.
        this.SetInfo();
    }

    /// <summary>
    /// 点击面板时选中面板
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeviceSettingsControl_Click(object sender, EventArgs e)
    {
        // Wired to the layout panel's Click event in InitializeComponent.
        this.tblGeneralSetup.Select();
    }

    /// <summary>
    /// 初始化下列表的数据
    /// </summary>
    private void Init_Limt()
    {
        //省电模式
        this.cbPowerSave.Items.Clear();
        // Item order is the stored encoding: SetInfo saves SelectedIndex as ucPowerSave and
        // Init_Value restores it the same way. Inserting or reordering items changes what existing
        // stored bytes mean.
        this.cbPowerSave.Items.AddRange(new object[] {
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315156)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315137)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315150)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315195)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315168)]});

        //接听类型
        this.cbCallAllowType.Items.Clear();
        // Index-encoded like the power-save list; position 0..3 is stored as ucCallAllowTpye.
        this.cbCallAllowType.Items.AddRange(new object[] {
            ChannelService.LanguageList[ResourceStrings.ResolveString(281316998)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281317048)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315181)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281317043)]});

        //单呼通讯录显示
        this.cbContactShow.Items.Clear();
        // Position 0..2 is stored as ucContactShow.
        this.cbContactShow.Items.AddRange(new object[] {
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315098)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315079)],
            ChannelService.LanguageList[ResourceStrings.ResolveString(281315084)]});

        //声码压缩比
        this.LoadVRDataTable();

        // The extended model hides most rows. The hidden controls keep their loaded values, and
        // SetInfo still writes them back unchanged.
        if (this._Model.ModelCode == ChannelService.ExtendedModel.ModelCode)
        {
            this.lblBootPwd.Visible = false;
            this.txtPassWord.Visible = false;

            this.lblEncrytionMsg.Visible = false;
            this.nudVoiceLevel.Visible = false;

            this.lblPowerSava.Visible = false;
            this.nudVoiceDelay.Visible = false;

            this.lblPowerSaveMode.Visible = false;
            this.cbPowerSave.Visible = false;

            this.cbSingleRadioContactShow.Visible = false;
            this.cbReservedOption1.Visible = false;
            this.cbReservedOption2.Visible = false;

            this.lblPowerTemo.Visible = false;
            this.nudPowerTemo.Visible = false;

            this.lblVxBeginVoltage.Visible = false;
            this.nudVxBeginVoltage.Visible = false;

            this.cbAllContactVoice.Visible = false;

            this.lblCallAllowType.Visible = false;
            this.cbCallAllowType.Visible = false;

            this.lblLowPowerTip.Visible = false;
            this.nudLowPowerTip.Visible = false;

            this.cbLowPowerAlert.Visible = false;
            this.cbVoiceMonitor.Visible = false;

            this.lblRemark.Visible = false;

            this.lblVrCompressionRatio.Visible = false;
            this.cbVrCompressionRatio.Visible = false;

            this.lblContactRelated.Visible = false;
            this.cbContactShow.Visible = false;

            this.cbVoiceRecord.Visible = false;
        }

        // The two models get different language lists, and ucLanguageType stores only the index
        // into whichever list was loaded. Call priority is shown only for the standard model,
        // which matches the model checks in Init_Value and SetInfo.
        if (this._Model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            this.cbLanguageType.Items.Clear();
            this.cbLanguageType.Items.AddRange(new object[] {
                ChannelService.LanguageList[ResourceStrings.ResolveString(281315129)],
                ChannelService.LanguageList[ResourceStrings.ResolveString(281315110)]});

            this.lblCallPriority.Visible = true;
            this.nudCallPriority.Visible = true;
        }
        else
        {
            this.cbLanguageType.Items.Clear();
            this.cbLanguageType.Items.AddRange(new object[] {
                ChannelService.LanguageList[ResourceStrings.ResolveString(281313491)],
                ChannelService.LanguageList[ResourceStrings.ResolveString(281315129)]});

            this.lblCallPriority.Visible = false;
            this.nudCallPriority.Visible = false;
        }
    }

    /// <summary>
    /// 初始化所有数据
    /// </summary>
    private void Init_Value()
    {
        // The device name is stored as a byte array and converted to a string for display; SetInfo
        // converts it back with a 33-byte limit.
        this.txtDeviceName.Text = this._ChannelService.ConvertNTStringToGB2312String(((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucnDeviceName);

        this.txtPassWord.Text = this._ChannelService.ConvertNTStringToPassword(((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucnPassword);
        // The stored byte is used directly as the list index, so it must be below the item count
        // loaded by Init_Limt.
        this.cbLanguageType.SelectedIndex = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucLanguageType;

        this.nudVoiceLevel.Value = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucVoiceLevel;
        // The boot password box is filled only when DeviceConfig has a non-empty value; otherwise
        // it keeps its current text.
        if (!string.IsNullOrEmpty(((MainForm)this.ParentForm).DeviceConfig.Get_BootPwd()))
        {
            this.txtBootPwd.Text = ((MainForm)this.ParentForm).DeviceConfig.Get_BootPwd();
        }
        // At the minimum, the localized MinimumText replaces the number shown.
        if (this.nudVoiceLevel.Value == this.nudVoiceLevel.Minimum)
        {
            this.nudVoiceLevel.Text = this.nudVoiceLevel.MinimumText;
        }

        // The stored byte is scaled for display with factor 500, which matches this control's
        // Increment of 500. SetInfo reverses it with ToStoredValue and the same factor.
        this.nudVoiceDelay.Value = this._ChannelService.ToDisplayValue(((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucVoiceDelay, 500);
        this.cbPowerSave.SelectedIndex = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucPowerSave;
        // Flags load as checked only when the byte equals 1; any other value shows as unchecked.
        this.cbDisableLed.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucDisableAllLed == 1;
        this.cbFreqShow.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucFreqShow == 1;
        this.cbMenuTimeOut.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucMenuClose == 1;
        this.cbContactShow.SelectedIndex = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucContactShow;
        this.cbDisableVoiceBroadcast.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucDisableVoice == 1;

        // Called directly because setting Checked to its current value raises no CheckedChanged
        // event. Without this call, the dependent controls could keep the wrong enabled state
        // after loading.
        this.cbDisableVoiceBroadcast_CheckedChanged(this.cbDisableVoiceBroadcast, null);

        this.cbSingleContactVoice.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucVoiceTip == 1;
        this.cbAllContactVoice.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucChannelIdleTip == 1;
        this.cbCallAllowType.SelectedIndex = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucCallAllowTpye;
        // Scaled with factor 5, which matches nudLowPowerTip's Increment of 5; SetInfo uses the
        // same factor to convert back.
        this.nudLowPowerTip.Value = this._ChannelService.ToDisplayValue(((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucLowPowerTip, 5);
        // ucSideTone is shown in cbLowPowerAlert, and SetInfo writes it back from the same box.
        this.cbLowPowerAlert.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucSideTone == 1;
        this.cbVoiceMonitor.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucDecodeRightTip == 1;

        byte vr = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucVrCompressionRatio;
        // Selects by key string ("8" or "6" from GetVR). If the stored byte matches neither key,
        // the ComboBox leaves SelectedValue null.
        this.cbVrCompressionRatio.SelectedValue = vr.ToString();
        if (this.cbVrCompressionRatio.SelectedValue == null)
        {
            // For example, a stored 7 matches no key and falls back to index 0, key "8". SetInfo
            // then saves 8.
            this.cbVrCompressionRatio.SelectedIndex = 0;
        }

        this.cbVoiceRecord.Checked = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucnVoiceRecord == 1;

        // Call priority is loaded only for the standard model; SetInfo uses the same condition.
        if (this._Model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            this.nudCallPriority.Value = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucCallPriority;
        }

        // The lite model hides language, recording and compression rows. Voice recording is forced
        // off, so SetInfo stores 0 for it.
        if (this._Model.ModelCode == ChannelService.LiteModel.ModelCode)
        {
            this.lblLanguageType.Visible = false;
            this.cbLanguageType.Visible = false;

            this.lblRemark.Visible = false;

            this.cbVoiceRecord.Visible = false;
            this.cbVoiceRecord.Checked = false;

            this.lblVrCompressionRatio.Visible = false;
            this.cbVrCompressionRatio.Visible = false;
        }
    }

    /// <summary>
    /// 将设置好的数据保存
    /// </summary>
    private void SetInfo()
    {
        string value = this.txtDeviceName.Text;
        // Starts from the current struct, so fields this control does not edit keep their values
        // when Set_DevData stores it.
        GENERAL_PARA_T tmpGeneral = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo();
        // An empty name keeps the stored bytes. In practice DeviceSettingsControl_Validating
        // already rejects an empty name before this point.
        if (value != string.Empty)
        {
            tmpGeneral.ucnDeviceName = this._ChannelService.ConvertGB2312StringToNTString(value, 33);
        }
        else
        {
            tmpGeneral.ucnDeviceName = ((MainForm)this.ParentForm).DeviceConfig.Get_GeneralParaInfo().ucnDeviceName;
        }

        // Anything other than exactly six characters after trimming is cleared, so "1234" becomes
        // "" and the password is converted from an empty string.
        if (this.txtPassWord.Text.Trim().Length != 6)
        {
            this.txtPassWord.Text = string.Empty;
        }
        tmpGeneral.ucnPassword = this._ChannelService.ConvertPasswordToNTString(this.txtPassWord.Text.Trim(), 6);

        tmpGeneral.ucLanguageType = ((byte)this.cbLanguageType.SelectedIndex);
        tmpGeneral.ucVoiceLevel = ((byte)this.nudVoiceLevel.Value);
        // Reverse of the ×500 display scaling applied in Init_Value.
        tmpGeneral.ucVoiceDelay = ((byte)this._ChannelService.ToStoredValue((int)this.nudVoiceDelay.Value, 500));
        tmpGeneral.ucPowerSave = ((byte)this.cbPowerSave.SelectedIndex);
        tmpGeneral.ucDisableAllLed = ((byte)(this.cbDisableLed.Checked ? 1 : 0));
        tmpGeneral.ucFreqShow = ((byte)(this.cbFreqShow.Checked ? 1 : 0));
        tmpGeneral.ucMenuClose = ((byte)(this.cbMenuTimeOut.Checked ? 1 : 0));
        tmpGeneral.ucContactShow = ((byte)this.cbContactShow.SelectedIndex);
        tmpGeneral.ucDisableVoice = ((byte)(this.cbDisableVoiceBroadcast.Checked ? 1 : 0));
        tmpGeneral.ucVoiceTip = ((byte)(this.cbSingleContactVoice.Checked ? 1 : 0));
        tmpGeneral.ucChannelIdleTip = ((byte)(this.cbAllContactVoice.Checked ? 1 : 0));
        tmpGeneral.ucCallAllowTpye = ((byte)this.cbCallAllowType.SelectedIndex);
        tmpGeneral.ucLowPowerTip = ((byte)this._ChannelService.ToStoredValue((int)this.nudLowPowerTip.Value, 5));
        tmpGeneral.ucSideTone = ((byte)(this.cbLowPowerAlert.Checked ? 1 : 0));
        tmpGeneral.ucDecodeRightTip = ((byte)(this.cbVoiceMonitor.Checked ? 1 : 0));
        // Parses the selected key, "8" or "6", into the stored byte.
        tmpGeneral.ucVrCompressionRatio = (byte)int.Parse(this.cbVrCompressionRatio.SelectedValue.ToString());
        tmpGeneral.ucnVoiceRecord = ((byte)(this.cbVoiceRecord.Checked ? 1 : 0));

        // For other models ucCallPriority keeps the value already in the struct.
        if (this._Model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            tmpGeneral.ucCallPriority = ((byte)this.nudCallPriority.Value);
        }

        ((MainForm)this.ParentForm).DeviceConfig.Set_DevData(tmpGeneral);
        ((MainForm)this.ParentForm).DeviceConfig.Set_BootPwd(this.txtBootPwd.Text.Trim());
    }

    /// <summary>
    /// 密码只允许输入数字和退格
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void txtPassWord_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Marking the key handled drops it, so typed input is limited to digits and backspace.
        if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// 密码文本框失去焦点时进行长度检测
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void uwdName_Leave(object sender, EventArgs e)
    {
        // Six characters or more (MaxLength is 6) and an empty box are both accepted. Lengths 1 to
        // 5 show an error and clear the box.
        if (this.txtPassWord.Text.Trim().Length >= 6)
        {
            return;
        }
        else if (this.txtPassWord.Text.Trim().Length == 0)
        {
            return;
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(this.frmMain, ChannelService.LanguageList[ResourceStrings.ResolveString(281313522)]);
            this.txtPassWord.Text = string.Empty;
        }
    }

    /// <summary>
    /// Wired to txtDeviceName.Leave in InitializeComponent; the body does nothing.
    /// </summary>
    private void txtDeviceName_Leave(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 设备名称非空校验
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DeviceSettingsControl_Validating(object sender, CancelEventArgs e)
    {
        // Checks the raw length, so a name made only of spaces passes.
        if (this.txtDeviceName.Text.Length == 0)
        {
            DialogResult result = BFDX_MessageBox.ErrorMessage(this.ParentForm, ChannelService.LanguageList[ResourceStrings.ResolveString(281313535)]);

            this.txtDeviceName.Focus();
            // Cancelling keeps focus in the name box and stops Validated, so SetInfo does not run.
            e.Cancel = true;
        }
    }

    #endregion

    #region 声码压缩比

    /// <summary>
    /// 所有声码压缩比
    /// </summary>
    /// <returns></returns>
    private IList<ListItem> GetVR()
    {
        // Keys are the stored compression-ratio numbers as strings. Init_Value matches them
        // against the byte and SetInfo parses them back, so keys must stay numeric.
        IList<ListItem> list = new List<ListItem>();
        list.Add(new ListItem(string.Concat(8), ChannelService.LanguageList[ResourceStrings.ResolveString(281313496)]));
        list.Add(new ListItem(string.Concat(6), ChannelService.LanguageList[ResourceStrings.ResolveString(281313477)]));
        return list;
    }

    /// <summary>
    /// 加载声码压缩比
    /// </summary>
    private void LoadVRDataTable()
    {
        this.cbVrCompressionRatio.Items.Clear();
        // Bound by property name, so the item type must expose properties named Key and Text.
        this.cbVrCompressionRatio.ValueMember = "Key";
        this.cbVrCompressionRatio.DisplayMember = "Text";
        // Assigning DataSource fills the list itself; Items.Clear above only removes entries added
        // directly.
        this.cbVrCompressionRatio.DataSource = this.GetVR();
    }

    #endregion

    #region  关于语音播报是否可输入的控制

    /// <summary>
    /// 激活单呼时语音播报提示、空闲时语音播报提示、接收来电时类型的灰显状态
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cbDisableVoiceBroadcast_CheckedChanged(object sender, EventArgs e)
    {
        // When voice broadcast is disabled, the dependent options are greyed out but keep their
        // checked values, which SetInfo still saves.
        if (cbDisableVoiceBroadcast.Checked)
        {
            this.cbSingleContactVoice.Enabled = false;

            this.cbAllContactVoice.Enabled = false;

            this.lblCallAllowType.Enabled = false;
            this.cbCallAllowType.Enabled = false;

            this.cbLowPowerAlert.Enabled = false;
            this.cbVoiceMonitor.Enabled = false;
        }
        else
        {
            this.cbSingleContactVoice.Enabled = true;

            this.cbAllContactVoice.Enabled = true;

            this.lblCallAllowType.Enabled = true;
            this.cbCallAllowType.Enabled = true;

            this.cbLowPowerAlert.Enabled = true;
            this.cbVoiceMonitor.Enabled = true;
        }
    }

    #endregion
}
