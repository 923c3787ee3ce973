/*
 * Lays out a time zone drop-down, three numeric boxes, a schedule text box and a schedule mode
 * drop-down in an eleven-row table under a title label. The system time zones are read once per
 * instance into _timeZones. The chosen zone is read back from the drop-down's selected item. The
 * drop-down's SelectedIndexChanged and the control's Validated event both go to OnTimeZoneChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


public sealed class TimeZoneControl : System.Windows.Forms.UserControl
{
    private ChannelService _channelService = new ChannelService();

    ReadOnlyCollection<TimeZoneInfo> _timeZones = TimeZoneInfo.GetSystemTimeZones();

    private System.ComponentModel.IContainer components;

    public TimeZoneControl()
    {
        InitializeComponent();
    }


    private void OnLayoutClick(object sender, System.EventArgs e)
    {
    }

    private void UpdateTexts()
    {
    }

    private void LoadTimeZones()
    {
    }

    private void LoadSchedule()
    {
    }

    private TimeZoneInfo GetSelectedTimeZone()
    {
        // With no selection this returns null, and an item that is not a TimeZoneInfo throws
        // InvalidCastException.
        return (TimeZoneInfo)_timeZoneInfo.SelectedItem;
    }

    private void SaveSettings()
    {
    }


    private void OnTimeZoneChanged(object sender, System.EventArgs e)
    {
    }

    private void OnScheduleModeChanged(object sender, System.EventArgs e)
    {
    }

    private void OnValueChanged(object sender, System.EventArgs e)
    {
    }

    private void OnScheduleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void UpdateControlState()
    {
    }

    /// <summary>
    /// The fourth int of each decimal array holds the scale, so 65536 means one decimal place and
    /// 131072 means two: _timerPeriod runs from 0.05 to 500.0 in 0.1 steps and starts at 0.15.
    /// </summary>
    private void InitializeComponent()
    {

        _timeZoneInfoLayout = new System.Windows.Forms.TableLayoutPanel();
        _topLabel = new System.Windows.Forms.Label();
        _sameTimeZoneLabel = new System.Windows.Forms.Label();
        _timeZoneInfoLabel = new System.Windows.Forms.Label();
        _timerPeriod = new BFDX.Windows.Forms.ExNumericUpDown();
        _holdPeriod = new BFDX.Windows.Forms.ExNumericUpDown();
        _onceAWeekLabel = new System.Windows.Forms.Label();
        _timeZoneInfo = new System.Windows.Forms.ComboBox();
        _scheduleModeLabel = new System.Windows.Forms.Label();
        _scheduleLabel = new System.Windows.Forms.Label();
        _schedule = new System.Windows.Forms.TextBox();
        _scheduleMode = new System.Windows.Forms.ComboBox();
        _sizeLabel = new System.Windows.Forms.Label();
        _storage = new BFDX.Windows.Forms.ExNumericUpDown();
        _timeZoneInfoLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (_timerPeriod)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (_holdPeriod)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (_storage)).BeginInit();
        this.SuspendLayout();
        //
        //_topLabel
        //
        _topLabel.BackColor = System.Drawing.Color.LightSkyBlue;
        _topLabel.Dock = System.Windows.Forms.DockStyle.Top;
        _topLabel.Font = new System.Drawing.Font("맑은 고딕", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
        _topLabel.Location = new System.Drawing.Point(0, 0);
        _topLabel.Name = "_topLabel";
        _topLabel.Size = new System.Drawing.Size(354, 21);
        _topLabel.TabIndex = 3;
        _topLabel.Text = "데이터 로깅";
        _topLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //_timeZoneInfoLayout
        //
        _timeZoneInfoLayout.AutoScroll = true;
        _timeZoneInfoLayout.ColumnCount = 6;
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.0F));
        _timeZoneInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23.0F));
        _timeZoneInfoLayout.Controls.Add(_sameTimeZoneLabel, 1, 1);
        _timeZoneInfoLayout.Controls.Add(_timeZoneInfoLabel, 2, 1);
        _timeZoneInfoLayout.Controls.Add(_timerPeriod, 3, 1);
        _timeZoneInfoLayout.Controls.Add(_holdPeriod, 3, 2);
        _timeZoneInfoLayout.Controls.Add(_onceAWeekLabel, 2, 2);
        _timeZoneInfoLayout.Controls.Add(_timeZoneInfo, 1, 3);
        _timeZoneInfoLayout.Controls.Add(_scheduleModeLabel, 1, 5);
        _timeZoneInfoLayout.Controls.Add(_scheduleLabel, 1, 8);
        _timeZoneInfoLayout.Controls.Add(_schedule, 1, 9);
        _timeZoneInfoLayout.Controls.Add(_scheduleMode, 2, 9);
        _timeZoneInfoLayout.Controls.Add(_sizeLabel, 3, 8);
        _timeZoneInfoLayout.Controls.Add(_storage, 3, 9);
        _timeZoneInfoLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        _timeZoneInfoLayout.Location = new System.Drawing.Point(0, 21);
        _timeZoneInfoLayout.Name = "_timeZoneInfoLayout";
        _timeZoneInfoLayout.RowCount = 11;
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        _timeZoneInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0F));
        _timeZoneInfoLayout.Size = new System.Drawing.Size(354, 129);
        _timeZoneInfoLayout.TabIndex = 4;
        _timeZoneInfoLayout.Click += new System.EventHandler(OnLayoutClick);
        //
        //_sameTimeZoneLabel
        //
        _sameTimeZoneLabel.AutoSize = true;
        _timeZoneInfoLayout.SetColumnSpan(_sameTimeZoneLabel, 4);
        _sameTimeZoneLabel.Location = new System.Drawing.Point(23, 27);
        _sameTimeZoneLabel.Name = "_sameTimeZoneLabel";
        _sameTimeZoneLabel.Size = new System.Drawing.Size(315, 12);
        _sameTimeZoneLabel.TabIndex = 0;
        _sameTimeZoneLabel.Text = "본 기기와 PC의 시간을 동일하게 할 지 여부를 선택해 주십시오.";
        //
        //_timeZoneInfoLabel
        //
        _timeZoneInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        _timeZoneInfoLabel.AutoSize = true;
        _timeZoneInfoLabel.Location = new System.Drawing.Point(67, 47);
        _timeZoneInfoLabel.Name = "_timeZoneInfoLabel";
        _timeZoneInfoLabel.Size = new System.Drawing.Size(90, 12);
        _timeZoneInfoLabel.TabIndex = 0;
        _timeZoneInfoLabel.Text = "사용할 Time Zone";
        //
        //_timerPeriod
        //
        _timerPeriod.Arithmetic = true;
        _timerPeriod.Increment = new decimal(new int[] {
        1,
        0,
        0,
        65536});
        _timerPeriod.Location = new System.Drawing.Point(164, 43);
        _timerPeriod.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        _timerPeriod.Maximum = new decimal(new int[] {
        5000,
        0,
        0,
        65536});
        _timerPeriod.MaximumText = null;
        _timerPeriod.Minimum = new decimal(new int[] {
        5,
        0,
        0,
        131072});
        _timerPeriod.MinimumText = null;
        _timerPeriod.Name = "_timerPeriod";
        _timerPeriod.Size = new System.Drawing.Size(120, 21);
        _timerPeriod.TabIndex = 60;
        _timerPeriod.Value = new decimal(new int[] {
        15,
        0,
        0,
        131072});
        //
        //_holdPeriod
        //
        _holdPeriod.Arithmetic = true;
        _holdPeriod.Increment = new decimal(new int[] {
        10,
        0,
        0,
        0});
        _holdPeriod.Location = new System.Drawing.Point(164, 65);
        _holdPeriod.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        _holdPeriod.Maximum = new decimal(new int[] {
        100000,
        0,
        0,
        0});
        _holdPeriod.MaximumText = null;
        _holdPeriod.Minimum = new decimal(new int[] {
        500,
        0,
        0,
        0});
        _holdPeriod.MinimumText = null;
        _holdPeriod.Name = "_holdPeriod";
        _holdPeriod.Size = new System.Drawing.Size(120, 21);
        _holdPeriod.TabIndex = 61;
        _holdPeriod.Value = new decimal(new int[] {
        10000,
        0,
        0,
        0});
        //
        //_onceAWeekLabel
        //
        _onceAWeekLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        _onceAWeekLabel.AutoSize = true;
        _onceAWeekLabel.Location = new System.Drawing.Point(121, 69);
        _onceAWeekLabel.Name = "_onceAWeekLabel";
        _onceAWeekLabel.Size = new System.Drawing.Size(36, 12);
        _onceAWeekLabel.TabIndex = 0;
        _onceAWeekLabel.Text = "용량";
        //
        //_timeZoneInfo
        //
        _timeZoneInfoLayout.SetColumnSpan(_timeZoneInfo, 4);
        _timeZoneInfo.Dock = System.Windows.Forms.DockStyle.Fill;
        _timeZoneInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        _timeZoneInfo.FormattingEnabled = true;
        _timeZoneInfo.Location = new System.Drawing.Point(23, 42);
        _timeZoneInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        _timeZoneInfo.Name = "_timeZoneInfo";
        _timeZoneInfo.Size = new System.Drawing.Size(308, 20);
        _timeZoneInfo.TabIndex = 1;
        _timeZoneInfo.SelectedIndexChanged += new System.EventHandler(OnTimeZoneChanged);
        //
        //_scheduleModeLabel
        //
        _timeZoneInfoLayout.SetColumnSpan(_scheduleModeLabel, 4);
        _scheduleModeLabel.Location = new System.Drawing.Point(23, 87);
        _scheduleModeLabel.Name = "_scheduleModeLabel";
        _scheduleModeLabel.Size = new System.Drawing.Size(315, 12);
        _scheduleModeLabel.TabIndex = 0;
        _scheduleModeLabel.Text = "FTP 서버로 전송하는 스케줄을 선택해 주십시오.";
        //
        //_schedule
        //
        _timeZoneInfoLayout.SetColumnSpan(_schedule, 3);
        _schedule.Dock = System.Windows.Forms.DockStyle.Fill;
        _schedule.Enabled = false;
        _schedule.Location = new System.Drawing.Point(23, 107);
        _schedule.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
        _schedule.Name = "_schedule";
        _schedule.Size = new System.Drawing.Size(264, 21);
        _schedule.TabIndex = 2;
        //
        //_scheduleMode
        //
        _scheduleMode.Dock = System.Windows.Forms.DockStyle.Fill;
        _scheduleMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        _scheduleMode.FormattingEnabled = true;
        _scheduleMode.Location = new System.Drawing.Point(293, 106);
        _scheduleMode.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        _scheduleMode.Name = "_scheduleMode";
        _scheduleMode.Size = new System.Drawing.Size(38, 20);
        _scheduleMode.TabIndex = 3;
        _scheduleMode.SelectedIndexChanged += new System.EventHandler(OnScheduleModeChanged);
        //
        //_sizeLabel
        //
        _sizeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        _sizeLabel.AutoSize = true;
        _sizeLabel.Location = new System.Drawing.Point(23, 130);
        _sizeLabel.Name = "_sizeLabel";
        _sizeLabel.Size = new System.Drawing.Size(141, 12);
        _sizeLabel.TabIndex = 0;
        _sizeLabel.Text = "압축파일 전송시 FTP 저장 용량";
        //
        //_storage
        //
        _storage.Arithmetic = true;
        _storage.Increment = new decimal(new int[] {
        1,
        0,
        0,
        65536});
        _storage.Location = new System.Drawing.Point(164, 128);
        _storage.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        _storage.Maximum = new decimal(new int[] {
        1048576,
        0,
        0,
        0});
        _storage.MaximumText = null;
        _storage.Minimum = new decimal(new int[] {
        1000,
        0,
        0,
        65536});
        _storage.MinimumText = null;
        _storage.Name = "_storage";
        _storage.Size = new System.Drawing.Size(120, 21);
        _storage.TabIndex = 62;
        _storage.Value = new decimal(new int[] {
        1000,
        0,
        0,
        65536});
        //
        //GeneralLoggingPageUserControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(_timeZoneInfoLayout);
        this.Controls.Add(_topLabel);
        this.Name = "GeneralLoggingPageUserControl";
        this.Size = new System.Drawing.Size(354, 150);
        this.Validated += new System.EventHandler(OnTimeZoneChanged);
        _timeZoneInfoLayout.ResumeLayout(false);
        _timeZoneInfoLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (_timerPeriod)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (_holdPeriod)).EndInit();
        ((System.ComponentModel.ISupportInitialize) (_storage)).EndInit();
        this.ResumeLayout(false);
    }

    private TableLayoutPanel _timeZoneInfoLayout;
    private Label _topLabel;
    private Label _sameTimeZoneLabel;
    private Label _timeZoneInfoLabel;
    private BFDX.Windows.Forms.ExNumericUpDown _timerPeriod;
    private BFDX.Windows.Forms.ExNumericUpDown _holdPeriod;
    private Label _onceAWeekLabel;
    private ComboBox _timeZoneInfo;
    private Label _scheduleModeLabel;
    private Label _scheduleLabel;
    private TextBox _schedule;
    private ComboBox _scheduleMode;
    private Label _sizeLabel;
    private BFDX.Windows.Forms.ExNumericUpDown _storage;
}
