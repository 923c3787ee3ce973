using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// 模式切换初始化
/// </summary>
public sealed partial class UpdateForm
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 初始化控件
    /// </summary>
    private void InitializeComponent()
    {
        tableLayoutPanel = new TableLayoutPanel();
        commPasswordTextBox = new TextBox();
        progressBar = new ProgressBar();
        commPasswordLabel = new Label();
        statusLabel = new Label();
        startButton = new Button();
        cancelButton = new Button();
        userPasswordLabel = new Label();
        firstImageBox = new TextBox();
        repeatPasswordLabel = new Label();
        secondImageBox = new TextBox();
        tableLayoutPanel.SuspendLayout();
        SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.AutoSize = true;
        tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
        tableLayoutPanel.ColumnCount = 6;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.Controls.Add(secondImageBox, 2, 4);
        tableLayoutPanel.Controls.Add(repeatPasswordLabel, 0, 4);
        tableLayoutPanel.Controls.Add(progressBar, 0, 6);
        tableLayoutPanel.Controls.Add(startButton, 3, 4);
        tableLayoutPanel.Controls.Add(cancelButton, 4, 4);
        tableLayoutPanel.Controls.Add(firstImageBox, 2, 3);
        tableLayoutPanel.Controls.Add(statusLabel, 2, 1);
        tableLayoutPanel.Controls.Add(commPasswordLabel, 3, 1);
        tableLayoutPanel.Controls.Add(commPasswordTextBox, 4, 1);
        tableLayoutPanel.Controls.Add(userPasswordLabel, 0, 3);
        tableLayoutPanel.Location = new Point(-3, 4);
        tableLayoutPanel.Name = StringTable.Get(-450106994);
        tableLayoutPanel.RowCount = 8;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.RowStyles.Add(new RowStyle());
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanel.Size = new Size(506, 196);
        tableLayoutPanel.TabIndex = 1;
        // 
        // commPasswordTextBox
        // 
        commPasswordTextBox.Anchor = (AnchorStyles)(AnchorStyles.Left);
        commPasswordTextBox.Font = new Font(StringTable.Get(-450105471), 10F, FontStyle.Regular, GraphicsUnit.Point, (byte)(134));
        commPasswordTextBox.Location = new Point(403, 23);
        commPasswordTextBox.MaxLength = 8;
        commPasswordTextBox.Name = StringTable.Get(-450158505);
        commPasswordTextBox.PasswordChar = '*';
        commPasswordTextBox.Size = new Size(80, 23);
        commPasswordTextBox.TabIndex = 87;
        // 
        // progressBar
        // 
        tableLayoutPanel.SetColumnSpan(progressBar, 6);
        progressBar.Dock = DockStyle.Bottom;
        progressBar.Location = new Point(3, 150);
        progressBar.Name = StringTable.Get(-450143767);
        progressBar.Size = new Size(500, 23);
        progressBar.TabIndex = 1;
        // 
        // commPasswordLabel
        // 
        commPasswordLabel.Anchor = (AnchorStyles)(AnchorStyles.Right);
        commPasswordLabel.AutoSize = true;
        commPasswordLabel.Location = new Point(338, 28);
        commPasswordLabel.Name = StringTable.Get(-450158373);
        commPasswordLabel.Size = new Size(59, 12);
        commPasswordLabel.TabIndex = 0;
        commPasswordLabel.Text = StringTable.Get(-450154678);
        // 
        // statusLabel
        // 
        statusLabel.Anchor = AnchorStyles.None;
        statusLabel.AutoSize = true;
        statusLabel.BackColor = SystemColors.Control;
        statusLabel.Font = new Font(StringTable.Get(-450105471), 15.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)(134));
        statusLabel.Location = new Point(201, 24);
        statusLabel.Name = StringTable.Get(-450158344);
        statusLabel.Size = new Size(76, 21);
        statusLabel.TabIndex = 5;
        statusLabel.Text = StringTable.Get(-450158456);
        // 
        // startButton
        // 
        startButton.Anchor = AnchorStyles.Left;
        startButton.Location = new Point(322, 101);
        startButton.Name = StringTable.Get(-450105541);
        startButton.Size = new Size(75, 23);
        startButton.TabIndex = 1;
        startButton.Text = StringTable.Get(-450105546);
        startButton.UseVisualStyleBackColor = true;
        startButton.Click += StartButton_Click;
        // 
        // cancelButton
        // 
        cancelButton.Anchor = AnchorStyles.Right;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(408, 101);
        cancelButton.Name = StringTable.Get(-450135871);
        cancelButton.Size = new Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = StringTable.Get(-450105645);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += CancelButton_Click;
        // 
        // userPasswordLabel
        // 
        userPasswordLabel.Anchor = (AnchorStyles)(AnchorStyles.Right);
        userPasswordLabel.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(userPasswordLabel, 2);
        userPasswordLabel.Location = new Point(80, 77);
        userPasswordLabel.Name = StringTable.Get(-450154396);
        userPasswordLabel.Size = new Size(77, 12);
        userPasswordLabel.TabIndex = 88;
        userPasswordLabel.Text = StringTable.Get(-450154495);
        // 
        // firstImageBox
        // 
        firstImageBox.Anchor = (AnchorStyles)(AnchorStyles.Left);
        firstImageBox.Location = new Point(165, 73);
        firstImageBox.Margin = new Padding(5, 3, 3, 3);
        firstImageBox.MaxLength = 8;
        firstImageBox.Name = StringTable.Get(-450154478);
        firstImageBox.PasswordChar = '*';
        firstImageBox.Size = new Size(120, 21);
        firstImageBox.TabIndex = 89;
        // 
        // repeatPasswordLabel
        // 
        repeatPasswordLabel.Anchor = (AnchorStyles)(AnchorStyles.Right);
        repeatPasswordLabel.AutoSize = true;
        tableLayoutPanel.SetColumnSpan(repeatPasswordLabel, 2);
        repeatPasswordLabel.Location = new Point(80, 106);
        repeatPasswordLabel.Name = StringTable.Get(-450154433);
        repeatPasswordLabel.Size = new Size(77, 12);
        repeatPasswordLabel.TabIndex = 104;
        repeatPasswordLabel.Text = StringTable.Get(-450150437);
        // 
        // secondImageBox
        // 
        secondImageBox.Anchor = (AnchorStyles)(AnchorStyles.Left);
        secondImageBox.Location = new Point(165, 102);
        secondImageBox.Margin = new Padding(5, 3, 3, 3);
        secondImageBox.MaxLength = 8;
        secondImageBox.Name = StringTable.Get(-450150420);
        secondImageBox.PasswordChar = '*';
        secondImageBox.Size = new Size(120, 21);
        secondImageBox.TabIndex = 105;
        // 
        // UpdateForm
        // 
        AcceptButton = startButton;
        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(503, 179);
        Controls.Add(tableLayoutPanel);
        MaximizeBox = false;
        MaximumSize = new Size(519, 217);
        MinimizeBox = false;
        MinimumSize = new Size(519, 217);
        Name = StringTable.Get(-450150520);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringTable.Get(-450154770);
        FormClosing += UpdateForm_FormClosing;
        Load += UpdateForm_Load;
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// 表格布局面板
    /// </summary>
    private TableLayoutPanel tableLayoutPanel;

    /// <summary>
    /// 载入进度条
    /// </summary>
    private ProgressBar progressBar;

    /// <summary>
    /// 通讯密码标签
    /// </summary>
    private Label commPasswordLabel;

    /// <summary>
    /// 设备连接状态标签
    /// </summary>
    private Label statusLabel;
    /// <summary>
    /// 开始按钮
    /// </summary>
    private Button startButton;

    /// <summary>
    /// 取消按钮
    /// </summary>
    private Button cancelButton;

    /// <summary>
    /// 通讯密码
    /// </summary>
    private TextBox commPasswordTextBox;

    /// <summary>
    /// 用户密码标签
    /// </summary>
    private Label userPasswordLabel;

    /// <summary>
    /// 用户密码
    /// </summary>
    public TextBox firstImageBox;

    /// <summary>
    /// 再次输入密码
    /// </summary>
    public TextBox secondImageBox;
    /// <summary>
    /// 再次输入密码标签
    /// </summary>
    private Label repeatPasswordLabel;
}
