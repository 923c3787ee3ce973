partial class FiveToneSettingsPanel
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.label5 = new System.Windows.Forms.Label();
        this.lineOutgoingBusy = new BFDX.Windows.Forms.ExNumericUpDown();
        this.label6 = new System.Windows.Forms.Label();
        this.FirstCodeWaitTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.label7 = new System.Windows.Forms.Label();
        this.TwoCodeWaitTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.label9 = new System.Windows.Forms.Label();
        this.compareErrorsTime = new BFDX.Windows.Forms.ExNumericUpDown();
        this.labTitle4 = new System.Windows.Forms.Label();
        this.tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lineOutgoingBusy)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstCodeWaitTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.TwoCodeWaitTime)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.compareErrorsTime)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 4;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
        this.tableLayoutPanel1.Controls.Add(this.label5, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lineOutgoingBusy, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.label6, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.FirstCodeWaitTime, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.label7, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.TwoCodeWaitTime, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this.label9, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.compareErrorsTime, 2, 5);
        this.tableLayoutPanel1.Controls.Add(this.labTitle4, 0, 0);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 8;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(389, 314);
        this.tableLayoutPanel1.TabIndex = 0;
        this.tableLayoutPanel1.Click += new System.EventHandler(this.tableLayoutPanel1_Click);
        // 
        // label5
        // 
        this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(54, 52);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(137, 12);
        this.label5.TabIndex = 0;
        this.label5.Text = "呼叫链路忙等待时间：";
        // 
        // lineOutgoingBusy
        // 
        this.lineOutgoingBusy.Arithmetic = true;
        this.lineOutgoingBusy.Increment = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.lineOutgoingBusy.Location = new System.Drawing.Point(199, 48);
        this.lineOutgoingBusy.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.lineOutgoingBusy.Maximum = new decimal(new int[] {
        5100,
        0,
        0,
        0});
        this.lineOutgoingBusy.MaximumText = null;
        this.lineOutgoingBusy.Minimum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.lineOutgoingBusy.MinimumText = null;
        this.lineOutgoingBusy.Name = "lineOutgoingBusy";
        this.lineOutgoingBusy.Size = new System.Drawing.Size(120, 21);
        this.lineOutgoingBusy.TabIndex = 1;
        this.lineOutgoingBusy.Value = new decimal(new int[] {
        200,
        0,
        0,
        0});
        // 
        // label6
        // 
        this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(66, 79);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(125, 12);
        this.label6.TabIndex = 2;
        this.label6.Text = "第一注册码最大等待时间：";
        // 
        // FirstCodeWaitTime
        // 
        this.FirstCodeWaitTime.Arithmetic = true;
        this.FirstCodeWaitTime.Location = new System.Drawing.Point(199, 75);
        this.FirstCodeWaitTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.FirstCodeWaitTime.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.FirstCodeWaitTime.MaximumText = null;
        this.FirstCodeWaitTime.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.FirstCodeWaitTime.MinimumText = null;
        this.FirstCodeWaitTime.Name = "FirstCodeWaitTime";
        this.FirstCodeWaitTime.Size = new System.Drawing.Size(120, 21);
        this.FirstCodeWaitTime.TabIndex = 3;
        this.FirstCodeWaitTime.Value = new decimal(new int[] {
        5,
        0,
        0,
        0});
        // 
        // label7
        // 
        this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(102, 106);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(89, 12);
        this.label7.TabIndex = 4;
        this.label7.Text = "第二注册码最大等待时间：";
        // 
        // TwoCodeWaitTime
        // 
        this.TwoCodeWaitTime.Arithmetic = true;
        this.TwoCodeWaitTime.Location = new System.Drawing.Point(199, 102);
        this.TwoCodeWaitTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.TwoCodeWaitTime.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.TwoCodeWaitTime.MaximumText = null;
        this.TwoCodeWaitTime.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.TwoCodeWaitTime.MinimumText = null;
        this.TwoCodeWaitTime.Name = "TwoCodeWaitTime";
        this.TwoCodeWaitTime.Size = new System.Drawing.Size(120, 21);
        this.TwoCodeWaitTime.TabIndex = 5;
        this.TwoCodeWaitTime.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // label9
        // 
        this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(30, 133);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(161, 12);
        this.label9.TabIndex = 6;
        this.label9.Text = "比较注册码误差时间间隔：";
        this.label9.Visible = false;
        // 
        // compareErrorsTime
        // 
        this.compareErrorsTime.Arithmetic = true;
        this.compareErrorsTime.Increment = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.compareErrorsTime.Location = new System.Drawing.Point(199, 129);
        this.compareErrorsTime.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.compareErrorsTime.Maximum = new decimal(new int[] {
        5100,
        0,
        0,
        0});
        this.compareErrorsTime.MaximumText = null;
        this.compareErrorsTime.Minimum = new decimal(new int[] {
        20,
        0,
        0,
        0});
        this.compareErrorsTime.MinimumText = null;
        this.compareErrorsTime.Name = "compareErrorsTime";
        this.compareErrorsTime.Size = new System.Drawing.Size(120, 21);
        this.compareErrorsTime.TabIndex = 7;
        this.compareErrorsTime.Value = new decimal(new int[] {
        60,
        0,
        0,
        0});
        this.compareErrorsTime.Visible = false;
        // 
        // labTitle4
        // 
        this.labTitle4.AutoSize = true;
        this.labTitle4.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tableLayoutPanel1.SetColumnSpan(this.labTitle4, 4);
        this.labTitle4.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labTitle4.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
        this.labTitle4.Location = new System.Drawing.Point(0, 0);
        this.labTitle4.Margin = new System.Windows.Forms.Padding(0);
        this.labTitle4.Name = "labTitle4";
        this.labTitle4.Size = new System.Drawing.Size(389, 25);
        this.labTitle4.TabIndex = 43;
        this.labTitle4.Text = "二/五/DTMF-拨叫";
        this.labTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // FiveToneSettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "FiveToneSettingsPanel";
        this.Size = new System.Drawing.Size(389, 314);
        this.Load += new System.EventHandler(this.FiveToneSettingsPanel_Load);
        this.Validated += new System.EventHandler(this.FiveToneSettingsPanel_Validated);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lineOutgoingBusy)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.FirstCodeWaitTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.TwoCodeWaitTime)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.compareErrorsTime)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label labTitle4;
    private BFDX.Windows.Forms.ExNumericUpDown lineOutgoingBusy;
    private BFDX.Windows.Forms.ExNumericUpDown FirstCodeWaitTime;
    private BFDX.Windows.Forms.ExNumericUpDown TwoCodeWaitTime;
    private BFDX.Windows.Forms.ExNumericUpDown compareErrorsTime;
}
