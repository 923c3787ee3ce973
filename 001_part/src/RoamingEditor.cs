/*
 * Edits one roaming entry in the parent MainForm's DeviceConfig. Two list boxes show the available
 * channels and the channels assigned to the entry. The buttons move a channel between them by
 * writing or clearing a slot in the entry's ucnChId array, then rebinding both lists. On Load the
 * device model is resolved first, because binding, moving and button enabling all branch on its
 * ModelCode. The name and signal level are written back only in ReValidated, on the Validated
 * event, which stores the entry in RoamGroup and passes its name and id to
 * MainForm.UpdateTreeNode.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BFDX.IO;
using BFDX_Common;
using BFDX.Common;
using BFDX.Windows.Forms;
using BFDX.PO.UIText;
using DM037.Model;

public sealed class RoamingEditor : UserControl
{
    /// <summary>
    /// Resolved in RoamingEditor_Load and null before then, so every method that reads ModelCode
    /// depends on Load having run.
    /// </summary>
    private DM037.Model.Model _model;
    private IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lbl_WCSSI;
    private Label lbl_WirelessConnect;
    private Label lbl_NewCh;
    private Label lbl_OldCh;
    private ListBox lbx_newCh;
    private ListBox lbx_OldCh;
    private Label lbl_WCName;
    private Button btn_Right;
    private Button btn_Left;
    private TextBox tbx_WCName;
    private ExNumericUpDown numericUpDown1;
    private ChannelService _bll = new ChannelService();
    private RoamChannelService _dbll = new RoamChannelService();
    /// <summary>
    /// Working copy of the entry being edited. The constructor, SetRoam and ShowRoam replace it,
    /// and the move buttons and ReValidated change its fields.
    /// </summary>
    private ROAM_T _roam = default(ROAM_T);
    /// <summary>
    /// Refetched from the device config on every BindChannels call and passed to both list-building
    /// calls.
    /// </summary>
    private IList<CHANNEL_PARA_T> _channelParas = new List<CHANNEL_PARA_T>();

    /// <summary>
    /// Only stores the entry; binding waits for Load because it casts ParentForm to MainForm.
    /// </summary>
    public RoamingEditor(ROAM_T roam)
    {
        this._roam = roam;
        this.InitializeComponent();
    }

    /// <summary>
    /// Load
    /// </summary>
    private void RoamingEditor_Load(object sender, EventArgs e)
    {
        // Must run before SetRoam, since BindChannels picks 65535 or 255 from _model.ModelCode;
        // ParentForm must be a MainForm or the cast throws.
        _model = _bll.GetModel(_bll.GetModelCode(((MainForm)ParentForm).DeviceConfig.GetDeviceParameters().ucDeviceInfo));

        SetText();
        SetRoam(_roam);
        ShowRoam(_roam);
    }

    private void SetText()
    {
        this.lbl_WirelessConnect.Text = ChannelService.Texts[ResourceStrings.ResolveString(281318731)];
        this.lbl_WCName.Text = ChannelService.Texts[ResourceStrings.ResolveString(281318768)];
        this.lbl_WCSSI.Text = ChannelService.Texts[ResourceStrings.ResolveString(281318781)];
        this.lbl_NewCh.Text = ChannelService.Texts[ResourceStrings.ResolveString(281316367)];
        this.lbl_OldCh.Text = ChannelService.Texts[ResourceStrings.ResolveString(281316404)];

        this.btn_Left.Text = ChannelService.Texts[ResourceStrings.ResolveString(281338640)];
        this.btn_Right.Text = ChannelService.Texts[ResourceStrings.ResolveString(281338653)];
    }

    private void RoamingEditor_Validated(object sender, EventArgs e)
    {
        ReValidated();
    }

    public void SetRoam(ROAM_T roam)
    {
        this._roam = roam;

        // With no item, index 0 and direction left, the available list gets no explicit selection,
        // and the assigned list selects index 0, or its last item if it holds one item or none.
        BindChannels(null, 0, false);
    }

    /// <summary>
    /// Rebuilds both lists, then restores selection. The moved item is selected by key in the list
    /// it went to. The list it left keeps the same index, clamped to its last item. Example:
    /// removing index 4 from a list that then holds 4 items gives 4 &lt;= 5, so index 3 is
    /// selected; an empty list gets -1.
    /// </summary>
    private void BindChannels(ListItem item, int index, bool toRight)
    {
        this.lbx_newCh.DisplayMember = ResourceStrings.ResolveString(281338634);
        this.lbx_newCh.ValueMember = ResourceStrings.ResolveString(281338678);
        _channelParas = _bll.GetChannelList(((MainForm)ParentForm).DeviceConfig);
        this.lbx_newCh.DataSource = _dbll.GetAvailableChannels(((MainForm)ParentForm).DeviceConfig, _roam, _channelParas);

        if (!toRight && item != null)
        {
            this.lbx_newCh.SelectedValue = item.Key;
        }
        else if (toRight)
        {
            if (this.lbx_newCh.Items.Count <= index + 1)
            {
                this.lbx_newCh.SelectedIndex = this.lbx_newCh.Items.Count - 1;
            }
            else
            {
                this.lbx_newCh.SelectedIndex = index;
            }
        }

        this.lbx_OldCh.DisplayMember = ResourceStrings.ResolveString(281338634);
        this.lbx_OldCh.ValueMember = ResourceStrings.ResolveString(281338678);
        // The value passed is the slot value AddToRight fills and AddToLeft writes back: 65535 for
        // the standard model, 255 for any other.
        if (this._model.ModelCode == ChannelService.StandardModel.ModelCode)
        {
            this.lbx_OldCh.DataSource = _dbll.BuildChannelItems(_roam, _channelParas, (ushort)65535, ((MainForm)ParentForm).DeviceConfig);
        }
        else
        {
            this.lbx_OldCh.DataSource = _dbll.BuildChannelItems(_roam, _channelParas, (ushort)255, ((MainForm)ParentForm).DeviceConfig);
        }

        if (toRight && item != null)
        {
            this.lbx_OldCh.SelectedValue = item.Key;
        }
        else if (!toRight)
        {
            if (this.lbx_OldCh.Items.Count <= index + 1)
            {
                this.lbx_OldCh.SelectedIndex = this.lbx_OldCh.Items.Count - 1;
            }
            else
            {
                this.lbx_OldCh.SelectedIndex = index;
            }
        }

        // Runs the slot array through CompactChannelIds for this model after every rebind and
        // keeps the result as the entry's array.
        this._roam.ucnChId = _bll.CompactChannelIds(this._roam.ucnChId, this._model.ModelCode);
    }

    public void ShowRoam(ROAM_T roam)
    {
        this._roam = roam;
        // The control ranges from -120 to -80 while the entry holds a positive byte, so a stored
        // 100 shows as -100; ReValidated reverses this with Math.Abs.
        this.numericUpDown1.Value = -this._roam.ucRSSINum;
        this.tbx_WCName.Text = _bll.ConvertNTStringToGB2312String(this._roam.ucnName);
    }

    /// <summary>
    /// Commits the edit. A blank name or one IsRoamNameTaken reports as used is replaced by the
    /// entry's current name; then name, signal level and channel count are written before the entry
    /// is stored.
    /// </summary>
    private void ReValidated()
    {
        string oldName = _bll.ConvertNTStringToGB2312String(this._roam.ucnName);

        if (this.tbx_WCName.Text.Trim() == string.Empty)
        {
            this.tbx_WCName.Text = oldName;
        }

        if (_dbll.IsRoamNameTaken(this.tbx_WCName.Text.Trim(), this._roam.ucId, ((MainForm)this.ParentForm).DeviceConfig) == true)
        {
            this.tbx_WCName.Text = oldName;
        }

        // Converts the trimmed name into a 33-element array; the text box itself allows at most 16
        // characters.
        this._roam.ucnName = _bll.ConvertGB2312StringToNTString(this.tbx_WCName.Text.Trim(), 33);
        // Example: a control value of -95 is stored as 95.
        this._roam.ucRSSINum = (byte)Math.Abs(this.numericUpDown1.Value);

        // Recounted here so the stored count matches slots changed by the move buttons since the
        // last commit.
        this._roam.ucIdNum = (byte)_bll.CountChannels(this._roam.ucnChId, _model.ModelCode);

        // Must precede UpdateTreeNode: for a new entry AddToList assigns ucId, and the tree update
        // then receives that id.
        AddToList();

        ((MainForm)this.ParentForm).UpdateTreeNode(tbx_WCName.Text.Trim(), (ushort)this._roam.ucId, ResourceStrings.ResolveString(281318762));
    }

    /// <summary>
    /// An ucId of 255 is treated as a new entry, which gets an id from FindFreeRoamId and is
    /// appended to RoamGroup. Otherwise the first RoamGroup entry with the same ucId is replaced;
    /// if none matches, nothing is stored.
    /// </summary>
    private void AddToList()
    {
        if (this._roam.ucId == 255)
        {
            this._roam.ucId = _dbll.FindFreeRoamId(((MainForm)ParentForm).DeviceConfig);
            ((MainForm)ParentForm).DeviceConfig.RoamGroup.Add(this._roam);
        }
        else
        {
            for (int i = 0; i < ((MainForm)ParentForm).DeviceConfig.RoamGroup.Count; i++)
            {
                if (this._roam.ucId == ((MainForm)ParentForm).DeviceConfig.RoamGroup[i].ucId)
                {
                    ((MainForm)ParentForm).DeviceConfig.RoamGroup[i] = this._roam;
                    break;
                }
            }
        }
    }

    private void btn_Left_Click(object sender, EventArgs e)
    {
        // At most 16 channels may be assigned, counted from the assigned list's items rather than
        // from the slot array.
        if (this.lbx_OldCh.Items.Count < 16)
        {
            AddToRight();
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(this.ParentForm, ChannelService.Texts[ResourceStrings.ResolveString(281345239)]);
        }
    }
    private void AddToRight()
    {
        ListItem item;

        // Captured before BindChannels replaces the list's data source, so the neighbouring item
        // can be reselected afterwards.
        int indexA = lbx_newCh.SelectedIndex;

        item = lbx_newCh.SelectedItem as ListItem;

        if (item == null)
        {
            return;
        }

        // Writes the channel key into the first slot holding 65535 (standard model) or 255 (other
        // models). If none is free the entry is unchanged, but the lists are still rebound.
        for (int i = 0; i < _roam.ucnChId.Length; i++)
        {
            if (this._model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                if (this._roam.ucnChId[i] == 65535)
                {
                    this._roam.ucnChId[i] = ushort.Parse(item.Key);
                    break;
                }
            }
            else
            {
                if (this._roam.ucnChId[i] == 255)
                {
                    this._roam.ucnChId[i] = ushort.Parse(item.Key);
                    break;
                }
            }

        }

        BindChannels(item, indexA, true);

        // Disables the add button once the available list has nothing left to select.
        if (this.lbx_newCh.SelectedItem != null)
        {
            this.btn_Left.Enabled = true;
        }
        else
        {
            this.btn_Left.Enabled = false;
        }
    }

    private void btn_Right_Click(object sender, EventArgs e)
    {
        AddToLeft();
    }

    private void AddToLeft()
    {
        ListItem item;

        int indexA = lbx_OldCh.SelectedIndex;

        item = lbx_OldCh.SelectedItem as ListItem;

        // Clears the first slot holding the selected channel's key to the model's free value, then
        // compacts the array; if the key is not found, the entry is unchanged.
        for (int i = 0; i < _roam.ucnChId.Length; i++)
        {

            if (this._roam.ucnChId[i] == ushort.Parse(item.Key))
            {
                if (this._model.ModelCode == ChannelService.StandardModel.ModelCode)
                {
                    this._roam.ucnChId[i] = 65535;
                }
                else
                {
                    this._roam.ucnChId[i] = 255;
                }
                this._roam.ucnChId = _bll.CompactChannelIds(this._roam.ucnChId, this._model.ModelCode);
                break;
            }
        }


        // Direction false selects the removed channel in the available list and keeps the assigned
        // list's index, clamped.
        BindChannels(item, indexA, false);
    }

    /// <summary>
    /// Wired only to the available list; the add button is enabled while that list has a selection.
    /// </summary>
    private void lbx_SelectedValueChanged(object sender, EventArgs e)
    {
        ListBox lbx;

        lbx = sender as ListBox;

        if (lbx != null && lbx.SelectedItem != null)
        {
            this.btn_Left.Enabled = true;
        }
        else
        {
            this.btn_Left.Enabled = false;
        }
    }

    private void lbx_OldCh_SelectedValueChanged(object sender, EventArgs e)
    {
        ListBox lbx;

        lbx = sender as ListBox;

        if (lbx != null && lbx.SelectedItem != null)
        {
            ListItem item = lbx.SelectedItem as ListItem;
            // The remove button stays disabled while the selected assigned item's key is 65534 for
            // the standard model, or 254 for other models.
            if (this._model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                if (item.Key == 65534.ToString())
                {
                    this.btn_Right.Enabled = false;
                }
                else
                {
                    this.btn_Right.Enabled = true;
                }
            }
            else
            {
                if (item.Key == 254.ToString())
                {
                    this.btn_Right.Enabled = false;
                }
                else
                {
                    this.btn_Right.Enabled = true;
                }
            }

        }
        else
        {
            this.btn_Right.Enabled = false;
        }
    }

    private void tbx_WCName_TextChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Selecting the panel takes focus from the name box, then runs the same name checks as
    /// ReValidated, but writes nothing to the entry.
    /// </summary>
    private void tableLayoutPanel1_Click(object sender, EventArgs e)
    {
        this.tableLayoutPanel1.Select();

        string oldName = _bll.ConvertNTStringToGB2312String(_roam.ucnName);

        if (this.tbx_WCName.Text.Trim() == string.Empty)
        {
            this.tbx_WCName.Text = oldName;
        }

        if (_dbll.IsRoamNameTaken(this.tbx_WCName.Text.Trim(), this._roam.ucId, ((MainForm)this.ParentForm).DeviceConfig) == true)
        {
            this.tbx_WCName.Text = oldName;
        }
    }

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
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.lbl_WirelessConnect = new Label();
        this.lbl_NewCh = new Label();
        this.lbl_OldCh = new Label();
        this.lbx_newCh = new ListBox();
        this.btn_Right = new Button();
        this.btn_Left = new Button();
        this.lbx_OldCh = new ListBox();
        this.lbl_WCSSI = new Label();
        this.numericUpDown1 = new ExNumericUpDown();
        this.lbl_WCName = new Label();
        this.tbx_WCName = new TextBox();
        this.tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoScroll = true;
        this.tableLayoutPanel1.ColumnCount = 5;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.lbl_WirelessConnect, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.lbl_NewCh, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lbl_OldCh, 3, 2);
        this.tableLayoutPanel1.Controls.Add(this.lbx_newCh, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.btn_Right, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this.btn_Left, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.lbx_OldCh, 3, 3);
        this.tableLayoutPanel1.Controls.Add(this.lbl_WCSSI, 1, 8);
        this.tableLayoutPanel1.Controls.Add(this.numericUpDown1, 2, 8);
        this.tableLayoutPanel1.Controls.Add(this.lbl_WCName, 1, 7);
        this.tableLayoutPanel1.Controls.Add(this.tbx_WCName, 2, 7);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = ResourceStrings.ResolveString(281345244);
        this.tableLayoutPanel1.RowCount = 10;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.Size = new Size(560, 504);
        this.tableLayoutPanel1.TabIndex = 2;
        this.tableLayoutPanel1.Click += new EventHandler(this.tableLayoutPanel1_Click);
        // 
        // lbl_WirelessConnect
        // 
        this.lbl_WirelessConnect.AutoSize = true;
        this.lbl_WirelessConnect.BackColor = Color.LightSkyBlue;
        this.tableLayoutPanel1.SetColumnSpan(this.lbl_WirelessConnect, 5);
        this.lbl_WirelessConnect.Dock = DockStyle.Fill;
        this.lbl_WirelessConnect.Font = new Font(ResourceStrings.ResolveString(281339035), 15.75F, FontStyle.Bold);
        this.lbl_WirelessConnect.Location = new Point(0, 0);
        this.lbl_WirelessConnect.Margin = new Padding(0);
        this.lbl_WirelessConnect.Name = ResourceStrings.ResolveString(281318676);
        this.lbl_WirelessConnect.Size = new Size(560, 25);
        this.lbl_WirelessConnect.TabIndex = 58;
        this.lbl_WirelessConnect.Text = ResourceStrings.ResolveString(281318664);
        this.lbl_WirelessConnect.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbl_NewCh
        // 
        this.lbl_NewCh.AutoSize = true;
        this.lbl_NewCh.BackColor = Color.LightSkyBlue;
        this.lbl_NewCh.Dock = DockStyle.Fill;
        this.lbl_NewCh.Font = new Font(ResourceStrings.ResolveString(281339035), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lbl_NewCh.Location = new Point(32, 45);
        this.lbl_NewCh.Name = ResourceStrings.ResolveString(281318709);
        this.lbl_NewCh.Size = new Size(182, 19);
        this.lbl_NewCh.TabIndex = 0;
        this.lbl_NewCh.Text = ResourceStrings.ResolveString(281316846);
        this.lbl_NewCh.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbl_OldCh
        // 
        this.lbl_OldCh.AutoSize = true;
        this.lbl_OldCh.BackColor = Color.LightSkyBlue;
        this.lbl_OldCh.Dock = DockStyle.Fill;
        this.lbl_OldCh.Font = new Font(ResourceStrings.ResolveString(281339035), 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        this.lbl_OldCh.Location = new Point(345, 45);
        this.lbl_OldCh.Name = ResourceStrings.ResolveString(281319122);
        this.lbl_OldCh.Size = new Size(182, 19);
        this.lbl_OldCh.TabIndex = 1;
        this.lbl_OldCh.Text = ResourceStrings.ResolveString(281316791);
        this.lbl_OldCh.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lbx_newCh
        // 
        this.lbx_newCh.FormattingEnabled = true;
        this.lbx_newCh.ItemHeight = 12;
        this.lbx_newCh.Location = new Point(32, 67);
        this.lbx_newCh.Name = ResourceStrings.ResolveString(281319113);
        this.tableLayoutPanel1.SetRowSpan(this.lbx_newCh, 3);
        this.lbx_newCh.Size = new Size(182, 256);
        this.lbx_newCh.TabIndex = 0;
        this.lbx_newCh.SelectedValueChanged += new EventHandler(this.lbx_SelectedValueChanged);
        // 
        // btn_Right
        // 
        this.btn_Right.Anchor = AnchorStyles.None;
        this.btn_Right.AutoSize = true;
        this.btn_Right.Location = new Point(242, 95);
        this.btn_Right.Name = ResourceStrings.ResolveString(281345099);
        this.btn_Right.Size = new Size(75, 22);
        this.btn_Right.TabIndex = 6;
        this.btn_Right.Text = ResourceStrings.ResolveString(281345146);
        this.btn_Right.UseVisualStyleBackColor = true;
        this.btn_Right.Click += new EventHandler(this.btn_Right_Click);
        // 
        // btn_Left
        // 
        this.btn_Left.Anchor = AnchorStyles.None;
        this.btn_Left.AutoSize = true;
        this.btn_Left.Location = new Point(242, 67);
        this.btn_Left.Name = ResourceStrings.ResolveString(281338806);
        this.btn_Left.Size = new Size(75, 22);
        this.btn_Left.TabIndex = 1;
        this.btn_Left.Text = ResourceStrings.ResolveString(281345196);
        this.btn_Left.UseVisualStyleBackColor = true;
        this.btn_Left.Click += new EventHandler(this.btn_Left_Click);
        // 
        // lbx_OldCh
        // 
        this.lbx_OldCh.FormattingEnabled = true;
        this.lbx_OldCh.ItemHeight = 12;
        this.lbx_OldCh.Location = new Point(345, 67);
        this.lbx_OldCh.MinimumSize = new Size(100, 100);
        this.lbx_OldCh.Name = ResourceStrings.ResolveString(281316700);
        this.tableLayoutPanel1.SetRowSpan(this.lbx_OldCh, 3);
        this.lbx_OldCh.Size = new Size(182, 256);
        this.lbx_OldCh.TabIndex = 3;
        this.lbx_OldCh.SelectedValueChanged += new EventHandler(this.lbx_OldCh_SelectedValueChanged);
        // 
        // lbl_WCSSI
        // 
        this.lbl_WCSSI.Anchor = AnchorStyles.Right;
        this.lbl_WCSSI.AutoSize = true;
        this.lbl_WCSSI.Location = new Point(119, 380);
        this.lbl_WCSSI.Name = ResourceStrings.ResolveString(281319141);
        this.lbl_WCSSI.Size = new Size(95, 12);
        this.lbl_WCSSI.TabIndex = 59;
        this.lbl_WCSSI.Text = ResourceStrings.ResolveString(281319060);
        // 
        // numericUpDown1
        // 
        this.numericUpDown1.Arithmetic = true;
        this.numericUpDown1.Location = new Point(222, 376);
        this.numericUpDown1.Margin = new Padding(5, 3, 0, 3);
        this.numericUpDown1.Maximum = new decimal(new int[] { 80, 0, 0, -2147483648 });
        this.numericUpDown1.MaximumText = null;
        this.numericUpDown1.Minimum = new decimal(new int[] { 120, 0, 0, -2147483648 });
        this.numericUpDown1.MinimumText = null;
        this.numericUpDown1.Name = ResourceStrings.ResolveString(281319093);
        this.numericUpDown1.Size = new Size(120, 21);
        this.numericUpDown1.TabIndex = 60;
        this.numericUpDown1.Value = new decimal(new int[] { 120, 0, 0, -2147483648 });
        // 
        // lbl_WCName
        // 
        this.lbl_WCName.Anchor = AnchorStyles.Right;
        this.lbl_WCName.AutoSize = true;
        this.lbl_WCName.Location = new Point(149, 353);
        this.lbl_WCName.Name = ResourceStrings.ResolveString(281338192);
        this.lbl_WCName.Size = new Size(65, 12);
        this.lbl_WCName.TabIndex = 4;
        this.lbl_WCName.Text = ResourceStrings.ResolveString(281319076);
        // 
        // tbx_WCName
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.tbx_WCName, 2);
        this.tbx_WCName.Location = new Point(222, 349);
        this.tbx_WCName.Margin = new Padding(5, 3, 0, 3);
        this.tbx_WCName.MaxLength = 16;
        this.tbx_WCName.Name = ResourceStrings.ResolveString(281338235);
        this.tbx_WCName.Size = new Size(126, 21);
        this.tbx_WCName.TabIndex = 5;
        this.tbx_WCName.TextChanged += new EventHandler(this.tbx_WCName_TextChanged);
        // 
        // RoamingEditor
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = ResourceStrings.ResolveString(281318762);
        this.Size = new Size(560, 504);
        this.Load += new EventHandler(this.RoamingEditor_Load);
        this.Validated += new EventHandler(this.RoamingEditor_Validated);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)(this.numericUpDown1)).EndInit();
        this.ResumeLayout(false);
    }
}
