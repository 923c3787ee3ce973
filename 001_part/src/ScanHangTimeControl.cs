/*
 * Shows and edits the scan hang time held in a SCAN_INFO record. The constructor keeps the record,
 * builds the controls, sets both label texts from ChannelService.LanguageList, then loads the
 * stored value into the numeric box. When the control raises Validated, the box value is converted
 * back into the record and passed to the parent form's DeviceConfig.
 */
using System;

using DM037.Model;


public sealed class ScanHangTimeControl : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components;
    private ChannelService _channelService = new ChannelService();
    private SCAN_INFO _scanInfo;

    public ScanHangTimeControl(SCAN_INFO scanInfo)
    {
        _scanInfo = scanInfo;
        InitializeComponent();
        ApplyTexts();
        LoadScanInfo(_scanInfo);
    }


    private void ApplyTexts()
    {
        _topLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281317702)];
        _scanHoldTimeLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281317747)];
    }

    public void LoadScanInfo(DM037.Model.SCAN_INFO scanInfo)
    {
        // Out-of-range stored values are clamped to 1..20 before conversion, so 0 loads as 1 and
        // 25 loads as 20.
        if (scanInfo.ucScanHangTime < 1)
        {
            scanInfo.ucScanHangTime = 1;
        }
        if (scanInfo.ucScanHangTime > 20)
        {
            scanInfo.ucScanHangTime = 20;
        }

        _scanHoldTime.Value = this._channelService.ToDisplayValue(scanInfo.ucScanHangTime, 500);
    }

    public void SaveScanInfo()
    {
        // Uses the same factor 500 as loading; ParentForm must be a MainForm or the cast fails.
        _scanInfo.ucScanHangTime = (byte)this._channelService.ToStoredValue((int)_scanHoldTime.Value, 500);
        ((MainForm)ParentForm).DeviceConfig.Set_DevData(_scanInfo);
    }


    private void OnValidated(object sender, EventArgs e)
    {
        SaveScanInfo();
    }

    private void OnLayoutClick(object sender, EventArgs e)
    {
        _logEmptyList.Select();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this._topLabel = new System.Windows.Forms.Label();
        this._logEmptyList = new System.Windows.Forms.TableLayoutPanel();
        this._scanHoldTimeLabel = new System.Windows.Forms.Label();
        this._scanHoldTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this._logEmptyList.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (this._scanHoldTime)).BeginInit();
        this.SuspendLayout();
        //
        //_topLabel
        //
        this._topLabel.BackColor = System.Drawing.Color.LightSkyBlue;
        this._topLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this._topLabel.Font = new System.Drawing.Font("맑은 고딕", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this._topLabel.Location = new System.Drawing.Point(0, 0);
        this._topLabel.Name = "_topLabel";
        this._topLabel.Size = new System.Drawing.Size(354, 21);
        this._topLabel.TabIndex = 3;
        this._topLabel.Text = "데이터 로깅";
        this._topLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        //_logEmptyList
        //
        this._logEmptyList.AutoScroll = true;
        this._logEmptyList.ColumnCount = 6;
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this._logEmptyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this._logEmptyList.Controls.Add(this._scanHoldTimeLabel, 2, 1);
        this._logEmptyList.Controls.Add(this._scanHoldTime, 3, 1);
        this._logEmptyList.Dock = System.Windows.Forms.DockStyle.Fill;
        this._logEmptyList.Location = new System.Drawing.Point(0, 21);
        this._logEmptyList.Name = "_logEmptyList";
        this._logEmptyList.RowCount = 4;
        this._logEmptyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this._logEmptyList.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._logEmptyList.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this._logEmptyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this._logEmptyList.Size = new System.Drawing.Size(354, 129);
        this._logEmptyList.TabIndex = 4;
        this._logEmptyList.Click += new System.EventHandler(this.OnLayoutClick);
        //
        //_scanHoldTimeLabel
        //
        this._scanHoldTimeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this._scanHoldTimeLabel.AutoSize = true;
        this._scanHoldTimeLabel.Location = new System.Drawing.Point(67, 27);
        this._scanHoldTimeLabel.Name = "_scanHoldTimeLabel";
        this._scanHoldTimeLabel.Size = new System.Drawing.Size(89, 12);
        this._scanHoldTimeLabel.TabIndex = 0;
        this._scanHoldTimeLabel.Text = "스캔 유지 시간 :";
        //
        //_scanHoldTime
        //
        this._scanHoldTime.Arithmetic = true;
        this._scanHoldTime.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
        this._scanHoldTime.Location = new System.Drawing.Point(164, 23);
        this._scanHoldTime.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this._scanHoldTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
        this._scanHoldTime.MaximumText = null;
        this._scanHoldTime.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
        this._scanHoldTime.MinimumText = null;
        this._scanHoldTime.Name = "_scanHoldTime";
        this._scanHoldTime.Size = new System.Drawing.Size(120, 21);
        this._scanHoldTime.TabIndex = 60;
        this._scanHoldTime.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
        //
        //GeneralLoggingPageUserControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this._logEmptyList);
        this.Controls.Add(this._topLabel);
        this.Name = "GeneralLoggingPageUserControl";
        this.Size = new System.Drawing.Size(354, 150);
        this.Validated += new System.EventHandler(this.OnValidated);
        this._logEmptyList.ResumeLayout(false);
        this._logEmptyList.PerformLayout();
        ((System.ComponentModel.ISupportInitialize) (this._scanHoldTime)).EndInit();
        this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label _topLabel;
    private System.Windows.Forms.TableLayoutPanel _logEmptyList;
    private System.Windows.Forms.Label _scanHoldTimeLabel;
    private BFDX.Windows.Forms.ExNumericUpDown _scanHoldTime;
}
