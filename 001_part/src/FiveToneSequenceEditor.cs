/*
 * A WinForms control that edits one five-tone sequence record held in the sequence field. Load
 * fills the labels from ChannelService.LanguageList, then shows the record's preamble time,
 * first-tone extension and sequence text. Key presses filter the sequence text, and leaving the
 * box normalizes it. When the control's Validated event fires, the edited values are written back
 * into the same record and passed to paramService together with the MainForm's DeviceConfig.
 * LoadSequence replaces the record, and SaveSequence later writes into whatever record was loaded
 * last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BFDX.Common;
using BFDX.Windows.Forms;
using DM037.Model;

/// <summary>
/// 五音序列参数界面
/// </summary>
public sealed class FiveToneSequenceEditor : UserControl
{
    // 定义成员变量
    /// <summary>
    /// 本窗体的宿主窗体
    /// </summary>
    private Form hostForm;

    private IContainer components;
    private TableLayoutPanel layoutPanel;
    private Label preWaveLabel;
    private ExNumericUpDown preWaveInput;
    private Label firstToneExtendLabel;
    private ExNumericUpDown firstToneExtendInput;
    private Label sequenceLabel;
    private TextBox sequenceTextBox;
    private Label explainLabel;
    private Label titleLabel;

    /// <summary>
    /// 窗体功能类
    /// </summary>
    private ChannelService channelService = new ChannelService();

    /// <summary>
    /// 参数业务处理
    /// </summary>
    private FiveToneSequenceSource paramService = new FiveToneSequenceSource();

    /// <summary>
    /// 系统参数
    /// </summary>
    private FIVE_TONE_SEQUENCE_T sequence = new FIVE_TONE_SEQUENCE_T();

    /// <summary>
    /// 初始化窗体
    /// </summary>
    /// <param name="frm"></param>
    /// <param name="sequence"></param>
    public FiveToneSequenceEditor(Form frm, FIVE_TONE_SEQUENCE_T sequence)
    {
        // The controls are only created here; they are not filled until the Load event runs.
        this.hostForm = frm;
        this.sequence = sequence;
        
        // 初始化界面
        this.InitializeComponent();
    }

    #region 事件处理

    /// <summary>
    /// 加载窗体时处理事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FiveToneSequenceEditor_Load(object sender, EventArgs e)
    {
        // The texts must load first, because LoadSequence copies firstToneExtendInput.MinimumText
        // into the box. Reversing the order would show the designer's text instead.
        this.LoadControlTexts();
        this.LoadSequence(this.sequence);
    }
    #endregion

    #region 附属处理
    /// <summary>
    /// 加载界面的控件文本
    /// </summary>
    private void LoadControlTexts()
    {
        this.preWaveLabel.Text = ChannelService.LanguageList[PO037.PreWave];
        this.firstToneExtendLabel.Text = ChannelService.LanguageList[PO037.FirstToneExtend];
        this.sequenceLabel.Text = ChannelService.LanguageList[PO037.Sequence];
        this.explainLabel.Text = ChannelService.LanguageList[PO037.FiveToneExplain];
        this.firstToneExtendInput.MinimumText = ChannelService.LanguageList[PO037.OnNoExtendTone];
    }

    /// <summary>
    /// 加载五音单元参数
    /// </summary>
    /// <param name="fil"></param>
    public void LoadSequence(FIVE_TONE_SEQUENCE_T fil)
    {
        // The record is stored before anything else so that a later SaveSequence writes into this
        // record. The title adds 1 to the zero-based ucId, so ucId 0 shows as 1.
        this.sequence = fil;

        // 绑定序列号
        this.titleLabel.Text = ChannelService.LanguageList[PO037.Sequence] + PO037.Colon + ((int)this.sequence.ucId + 1).ToString();

        // 绑定其他
        this.preWaveInput.Value = (decimal)channelService.ToDisplayValue(this.sequence.ucPreWaveTime, 10);
        // Both byte fields go through ToDisplayValue with factor 10. This pairs with ToStoredValue
        // in SaveSequence and with the Increment of 10 and Maximum of 2550 set in
        // InitializeComponent.
        this.firstToneExtendInput.Value = (decimal)channelService.ToDisplayValue(this.sequence.ucFstToneLenExTime, 10);
        // Runs the snap-to-ten rule on the loaded value even if the assignment left Value
        // unchanged and so raised no ValueChanged.
        this.FirstToneExtendInput_ValueChanged(null, null);
        // At the minimum, the box shows the localized MinimumText instead of a number.
        if (this.firstToneExtendInput.Value == this.firstToneExtendInput.Minimum)
        {
            // 前导标志
            this.firstToneExtendInput.Text = this.firstToneExtendInput.MinimumText;
        }

        // 加载序列地址
        this.sequenceTextBox.Text = channelService.ToDisplaySequence(channelService.GetModelCode(this.sequence.ucnSequence));
    }

    /// <summary>
    /// 保存
    /// </summary>
    private void SaveSequence()
    {
        // 设置前导时间
        this.sequence.ucPreWaveTime = (byte)channelService.ToStoredValue((int)this.preWaveInput.Value, 10);

        // 设置首音延长时间
        this.sequence.ucFstToneLenExTime = (byte)channelService.ToStoredValue((int)this.firstToneExtendInput.Value, 10);

        // 设置序列
        int lineNum = 0;
        // The text gets the same NormalizeSequence pass, with limit 8, that Leave applies. It is
        // then turned into stored form and packed into the record's 8-wide ucnSequence field.
        string stTemp = channelService.ToStoredSequence(channelService.NormalizeSequence(this.sequenceTextBox.Text.Trim(), 8, ref lineNum));
        this.sequence.ucnSequence = channelService.ConvertAsciiStringToNTString(stTemp, 8);

        // 保存
        this.paramService.SaveSequence(this.sequence, ((MainForm)this.ParentForm).DeviceConfig);
    }

    /// <summary>
    /// 序列
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SequenceTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Only letters, digits, backspace and parentheses get through. Any other key is swallowed
        // by setting Handled.
        if (!char.IsLetterOrDigit(e.KeyChar) && (e.KeyChar != '\b') && (e.KeyChar != '(') && (e.KeyChar != ')'))
        {
            e.Handled = true;
            return;
        }

        // Backspace and parentheses pass at once, skipping the upper-casing and tone-character
        // check below.
        if ((e.KeyChar == '\b') || (e.KeyChar == '(') || (e.KeyChar == ')'))
        {
            return;
        }

        if (char.IsLower(e.KeyChar))
        {
            // Lower-case keys are replaced by their upper-case form, so the box only ever holds
            // capitals.
            e.KeyChar = e.KeyChar.ToString().ToUpper().ToCharArray()[0];
        }
        // After upper-casing, a character listed by GetInvalidToneChars for five-tone is rejected.
        if (channelService.GetInvalidToneChars(CallKinds.ToneType.FiveTone).IndexOf(e.KeyChar) >= 0)
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// 序列离开时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SequenceTextBox_Leave(object sender, EventArgs e)
    {
        TextBox tb = (TextBox)sender;
        // The blank check runs first, so an empty box is reset to SequenceDefault before
        // normalization rather than normalized as empty.
        this.CheckSequenceText(null, null);
        int lineNum = 0;
        tb.Text = channelService.NormalizeSequence(tb.Text.Trim(), 8, ref lineNum);
    }

    /// <summary>
    /// 点击窗体空白区域时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LayoutPanel_Click(object sender, EventArgs e)
    {
        this.layoutPanel.Select();
    }

    /// <summary>
    /// 离开窗体时
    /// </summary>
    /// <param name="sender">事件的发送者</param>
    /// <param name="e"></param>
    private void FiveToneSequenceEditor_Validated(object sender, EventArgs e)
    {
        // Saving happens on Validated, so edits reach the record only when the control passes
        // validation. The cast in SaveSequence needs the control hosted on a MainForm.
        this.SaveSequence();
    }

    /// <summary>
    /// 首音延长改变时
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FirstToneExtendInput_ValueChanged(object sender, EventArgs e)
    {
        // Values under 10 jump to Minimum. Others are rounded to the nearest multiple of 10, with
        // halves going up: 25 becomes 30 and 24 becomes 20. Setting Value raises this handler
        // again, but the second pass finds a multiple of 10 and leaves it alone.
        if (this.firstToneExtendInput.Value < 10)
        {
            this.firstToneExtendInput.Value = this.firstToneExtendInput.Minimum;
        }
        else
        {
            int num = (int)this.firstToneExtendInput.Value % 10;
            if (num != 0)
            {
                double num1 = (double)this.firstToneExtendInput.Value / 10;
                this.firstToneExtendInput.Value = (int)(Math.Round(num1, MidpointRounding.AwayFromZero) * 10);
            }
        }
    }

    /// <summary>
    /// 文本框检查
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CheckSequenceText(object sender, EventArgs e)
    {
        if (this.sequenceTextBox.Text.Trim() == string.Empty)
        {
            // The error box is owned by hostForm. The text is then reset to the default, so the
            // record never keeps an empty sequence.
            DialogResult rs = BFDX_Common.BFDX_MessageBox.ErrorMessage(this.hostForm, ChannelService.LanguageList[PO037.ParaNotCorrect]);
            this.sequenceTextBox.Text = PO037.SequenceDefault;
        }
    }
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It builds a four-column table with the title spanning row 0, starts the
    /// preamble at 140, and limits the sequence box to 32 characters. It wires the Load, Validated,
    /// KeyPress, Leave, ValueChanged and Click handlers that drive the editing flow.
    /// </summary>
    private void InitializeComponent()
    {
        this.layoutPanel = new TableLayoutPanel();
        this.preWaveLabel = new Label();
        this.preWaveInput = new ExNumericUpDown();
        this.firstToneExtendLabel = new Label();
        this.firstToneExtendInput = new ExNumericUpDown();
        this.sequenceLabel = new Label();
        this.sequenceTextBox = new TextBox();
        this.explainLabel = new Label();
        this.titleLabel = new Label();
        this.layoutPanel.SuspendLayout();
        ((ISupportInitialize)this.preWaveInput).BeginInit();
        ((ISupportInitialize)this.firstToneExtendInput).BeginInit();
        this.SuspendLayout();
        // 
        // layoutPanel
        // 
        this.layoutPanel.ColumnCount = 4;
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 21F));
        this.layoutPanel.Controls.Add(this.preWaveLabel, 1, 2);
        this.layoutPanel.Controls.Add(this.preWaveInput, 2, 2);
        this.layoutPanel.Controls.Add(this.firstToneExtendLabel, 1, 3);
        this.layoutPanel.Controls.Add(this.firstToneExtendInput, 2, 3);
        this.layoutPanel.Controls.Add(this.sequenceLabel, 1, 4);
        this.layoutPanel.Controls.Add(this.sequenceTextBox, 2, 4);
        this.layoutPanel.Controls.Add(this.explainLabel, 1, 5);
        this.layoutPanel.Controls.Add(this.titleLabel, 0, 0);
        this.layoutPanel.Dock = DockStyle.Fill;
        this.layoutPanel.Location = new Point(0, 0);
        this.layoutPanel.Name = ResourceStrings.ResolveString(281337478);
        this.layoutPanel.RowCount = 8;
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.layoutPanel.Size = new Size(437, 409);
        this.layoutPanel.TabIndex = 0;
        this.layoutPanel.Click += new EventHandler(this.LayoutPanel_Click);
        // 
        // preWaveLabel
        // 
        this.preWaveLabel.Anchor = AnchorStyles.Right;
        this.preWaveLabel.AutoSize = true;
        this.preWaveLabel.Location = new Point(90, 52);
        this.preWaveLabel.Name = ResourceStrings.ResolveString(281344980);
        this.preWaveLabel.Size = new Size(125, 12);
        this.preWaveLabel.TabIndex = 0;
        this.preWaveLabel.Text = ResourceStrings.ResolveString(281344972);
        // 
        // preWaveInput
        // 
        this.preWaveInput.Arithmetic = true;
        this.preWaveInput.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        this.preWaveInput.Location = new Point(223, 48);
        this.preWaveInput.Margin = new Padding(5, 3, 0, 3);
        this.preWaveInput.Maximum = new decimal(new int[] { 2550, 0, 0, 0 });
        this.preWaveInput.MaximumText = null;
        this.preWaveInput.MinimumText = null;
        this.preWaveInput.Name = ResourceStrings.ResolveString(281345001);
        this.preWaveInput.Size = new Size(120, 21);
        this.preWaveInput.TabIndex = 1;
        this.preWaveInput.Value = new decimal(new int[] { 140, 0, 0, 0 });
        // 
        // firstToneExtendLabel
        // 
        this.firstToneExtendLabel.Anchor = AnchorStyles.Right;
        this.firstToneExtendLabel.AutoSize = true;
        this.firstToneExtendLabel.Location = new Point(78, 79);
        this.firstToneExtendLabel.Name = ResourceStrings.ResolveString(281344897);
        this.firstToneExtendLabel.Size = new Size(137, 12);
        this.firstToneExtendLabel.TabIndex = 2;
        this.firstToneExtendLabel.Text = ResourceStrings.ResolveString(281344956);
        // 
        // firstToneExtendInput
        // 
        this.firstToneExtendInput.Arithmetic = true;
        this.firstToneExtendInput.Increment = new decimal(new int[] { 10, 0, 0, 0 });
        this.firstToneExtendInput.Location = new Point(223, 75);
        this.firstToneExtendInput.Margin = new Padding(5, 3, 0, 3);
        this.firstToneExtendInput.Maximum = new decimal(new int[] { 2550, 0, 0, 0 });
        this.firstToneExtendInput.MaximumText = null;
        this.firstToneExtendInput.MinimumText = ResourceStrings.ResolveString(281345730);
        this.firstToneExtendInput.Name = ResourceStrings.ResolveString(281344863);
        this.firstToneExtendInput.Size = new Size(120, 21);
        this.firstToneExtendInput.TabIndex = 3;
        this.firstToneExtendInput.ValueChanged += new EventHandler(this.FirstToneExtendInput_ValueChanged);
        // 
        // sequenceLabel
        // 
        this.sequenceLabel.Anchor = AnchorStyles.Right;
        this.sequenceLabel.AutoSize = true;
        this.sequenceLabel.Location = new Point(120, 106);
        this.sequenceLabel.Name = ResourceStrings.ResolveString(281344254);
        this.sequenceLabel.Size = new Size(95, 12);
        this.sequenceLabel.TabIndex = 4;
        this.sequenceLabel.Text = ResourceStrings.ResolveString(281337505);
        // 
        // sequenceTextBox
        // 
        this.sequenceTextBox.Anchor = AnchorStyles.Left;
        this.sequenceTextBox.Location = new Point(223, 102);
        this.sequenceTextBox.Margin = new Padding(5, 3, 0, 3);
        this.sequenceTextBox.MaxLength = 32;
        this.sequenceTextBox.Name = ResourceStrings.ResolveString(281344135);
        this.sequenceTextBox.Size = new Size(120, 21);
        this.sequenceTextBox.TabIndex = 5;
        this.sequenceTextBox.KeyPress += new KeyPressEventHandler(this.SequenceTextBox_KeyPress);
        this.sequenceTextBox.Leave += new EventHandler(this.SequenceTextBox_Leave);
        // 
        // explainLabel
        // 
        this.explainLabel.AutoSize = true;
        this.layoutPanel.SetColumnSpan(this.explainLabel, 2);
        this.explainLabel.Dock = DockStyle.Fill;
        this.explainLabel.ForeColor = Color.FromArgb(255, 128, 255);
        this.explainLabel.Location = new Point(20, 126);
        this.explainLabel.Margin = new Padding(0);
        this.explainLabel.Name = ResourceStrings.ResolveString(281344020);
        this.explainLabel.Size = new Size(396, 25);
        this.explainLabel.TabIndex = 6;
        this.explainLabel.Text = ResourceStrings.ResolveString(281330368);
        this.explainLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // titleLabel
        // 
        this.titleLabel.AutoSize = true;
        this.titleLabel.BackColor = Color.LightSkyBlue;
        this.layoutPanel.SetColumnSpan(this.titleLabel, 4);
        this.titleLabel.Dock = DockStyle.Fill;
        this.titleLabel.Font = new Font(ResourceStrings.ResolveString(281339035), 15.75F, FontStyle.Bold);
        this.titleLabel.Location = new Point(0, 0);
        this.titleLabel.Margin = new Padding(0);
        this.titleLabel.Name = ResourceStrings.ResolveString(281337432);
        this.titleLabel.Size = new Size(437, 25);
        this.titleLabel.TabIndex = 42;
        this.titleLabel.Text = ResourceStrings.ResolveString(281337461);
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // FiveToneSequenceEditor
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Name = ResourceStrings.ResolveString(281337362);
        this.Size = new Size(437, 409);
        this.Load += new EventHandler(this.FiveToneSequenceEditor_Load);
        this.Validated += new EventHandler(this.FiveToneSequenceEditor_Validated);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        ((ISupportInitialize)this.preWaveInput).EndInit();
        ((ISupportInitialize)this.firstToneExtendInput).EndInit();
        this.ResumeLayout(false);
    }
}
