/*
 * Edits a radio's work-alone settings: an enable switch, a response time, a reminder time and a
 * response operation. On Load the control applies localized texts, fills the operation list and
 * copies the DBT_WORK_ALONE values into the editors. On Validated it copies the values back and
 * hands the record to the parent MainForm's codeplug. The reminder limit follows the response
 * time, and all three editors are enabled only while the switch is checked.
 */
using BFDX.Windows.Forms;
using DM037_V2.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class WorkAloneControl : UserControl
{
    private TableLayoutPanel layout;
    private DBT_WORK_ALONE workAlone = new DBT_WORK_ALONE();
    private Label lblResponseTime;
    private Label lblWorkAlone;
    private ExNumericUpDown exnudResponseTime;
    private CheckBox chkWorkAloneEnabled;
    private ExNumericUpDown exnudReminderTime;
    private Label lblReminderTime;
    private Label lblWorkOper;
    private ComboBox cmbWorkOper;
    private IContainer components;

    /// <summary>
    /// The record waits here until Load binds it; the controls exist only after
    /// InitializeComponent.
    /// </summary>
    public WorkAloneControl(DBT_WORK_ALONE work)
    {
        this.workAlone = work;
        this.InitializeComponent();
    }

    private void WorkAloneControl_Load(object sender, EventArgs e)
    {
        this.ApplyTexts();
        this.BindModel(this.workAlone);
        this.AfterLoad();
    }

    private void AfterLoad()
    {
    }

    /// <summary>
    /// Keys "0" and "1" match list positions, and it is the SelectedIndex that is stored in
    /// ucWorkAloneResponseOper.
    /// </summary>
    private System.Collections.Generic.IList<BFDX_Common.ListItem> BuildOperationItems()
    {
        System.Collections.Generic.IList<BFDX_Common.ListItem> list = new System.Collections.Generic.List<BFDX_Common.ListItem>();

        list.Add(new BFDX_Common.ListItem("0", RadioDataHelper.LabelTexts["Workoper0"]));

        list.Add(new BFDX_Common.ListItem("1", RadioDataHelper.LabelTexts["Workoper1"]));

        return list;
    }

    private void ApplyTexts()
    {
        this.lblWorkAlone.Text = RadioDataHelper.LabelTexts["wk"];
        this.chkWorkAloneEnabled.Text = RadioDataHelper.LabelTexts["WorkAloneEnable"];
        this.lblResponseTime.Text = RadioDataHelper.LabelTexts["ResponceTime"];
        this.lblReminderTime.Text = RadioDataHelper.LabelTexts["ReminderTime"];
        this.lblWorkOper.Text = RadioDataHelper.LabelTexts["Workoper"];
        this.cmbWorkOper.DisplayMember = "Text";
        this.cmbWorkOper.ValueMember = "Key";
        this.cmbWorkOper.DataSource = BuildOperationItems();
    }

    public void BindModel(DBT_WORK_ALONE work)
    {
        this.workAlone = work;
        this.chkWorkAloneEnabled.Checked = this.workAlone.ucWorkAlone == 1;
        this.exnudResponseTime.Value = this.workAlone.ucWorkAloneResponseTime;
        this.exnudReminderTime.Value = this.workAlone.ucWorkAloneReminderTime;
        this.cmbWorkOper.SelectedIndex = this.workAlone.ucWorkAloneResponseOper;
        // The handlers are called directly because a property set to its current value may raise
        // no change event, yet the reminder limit and the enabled states must still follow the
        // loaded data.
        this.ResponseTime_ValueChanged(this.exnudResponseTime, null);
        this.WorkAloneEnabled_CheckedChanged(this.chkWorkAloneEnabled, null);
    }

    /// <summary>
    /// The decimal values fit in a byte because both spinners top out at 255; the parent form must
    /// be a MainForm, or the cast throws.
    /// </summary>
    private void SaveModel()
    {
        this.workAlone.ucWorkAlone = this.chkWorkAloneEnabled.Checked ? ((byte) 1) : ((byte) 0);
        this.workAlone.ucWorkAloneResponseTime = (byte) this.exnudResponseTime.Value;
        this.workAlone.ucWorkAloneReminderTime = (byte) this.exnudReminderTime.Value;
        this.workAlone.ucWorkAloneResponseOper = (byte) this.cmbWorkOper.SelectedIndex;
        ((MainForm) base.ParentForm).Codeplug.SetWorkAlone(this.workAlone);
    }

    private void Layout_Click(object sender, EventArgs e)
    {
        this.layout.Select();
    }

    private void WorkAloneControl_Validated(object sender, EventArgs e)
    {
        this.SaveModel();
    }

    private void WorkAloneEnabled_CheckedChanged(object sender, EventArgs e)
    {
        if (this.chkWorkAloneEnabled.Checked)
        {
            this.exnudReminderTime.Enabled = true;
            this.exnudResponseTime.Enabled = true;
            this.cmbWorkOper.Enabled = true;
        }
        else
        {
            this.exnudReminderTime.Enabled = false;
            this.exnudResponseTime.Enabled = false;
            this.cmbWorkOper.Enabled = false;
        }
    }

    private void ResponseTime_ValueChanged(object sender, EventArgs e)
    {
        // Reminder limit = response value × 60 − 1, capped at 255: 1 gives 59, while 5 gives 299,
        // which is capped to 255. The value is clamped before Maximum drops, so it never sits
        // above the new limit.
        int num = ((int) this.exnudResponseTime.Value) * 60;
        num = (num - 1) > 0xff ? 0xff : (num - 1);
        if (this.exnudReminderTime.Value > num)
        {
            this.exnudReminderTime.Value = num;
        }
        this.exnudReminderTime.Maximum = num;
    }

    private void NumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Blocks every key once the text reaches 10 characters and blocks the minus key always,
        // but lets backspace through in both cases.
        if ((sender as ExNumericUpDown).Text.Length >= 10 || e.KeyChar == '-')
        {
            if (e.KeyChar != '\x0008')
            {
                e.Handled = true;
            }
        }
        else
        {
            e.Handled = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Five columns with 50% outer columns keep the editors centered. The response spinner allows 1
    /// to 255, both spinners start at 10, and Load and Validated are wired at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.layout = new TableLayoutPanel();
        this.lblResponseTime = new Label();
        this.lblWorkAlone = new Label();
        this.exnudResponseTime = new ExNumericUpDown();
        this.chkWorkAloneEnabled = new CheckBox();
        this.exnudReminderTime = new ExNumericUpDown();
        this.lblReminderTime = new Label();
        this.lblWorkOper = new Label();
        this.cmbWorkOper = new ComboBox();
        this.layout.SuspendLayout();
        this.exnudResponseTime.BeginInit();
        this.exnudReminderTime.BeginInit();
        base.SuspendLayout();
        this.layout.AutoScroll = true;
        this.layout.ColumnCount = 5;
        this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layout.ColumnStyles.Add(new ColumnStyle());
        this.layout.ColumnStyles.Add(new ColumnStyle());
        this.layout.ColumnStyles.Add(new ColumnStyle());
        this.layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layout.Controls.Add(this.lblResponseTime, 1, 3);
        this.layout.Controls.Add(this.lblWorkAlone, 0, 0);
        this.layout.Controls.Add(this.exnudResponseTime, 2, 3);
        this.layout.Controls.Add(this.chkWorkAloneEnabled, 1, 2);
        this.layout.Controls.Add(this.exnudReminderTime, 2, 4);
        this.layout.Controls.Add(this.lblReminderTime, 1, 4);
        this.layout.Controls.Add(this.lblWorkOper, 1, 5);
        this.layout.Controls.Add(this.cmbWorkOper, 2, 5);
        this.layout.Dock = DockStyle.Fill;
        this.layout.Location = new Point(0, 0);
        this.layout.Name = "layout";
        this.layout.RowCount = 8;
        this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
        this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.layout.RowStyles.Add(new RowStyle());
        this.layout.RowStyles.Add(new RowStyle());
        this.layout.RowStyles.Add(new RowStyle());
        this.layout.RowStyles.Add(new RowStyle());
        this.layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.layout.RowStyles.Add(new RowStyle());
        this.layout.Size = new Size(0x194, 0x15c);
        this.layout.TabIndex = 3;
        this.layout.Click += new EventHandler(this.Layout_Click);
        this.lblResponseTime.Anchor = AnchorStyles.Right;
        this.lblResponseTime.AutoSize = true;
        this.lblResponseTime.Location = new Point(0x2b, 0x4a);
        this.lblResponseTime.Name = "lblResponseTime";
        this.lblResponseTime.Size = new Size(0x95, 12);
        this.lblResponseTime.TabIndex = 0x3b;
        this.lblResponseTime.Text = "lblResponseTime";
        this.lblWorkAlone.AutoSize = true;
        this.lblWorkAlone.BackColor = SystemColors.ActiveBorder;
        this.layout.SetColumnSpan(this.lblWorkAlone, 5);
        this.lblWorkAlone.Dock = DockStyle.Fill;
        this.lblWorkAlone.Font = new Font("SimSun", 15.75f, FontStyle.Bold);
        this.lblWorkAlone.Location = new Point(0, 0);
        this.lblWorkAlone.Margin = new Padding(0);
        this.lblWorkAlone.Name = "lblWorkAlone";
        this.lblWorkAlone.Size = new Size(0x194, 0x19);
        this.lblWorkAlone.TabIndex = 0x3a;
        this.lblWorkAlone.Text = "lblWorkAlone";
        this.lblWorkAlone.TextAlign = ContentAlignment.MiddleCenter;
        this.exnudResponseTime.Arithmetic = true;
        this.exnudResponseTime.Location = new Point(200, 70);
        this.exnudResponseTime.Margin = new Padding(5, 3, 3, 3);
        this.exnudResponseTime.Maximum = 0xff;
        this.exnudResponseTime.MaximumText = null;
        this.exnudResponseTime.Minimum = 1;
        this.exnudResponseTime.MinimumText = null;
        this.exnudResponseTime.Name = "exnudResponseTime";
        this.exnudResponseTime.Size = new Size(120, 0x15);
        this.exnudResponseTime.TabIndex = 60;
        this.exnudResponseTime.Value = 10;
        this.exnudResponseTime.ValueChanged += new EventHandler(this.ResponseTime_ValueChanged);
        this.exnudResponseTime.KeyPress += new KeyPressEventHandler(this.NumericUpDown_KeyPress);
        this.chkWorkAloneEnabled.Anchor = AnchorStyles.Right;
        this.chkWorkAloneEnabled.AutoSize = true;
        this.chkWorkAloneEnabled.CheckAlign = ContentAlignment.MiddleRight;
        this.chkWorkAloneEnabled.Location = new Point(0x60, 0x30);
        this.chkWorkAloneEnabled.Name = "chkWorkAloneAbled";
        this.chkWorkAloneEnabled.Size = new Size(0x60, 0x10);
        this.chkWorkAloneEnabled.TabIndex = 0x3d;
        this.chkWorkAloneEnabled.Text = "checkBox1";
        this.chkWorkAloneEnabled.UseVisualStyleBackColor = true;
        this.chkWorkAloneEnabled.CheckedChanged += new EventHandler(this.WorkAloneEnabled_CheckedChanged);
        this.exnudReminderTime.Arithmetic = true;
        this.exnudReminderTime.Location = new Point(200, 0x61);
        this.exnudReminderTime.Margin = new Padding(5, 3, 3, 3);
        this.exnudReminderTime.Maximum = 0xff;
        this.exnudReminderTime.MaximumText = null;
        this.exnudReminderTime.MinimumText = null;
        this.exnudReminderTime.Name = "exnudReminderTime";
        this.exnudReminderTime.Size = new Size(120, 0x15);
        this.exnudReminderTime.TabIndex = 0x3f;
        this.exnudReminderTime.Value = 10;
        this.exnudReminderTime.KeyPress += new KeyPressEventHandler(this.NumericUpDown_KeyPress);
        this.lblReminderTime.Anchor = AnchorStyles.Right;
        this.lblReminderTime.AutoSize = true;
        this.lblReminderTime.Location = new Point(0x2b, 0x65);
        this.lblReminderTime.Name = "lblReminderTime";
        this.lblReminderTime.Size = new Size(0x95, 12);
        this.lblReminderTime.TabIndex = 0x3e;
        this.lblReminderTime.Text = "lblReminderTime";
        this.lblWorkOper.Anchor = AnchorStyles.Right;
        this.lblWorkOper.AutoSize = true;
        this.lblWorkOper.Location = new Point(0x4f, 0x80);
        this.lblWorkOper.Name = "lblWorkOper";
        this.lblWorkOper.Size = new Size(0x71, 12);
        this.lblWorkOper.TabIndex = 0x40;
        this.lblWorkOper.Text = "lblWorkOper";
        this.cmbWorkOper.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmbWorkOper.FormattingEnabled = true;
        this.cmbWorkOper.Location = new Point(200, 0x7c);
        this.cmbWorkOper.Margin = new Padding(5, 3, 3, 3);
        this.cmbWorkOper.Name = "cmbWorkOper";
        this.cmbWorkOper.Size = new Size(160, 20);
        this.cmbWorkOper.TabIndex = 0x41;
        base.AutoScaleDimensions = new SizeF(6f, 12f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.layout);
        base.Name = "WorkAlone";
        base.Size = new Size(0x194, 0x15c);
        base.Load += new EventHandler(this.WorkAloneControl_Load);
        base.Validated += new EventHandler(this.WorkAloneControl_Validated);
        this.layout.ResumeLayout(false);
        this.layout.PerformLayout();
        this.exnudResponseTime.EndInit();
        this.exnudReminderTime.EndInit();
        base.ResumeLayout(false);
    }
}
