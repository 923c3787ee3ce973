using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BFDX.Windows.Forms;

public partial class ScanSettingsPanel
{
private System.ComponentModel.IContainer components;
private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
private System.Windows.Forms.Label lblAvailableChannels;
private System.Windows.Forms.Label lblMemberChannels;
private System.Windows.Forms.ListBox lstAvailableChannels;
private System.Windows.Forms.ListBox lstMemberChannels;
private System.Windows.Forms.CheckBox chkConfirmation;
private System.Windows.Forms.Label lblTxChannel;
private System.Windows.Forms.Label lblSearchPeriod;
private System.Windows.Forms.ComboBox cmbTxChannel;
private BFDX.Windows.Forms.ExNumericUpDown udSearchPeriod;
private System.Windows.Forms.Label lblSecondPriority;
private System.Windows.Forms.ComboBox cmbSecondPriority;
private System.Windows.Forms.Button btnAdd;
private System.Windows.Forms.Button btnRemove;
private System.Windows.Forms.Label lblFirstPriority;
private System.Windows.Forms.ComboBox cmbFirstPriority;
private System.Windows.Forms.Label lblGroupName;
private System.Windows.Forms.TextBox txtGroupName;
private System.Windows.Forms.Label lblTitle;
private System.Windows.Forms.Label lblWaitTime;
private BFDX.Windows.Forms.ExNumericUpDown udWaitTime;
private void InitializeComponent()
{
this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
this.lblTitle = new System.Windows.Forms.Label();
this.lblAvailableChannels = new System.Windows.Forms.Label();
this.lblMemberChannels = new System.Windows.Forms.Label();
this.lstAvailableChannels = new System.Windows.Forms.ListBox();
this.lstMemberChannels = new System.Windows.Forms.ListBox();
this.chkConfirmation = new System.Windows.Forms.CheckBox();
this.lblTxChannel = new System.Windows.Forms.Label();
this.lblSearchPeriod = new System.Windows.Forms.Label();
this.cmbTxChannel = new System.Windows.Forms.ComboBox();
this.udSearchPeriod = new BFDX.Windows.Forms.ExNumericUpDown();
this.lblSecondPriority = new System.Windows.Forms.Label();
this.cmbSecondPriority = new System.Windows.Forms.ComboBox();
this.btnAdd = new System.Windows.Forms.Button();
this.btnRemove = new System.Windows.Forms.Button();
this.lblFirstPriority = new System.Windows.Forms.Label();
this.cmbFirstPriority = new System.Windows.Forms.ComboBox();
this.lblGroupName = new System.Windows.Forms.Label();
this.txtGroupName = new System.Windows.Forms.TextBox();
this.lblWaitTime = new System.Windows.Forms.Label();
this.udWaitTime = new BFDX.Windows.Forms.ExNumericUpDown();
this.tableLayoutPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.udSearchPeriod)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.udWaitTime)).BeginInit();
this.SuspendLayout();
// 
// tableLayoutPanel
// 
this.tableLayoutPanel.AutoScroll = true;
this.tableLayoutPanel.ColumnCount = 5;
this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
this.tableLayoutPanel.Controls.Add(this.lblTitle, 0, 0);
this.tableLayoutPanel.Controls.Add(this.lblAvailableChannels, 1, 4);
this.tableLayoutPanel.Controls.Add(this.lblMemberChannels, 3, 4);
this.tableLayoutPanel.Controls.Add(this.lstAvailableChannels, 1, 5);
this.tableLayoutPanel.Controls.Add(this.lstMemberChannels, 3, 5);
this.tableLayoutPanel.Controls.Add(this.chkConfirmation, 2, 8);
this.tableLayoutPanel.Controls.Add(this.lblTxChannel, 2, 12);
this.tableLayoutPanel.Controls.Add(this.lblSearchPeriod, 2, 13);
this.tableLayoutPanel.Controls.Add(this.cmbTxChannel, 3, 12);
this.tableLayoutPanel.Controls.Add(this.udSearchPeriod, 3, 13);
this.tableLayoutPanel.Controls.Add(this.lblSecondPriority, 2, 11);
this.tableLayoutPanel.Controls.Add(this.cmbSecondPriority, 3, 11);
this.tableLayoutPanel.Controls.Add(this.btnAdd, 2, 5);
this.tableLayoutPanel.Controls.Add(this.btnRemove, 2, 6);
this.tableLayoutPanel.Controls.Add(this.lblFirstPriority, 2, 9);
this.tableLayoutPanel.Controls.Add(this.cmbFirstPriority, 3, 9);
this.tableLayoutPanel.Controls.Add(this.lblGroupName, 1, 2);
this.tableLayoutPanel.Controls.Add(this.txtGroupName, 2, 2);
this.tableLayoutPanel.Controls.Add(this.lblWaitTime, 2, 14);
this.tableLayoutPanel.Controls.Add(this.udWaitTime, 3, 14);
this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
this.tableLayoutPanel.Name = ResourceStrings.ResolveString(281345244);
this.tableLayoutPanel.RowCount = 16;
this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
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
this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
this.tableLayoutPanel.Size = new System.Drawing.Size(580, 562);
this.tableLayoutPanel.TabIndex = 1;
this.tableLayoutPanel.Click += new System.EventHandler(tableLayoutPanel_Click);
// 
// lblTitle
// 
this.lblTitle.AutoSize = true;
this.lblTitle.BackColor = System.Drawing.Color.LightSkyBlue;
this.tableLayoutPanel.SetColumnSpan(this.lblTitle, 5);
this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
this.lblTitle.Font = new System.Drawing.Font(ResourceStrings.ResolveString(281339035), 15.75F, System.Drawing.FontStyle.Bold);
this.lblTitle.Location = new System.Drawing.Point(0, 0);
this.lblTitle.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
this.lblTitle.Name = ResourceStrings.ResolveString(281319285);
this.lblTitle.Size = new System.Drawing.Size(580, 25);
this.lblTitle.TabIndex = 58;
this.lblTitle.Text = ResourceStrings.ResolveString(281319601);
this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// lblAvailableChannels
// 
this.lblAvailableChannels.AutoSize = true;
this.lblAvailableChannels.BackColor = System.Drawing.Color.LightSkyBlue;
this.lblAvailableChannels.Dock = System.Windows.Forms.DockStyle.Fill;
this.lblAvailableChannels.Font = new System.Drawing.Font(ResourceStrings.ResolveString(281339035), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.lblAvailableChannels.Location = new System.Drawing.Point(27, 92);
this.lblAvailableChannels.Name = ResourceStrings.ResolveString(281319279);
this.lblAvailableChannels.Size = new System.Drawing.Size(182, 19);
this.lblAvailableChannels.TabIndex = 0;
this.lblAvailableChannels.Text = ResourceStrings.ResolveString(281316846);
this.lblAvailableChannels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// lblMemberChannels
// 
this.lblMemberChannels.AutoSize = true;
this.lblMemberChannels.BackColor = System.Drawing.Color.LightSkyBlue;
this.lblMemberChannels.Dock = System.Windows.Forms.DockStyle.Fill;
this.lblMemberChannels.Font = new System.Drawing.Font(ResourceStrings.ResolveString(281339035), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
this.lblMemberChannels.Location = new System.Drawing.Point(370, 92);
this.lblMemberChannels.Name = ResourceStrings.ResolveString(281319172);
this.lblMemberChannels.Size = new System.Drawing.Size(182, 19);
this.lblMemberChannels.TabIndex = 1;
this.lblMemberChannels.Text = ResourceStrings.ResolveString(281316791);
this.lblMemberChannels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
// 
// lstAvailableChannels
// 
this.lstAvailableChannels.FormattingEnabled = true;
this.lstAvailableChannels.ItemHeight = 12;
this.lstAvailableChannels.Location = new System.Drawing.Point(27, 114);
this.lstAvailableChannels.Name = ResourceStrings.ResolveString(281319113);
this.tableLayoutPanel.SetRowSpan(this.lstAvailableChannels, 3);
this.lstAvailableChannels.Size = new System.Drawing.Size(182, 256);
this.lstAvailableChannels.TabIndex = 0;
this.lstAvailableChannels.SelectedValueChanged += new System.EventHandler(lstAvailableChannels_SelectedValueChanged);
// 
// lstMemberChannels
// 
this.lstMemberChannels.FormattingEnabled = true;
this.lstMemberChannels.ItemHeight = 12;
this.lstMemberChannels.Location = new System.Drawing.Point(370, 114);
this.lstMemberChannels.MinimumSize = new System.Drawing.Size(100, 100);
this.lstMemberChannels.Name = ResourceStrings.ResolveString(281319203);
this.tableLayoutPanel.SetRowSpan(this.lstMemberChannels, 3);
this.lstMemberChannels.Size = new System.Drawing.Size(182, 256);
this.lstMemberChannels.TabIndex = 3;
this.lstMemberChannels.SelectedValueChanged += new System.EventHandler(lstMemberChannels_SelectedValueChanged);
// 
// chkConfirmation
// 
this.chkConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.chkConfirmation.AutoSize = true;
this.chkConfirmation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
this.chkConfirmation.Location = new System.Drawing.Point(316, 376);
this.chkConfirmation.Name = ResourceStrings.ResolveString(281317585);
this.chkConfirmation.Size = new System.Drawing.Size(48, 16);
this.chkConfirmation.TabIndex = 4;
this.chkConfirmation.Text = ResourceStrings.ResolveString(281317569);
this.chkConfirmation.UseVisualStyleBackColor = true;
// 
// lblTxChannel
// 
this.lblTxChannel.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblTxChannel.AutoSize = true;
this.lblTxChannel.Location = new System.Drawing.Point(299, 454);
this.lblTxChannel.Name = ResourceStrings.ResolveString(281317582);
this.lblTxChannel.Size = new System.Drawing.Size(65, 12);
this.lblTxChannel.TabIndex = 10;
this.lblTxChannel.Text = ResourceStrings.ResolveString(281317603);
// 
// lblSearchPeriod
// 
this.lblSearchPeriod.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblSearchPeriod.AutoSize = true;
this.lblSearchPeriod.Location = new System.Drawing.Point(215, 480);
this.lblSearchPeriod.Name = ResourceStrings.ResolveString(281317522);
this.lblSearchPeriod.Size = new System.Drawing.Size(149, 12);
this.lblSearchPeriod.TabIndex = 11;
this.lblSearchPeriod.Text = ResourceStrings.ResolveString(281317514);
this.lblSearchPeriod.Visible = false;
// 
// cmbTxChannel
// 
this.cmbTxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbTxChannel.FormattingEnabled = true;
this.cmbTxChannel.Location = new System.Drawing.Point(372, 450);
this.cmbTxChannel.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.cmbTxChannel.Name = ResourceStrings.ResolveString(281317545);
this.cmbTxChannel.Size = new System.Drawing.Size(160, 20);
this.cmbTxChannel.TabIndex = 8;
this.cmbTxChannel.SelectedIndexChanged += new System.EventHandler(cmbTxChannel_SelectedIndexChanged);
// 
// udSearchPeriod
// 
this.udSearchPeriod.Arithmetic = true;
this.udSearchPeriod.Increment = new decimal(new int[] {
250,
0,
0,
0});
this.udSearchPeriod.Location = new System.Drawing.Point(372, 476);
this.udSearchPeriod.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.udSearchPeriod.Maximum = new decimal(new int[] {
7750,
0,
0,
0});
this.udSearchPeriod.MaximumText = null;
this.udSearchPeriod.Minimum = new decimal(new int[] {
750,
0,
0,
0});
this.udSearchPeriod.MinimumText = null;
this.udSearchPeriod.Name = ResourceStrings.ResolveString(281317470);
this.udSearchPeriod.Size = new System.Drawing.Size(128, 21);
this.udSearchPeriod.TabIndex = 9;
this.udSearchPeriod.Value = new decimal(new int[] {
750,
0,
0,
0});
this.udSearchPeriod.Visible = false;
// 
// lblSecondPriority
// 
this.lblSecondPriority.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblSecondPriority.AutoSize = true;
this.lblSecondPriority.Location = new System.Drawing.Point(275, 428);
this.lblSecondPriority.Name = ResourceStrings.ResolveString(281317494);
this.lblSecondPriority.Size = new System.Drawing.Size(89, 12);
this.lblSecondPriority.TabIndex = 15;
this.lblSecondPriority.Text = ResourceStrings.ResolveString(281317484);
// 
// cmbSecondPriority
// 
this.cmbSecondPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbSecondPriority.FormattingEnabled = true;
this.cmbSecondPriority.Location = new System.Drawing.Point(372, 424);
this.cmbSecondPriority.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.cmbSecondPriority.Name = ResourceStrings.ResolveString(281317383);
this.cmbSecondPriority.Size = new System.Drawing.Size(160, 20);
this.cmbSecondPriority.TabIndex = 7;
this.cmbSecondPriority.SelectedValueChanged += new System.EventHandler(cmbSecondPriority_SelectedValueChanged);
// 
// btnAdd
// 
this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
this.btnAdd.AutoSize = true;
this.btnAdd.Location = new System.Drawing.Point(252, 114);
this.btnAdd.Name = ResourceStrings.ResolveString(281338806);
this.btnAdd.Size = new System.Drawing.Size(75, 23);
this.btnAdd.TabIndex = 1;
this.btnAdd.Text = ResourceStrings.ResolveString(281345196);
this.btnAdd.UseVisualStyleBackColor = true;
this.btnAdd.Click += new System.EventHandler(btnAdd_Click);
// 
// btnRemove
// 
this.btnRemove.Anchor = System.Windows.Forms.AnchorStyles.None;
this.btnRemove.AutoSize = true;
this.btnRemove.Location = new System.Drawing.Point(252, 143);
this.btnRemove.Name = ResourceStrings.ResolveString(281345099);
this.btnRemove.Size = new System.Drawing.Size(75, 23);
this.btnRemove.TabIndex = 2;
this.btnRemove.Text = ResourceStrings.ResolveString(281345146);
this.btnRemove.UseVisualStyleBackColor = true;
this.btnRemove.Click += new System.EventHandler(btnRemove_Click);
// 
// lblFirstPriority
// 
this.lblFirstPriority.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblFirstPriority.AutoSize = true;
this.lblFirstPriority.Location = new System.Drawing.Point(275, 402);
this.lblFirstPriority.Name = ResourceStrings.ResolveString(281317437);
this.lblFirstPriority.Size = new System.Drawing.Size(89, 12);
this.lblFirstPriority.TabIndex = 14;
this.lblFirstPriority.Text = ResourceStrings.ResolveString(281317844);
// 
// cmbFirstPriority
// 
this.cmbFirstPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.cmbFirstPriority.FormattingEnabled = true;
this.cmbFirstPriority.Location = new System.Drawing.Point(372, 398);
this.cmbFirstPriority.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.cmbFirstPriority.Name = ResourceStrings.ResolveString(281317839);
this.cmbFirstPriority.Size = new System.Drawing.Size(160, 20);
this.cmbFirstPriority.TabIndex = 6;
this.cmbFirstPriority.SelectedValueChanged += new System.EventHandler(cmbFirstPriority_SelectedValueChanged);
// 
// lblGroupName
// 
this.lblGroupName.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblGroupName.AutoSize = true;
this.lblGroupName.Location = new System.Drawing.Point(132, 52);
this.lblGroupName.Name = ResourceStrings.ResolveString(281338192);
this.lblGroupName.Size = new System.Drawing.Size(77, 12);
this.lblGroupName.TabIndex = 16;
this.lblGroupName.Text = ResourceStrings.ResolveString(281317862);
// 
// txtGroupName
// 
this.txtGroupName.Location = new System.Drawing.Point(217, 48);
this.txtGroupName.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.txtGroupName.MaxLength = 16;
this.txtGroupName.Name = ResourceStrings.ResolveString(281338235);
this.txtGroupName.Size = new System.Drawing.Size(134, 21);
this.txtGroupName.TabIndex = 17;
this.txtGroupName.TextChanged += new System.EventHandler(txtGroupName_TextChanged);
// 
// lblWaitTime
// 
this.lblWaitTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
this.lblWaitTime.AutoSize = true;
this.lblWaitTime.Location = new System.Drawing.Point(239, 507);
this.lblWaitTime.Name = ResourceStrings.ResolveString(281317787);
this.lblWaitTime.Size = new System.Drawing.Size(125, 12);
this.lblWaitTime.TabIndex = 59;
this.lblWaitTime.Text = ResourceStrings.ResolveString(281317811);
this.lblWaitTime.Visible = false;
// 
// udWaitTime
// 
this.udWaitTime.Arithmetic = true;
this.udWaitTime.Increment = new decimal(new int[] {
500,
0,
0,
0});
this.udWaitTime.Location = new System.Drawing.Point(372, 503);
this.udWaitTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
this.udWaitTime.Maximum = new decimal(new int[] {
10000,
0,
0,
0});
this.udWaitTime.MaximumText = null;
this.udWaitTime.Minimum = new decimal(new int[] {
500,
0,
0,
0});
this.udWaitTime.MinimumText = null;
this.udWaitTime.Name = ResourceStrings.ResolveString(281317806);
this.udWaitTime.Size = new System.Drawing.Size(128, 21);
this.udWaitTime.TabIndex = 60;
this.udWaitTime.Value = new decimal(new int[] {
3000,
0,
0,
0});
this.udWaitTime.Visible = false;
// 
// ScanSettingsPanel
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.Controls.Add(this.tableLayoutPanel);
this.Name = ResourceStrings.ResolveString(281319243);
this.Size = new System.Drawing.Size(580, 562);
this.Load += new System.EventHandler(ScanSettingsPanel_Load); 
this.Validated += new System.EventHandler(ScanSettingsPanel_Validated); 
this.tableLayoutPanel.ResumeLayout(false);
this.tableLayoutPanel.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.udSearchPeriod)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.udWaitTime)).EndInit();
this.ResumeLayout(false);
}
}
