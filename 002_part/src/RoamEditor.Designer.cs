partial class RoamEditor
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.panelCompPara = new System.Windows.Forms.TableLayoutPanel();
        this.labeRssiThreshold = new System.Windows.Forms.Label();
        this.labCompPara = new System.Windows.Forms.Label();
        this.labComboChannel = new System.Windows.Forms.Label();
        this.labRoamChannels = new System.Windows.Forms.Label();
        this.listBox_All = new System.Windows.Forms.ListBox();
        this.labComboName = new System.Windows.Forms.Label();
        this.btnDelete = new System.Windows.Forms.Button();
        this.btnAddToGroup = new System.Windows.Forms.Button();
        this.textBox_ComboName = new System.Windows.Forms.TextBox();
        this.listBoxCurrent = new System.Windows.Forms.ListBox();
        this.numUpDownThreshold = new BFDX.Windows.Forms.ExNumericUpDown();
        this.panelCompPara.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numUpDownThreshold)).BeginInit();
        this.SuspendLayout();
        // 
        // panelCompPara
        // 
        this.panelCompPara.AutoScroll = true;
        this.panelCompPara.ColumnCount = 5;
        this.panelCompPara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panelCompPara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelCompPara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelCompPara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.panelCompPara.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.panelCompPara.Controls.Add(this.labeRssiThreshold, 1, 3);
        this.panelCompPara.Controls.Add(this.labCompPara, 0, 0);
        this.panelCompPara.Controls.Add(this.labComboChannel, 1, 5);
        this.panelCompPara.Controls.Add(this.labRoamChannels, 3, 5);
        this.panelCompPara.Controls.Add(this.listBox_All, 1, 6);
        this.panelCompPara.Controls.Add(this.labComboName, 1, 2);
        this.panelCompPara.Controls.Add(this.btnDelete, 2, 7);
        this.panelCompPara.Controls.Add(this.btnAddToGroup, 2, 6);
        this.panelCompPara.Controls.Add(this.textBox_ComboName, 2, 2);
        this.panelCompPara.Controls.Add(this.listBoxCurrent, 3, 6);
        this.panelCompPara.Controls.Add(this.numUpDownThreshold, 2, 3);
        this.panelCompPara.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelCompPara.Location = new System.Drawing.Point(0, 0);
        this.panelCompPara.Name = StringTable.Get(-450106994);
        this.panelCompPara.RowCount = 11;
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.panelCompPara.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.panelCompPara.Size = new System.Drawing.Size(743, 504);
        this.panelCompPara.TabIndex = 2;
        this.panelCompPara.Click += new System.EventHandler(this.panelCompPara_Click);
        // 
        // labeRssiThreshold
        // 
        this.labeRssiThreshold.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labeRssiThreshold.AutoSize = true;
        this.labeRssiThreshold.Location = new System.Drawing.Point(169, 79);
        this.labeRssiThreshold.Name = StringTable.Get(-450137410);
        this.labeRssiThreshold.Size = new System.Drawing.Size(95, 12);
        this.labeRssiThreshold.TabIndex = 59;
        this.labeRssiThreshold.Text = StringTable.Get(-450137512);
        // 
        // labCompPara
        // 
        this.labCompPara.AutoSize = true;
        this.labCompPara.BackColor = System.Drawing.SystemColors.ActiveBorder;
        this.panelCompPara.SetColumnSpan(this.labCompPara, 5);
        this.labCompPara.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labCompPara.Font = new System.Drawing.Font(StringTable.Get(-450105471), 15.75F, System.Drawing.FontStyle.Bold);
        this.labCompPara.Location = new System.Drawing.Point(0, 0);
        this.labCompPara.Margin = new System.Windows.Forms.Padding(0);
        this.labCompPara.Name = StringTable.Get(-450137479);
        this.labCompPara.Size = new System.Drawing.Size(743, 25);
        this.labCompPara.TabIndex = 58;
        this.labCompPara.Text = StringTable.Get(-450127117);
        this.labCompPara.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labComboChannel
        // 
        this.labComboChannel.AutoSize = true;
        this.labComboChannel.BackColor = System.Drawing.Color.Silver;
        this.labComboChannel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labComboChannel.Font = new System.Drawing.Font(StringTable.Get(-450105471), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.labComboChannel.Location = new System.Drawing.Point(12, 119);
        this.labComboChannel.Name = StringTable.Get(-450137587);
        this.labComboChannel.Size = new System.Drawing.Size(252, 19);
        this.labComboChannel.TabIndex = 0;
        this.labComboChannel.Text = StringTable.Get(-450137578);
        this.labComboChannel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labRoamChannels
        // 
        this.labRoamChannels.AutoSize = true;
        this.labRoamChannels.BackColor = System.Drawing.Color.Silver;
        this.labRoamChannels.Dock = System.Windows.Forms.DockStyle.Fill;
        this.labRoamChannels.Font = new System.Drawing.Font(StringTable.Get(-450105471), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.labRoamChannels.Location = new System.Drawing.Point(478, 119);
        this.labRoamChannels.Name = StringTable.Get(-450137561);
        this.labRoamChannels.Size = new System.Drawing.Size(252, 19);
        this.labRoamChannels.TabIndex = 1;
        this.labRoamChannels.Text = StringTable.Get(-450137650);
        this.labRoamChannels.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // listBox_All
        // 
        this.listBox_All.FormattingEnabled = true;
        this.listBox_All.ItemHeight = 12;
        this.listBox_All.Location = new System.Drawing.Point(12, 141);
        this.listBox_All.Name = StringTable.Get(-450137633);
        this.panelCompPara.SetRowSpan(this.listBox_All, 3);
        this.listBox_All.Size = new System.Drawing.Size(252, 256);
        this.listBox_All.TabIndex = 0;
        this.listBox_All.SelectedValueChanged += new System.EventHandler(this.listBox_All_SelectedValueChanged);
        // 
        // labComboName
        // 
        this.labComboName.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labComboName.AutoSize = true;
        this.labComboName.Location = new System.Drawing.Point(199, 52);
        this.labComboName.Name = StringTable.Get(-450101335);
        this.labComboName.Size = new System.Drawing.Size(65, 12);
        this.labComboName.TabIndex = 4;
        this.labComboName.Text = StringTable.Get(-450137605);
        // 
        // btnDelete
        // 
        this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnDelete.AutoSize = true;
        this.btnDelete.Location = new System.Drawing.Point(333, 169);
        this.btnDelete.Name = StringTable.Get(-450109715);
        this.btnDelete.Size = new System.Drawing.Size(75, 22);
        this.btnDelete.TabIndex = 6;
        this.btnDelete.Text = StringTable.Get(-450109700);
        this.btnDelete.UseVisualStyleBackColor = true;
        this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // btnAddToGroup
        // 
        this.btnAddToGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.btnAddToGroup.AutoSize = true;
        this.btnAddToGroup.Location = new System.Drawing.Point(333, 141);
        this.btnAddToGroup.Name = StringTable.Get(-450113416);
        this.btnAddToGroup.Size = new System.Drawing.Size(75, 22);
        this.btnAddToGroup.TabIndex = 1;
        this.btnAddToGroup.Text = StringTable.Get(-450109758);
        this.btnAddToGroup.UseVisualStyleBackColor = true;
        this.btnAddToGroup.Click += new System.EventHandler(this.btnAddTo_Click);
        // 
        // textBox_ComboName
        // 
        this.panelCompPara.SetColumnSpan(this.textBox_ComboName, 2);
        this.textBox_ComboName.Location = new System.Drawing.Point(272, 48);
        this.textBox_ComboName.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.textBox_ComboName.MaxLength = 16;
        this.textBox_ComboName.Name = StringTable.Get(-450101430);
        this.textBox_ComboName.Size = new System.Drawing.Size(200, 21);
        this.textBox_ComboName.TabIndex = 5;
        // 
        // listBoxCurrent
        // 
        this.listBoxCurrent.FormattingEnabled = true;
        this.listBoxCurrent.ItemHeight = 12;
        this.listBoxCurrent.Location = new System.Drawing.Point(478, 141);
        this.listBoxCurrent.MinimumSize = new System.Drawing.Size(100, 100);
        this.listBoxCurrent.Name = StringTable.Get(-450137718);
        this.panelCompPara.SetRowSpan(this.listBoxCurrent, 3);
        this.listBoxCurrent.Size = new System.Drawing.Size(252, 256);
        this.listBoxCurrent.TabIndex = 3;
        this.listBoxCurrent.SelectedValueChanged += new System.EventHandler(this.listBoxCurrent_SelectedValueChanged);
        // 
        // numUpDownThreshold
        // 
        this.numUpDownThreshold.Arithmetic = true;
        this.numUpDownThreshold.Location = new System.Drawing.Point(272, 75);
        this.numUpDownThreshold.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
        this.numUpDownThreshold.Maximum = new decimal(new int[] {
        80,
        0,
        0,
        -2147483648});
        this.numUpDownThreshold.MaximumText = null;
        this.numUpDownThreshold.Minimum = new decimal(new int[] {
        120,
        0,
        0,
        -2147483648});
        this.numUpDownThreshold.MinimumText = null;
        this.numUpDownThreshold.Name = StringTable.Get(-450137700);
        this.numUpDownThreshold.Size = new System.Drawing.Size(200, 21);
        this.numUpDownThreshold.TabIndex = 60;
        this.numUpDownThreshold.Value = new decimal(new int[] {
        120,
        0,
        0,
        -2147483648});
        // 
        // RoamEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelCompPara);
        this.Name = StringTable.Get(-450137690);
        this.Size = new System.Drawing.Size(743, 504);
        this.Load += new System.EventHandler(this.RoamEditor_Load);
        this.Validated += new System.EventHandler(this.RoamEditor_Validated);
        this.panelCompPara.ResumeLayout(false);
        this.panelCompPara.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numUpDownThreshold)).EndInit();
        this.ResumeLayout(false);

    }

    private System.Windows.Forms.TableLayoutPanel panelCompPara;
    private System.Windows.Forms.Label labeRssiThreshold;
    private System.Windows.Forms.Label labCompPara;
    private System.Windows.Forms.Label labComboChannel;
    private System.Windows.Forms.Label labRoamChannels;
    private System.Windows.Forms.ListBox listBox_All;
    private System.Windows.Forms.ListBox listBoxCurrent;
    private System.Windows.Forms.Label labComboName;
    private System.Windows.Forms.Button btnDelete;
    private System.Windows.Forms.Button btnAddToGroup;
    private System.Windows.Forms.TextBox textBox_ComboName;
    private BFDX.Windows.Forms.ExNumericUpDown numUpDownThreshold;
}
