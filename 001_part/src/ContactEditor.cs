/*
 * Edits a single radio contact in a Windows Forms control, and manages area records and their
 * channel references inside a RadioConfig. On Load, ContactEditor localizes its labels and fills
 * the call-kind list. It then shows the contact by unpacking its packed call ID into a kind and a
 * number. OK validates the name and number against the call book, packs them back and saves
 * through CallBookLookup before closing the parent form. AreaChannelService reads and changes
 * cfg.ZoneGroup and the scan lists directly, with 65535 as an empty channel slot on the standard
 * model and byte.MaxValue on others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DM037.Model;
using BFDX.TcpUdpCommunication;
using BFDX.Windows.Forms;
using BFDX_Common;

/// <summary>
/// OK and Cancel close ParentForm, so the control must sit on a form before either button is used.
/// </summary>
public sealed class ContactEditor : UserControl
{
    private CallBookLookup callBook = new CallBookLookup();
    private ChannelService channelService = new ChannelService();
    private RadioConfig config;
    /// <summary>
    /// Holds the 1-based call kind and the number unpacked from the contact last shown;
    /// CheckCallIDNumericUpDownValue reverts the inputs to them when the chosen number is taken.
    /// </summary>
    private int callType;
    private int callId;
    private DMR_CONTACT_T contact = new DMR_CONTACT_T();
    /// <summary>
    /// When false, the call-kind list is disabled and kind changes don't rebuild the contact.
    /// </summary>
    private bool editMode;
    /// <summary>
    /// Parent window for the error message boxes.
    /// </summary>
    private Form ownerForm;
    private ChannelConfigBuilder configBuilder = new ChannelConfigBuilder();
    public ContactEditor(Form owner, DMR_CONTACT_T data, RadioConfig cfg, bool mode_u_edit)
    {
        ownerForm = owner;
        contact = data;
        config = cfg;
        editMode = mode_u_edit;
        InitializeComponent();
    }
    /// <summary>
    /// Order matters: the list must be filled before ShowContact assigns SelectedIndex, because an
    /// index past the item count throws ArgumentOutOfRangeException.
    /// </summary>
    private void PrivateSettingForm_Load(object sender, EventArgs e)
    {
        SetLanguage();
        InitCallSelectItem();
        ShowContact(contact);
    }
    private void SetLanguage()
    {
        UI_label_call_contact.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337973)];
        UI_label_call_type.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337954)];
        label1.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337967)];
        label3.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337876)];
        UI_button_ok.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337857)];
        UI_button_cancel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337870)];
    }
    private void InitCallSelectItem()
    {
        CallSelectCombobox.Items.Clear();
        // In edit mode, when HasAllCallContact returns true, only the first two kinds are offered.
        // Outside edit mode all three stay, so an existing contact of any kind can be shown.
        if (callBook.HasAllCallContact(config) && editMode)
        {
            CallSelectCombobox.Items.AddRange(new object[] 
		    { ChannelService.LanguageList[ResourceStrings.ResolveString(281337915)], 
                ChannelService.LanguageList[ResourceStrings.ResolveString(281337888)]
		    });
        }
        else
        {
            CallSelectCombobox.Items.AddRange(new object[] 
		    { ChannelService.LanguageList[ResourceStrings.ResolveString(281337915)], 
                ChannelService.LanguageList[ResourceStrings.ResolveString(281337888)], ChannelService.LanguageList[ResourceStrings.ResolveString(281337901)]
		    });
        }
    }
    public void ShowContact(DMR_CONTACT_T data)
    {
        contact = data;
        // UnpackCallId splits the packed ulCallId into a 1-based kind and a number; kind 1 selects
        // index 0 and kind 3 selects index 2.
        callBook.UnpackCallId(contact.ulCallId, ref callType, ref callId);
        // Assigning a different index raises SelectedIndexChanged, so in edit mode the handler can
        // replace contact and re-enter this method before the lines below run.
        CallSelectCombobox.SelectedIndex = (int)callType - 1;
        if (CallSelectCombobox.SelectedIndex == 2)
        {
            CallIDNumericUpDown.Enabled = false;
            // Maximum is set before Value because a Value outside Minimum..Maximum throws. The
            // third kind allows up to 16777215, and the others are capped at 16776415.
            CallIDNumericUpDown.Maximum = 16777215;
        }
        else
        {
            CallIDNumericUpDown.Enabled = true;
            CallIDNumericUpDown.Maximum = 16776415;
        }
        CallIDNumericUpDown.Value = callId;
        // ucnName holds a null-terminated byte name, which is decoded to text here.
        DisplayNameTextBox.Text = channelService.ConvertNTStringToGB2312String(contact.ucnName);
        if (!editMode)
        {
            CallSelectCombobox.Enabled = false;
        }
    }
    private bool CheckCallIDNumericUpDownValue()
    {
        bool bRet = false;
        // The number is checked for the kind currently selected, and the contact's own ucId is
        // passed along with it.
        if (callBook.IsCallIdTaken(contact.ucId, (int)CallIDNumericUpDown.Value, (CallKinds.CallKind)CallSelectCombobox.SelectedIndex + 1, config) == true)
        {
            // If the number is unchanged, the clash comes from the new kind, so the kind is
            // reverted; otherwise the number goes back to the one first shown. Either way false is
            // returned and OK reports the error.
            if (CallIDNumericUpDown.Value == callId)
            {
                CallSelectCombobox.SelectedIndex = (int)callType - 1;
            }
            else
            {
                CallIDNumericUpDown.Value = callId;
            }
            bRet = false;
        }
        else
        {
            bRet = true;
        }
        return bRet;
    }
    private bool OK()
    {
        bool bRet = false;
        string sFirmatName = channelService.ConvertNTStringToGB2312String(contact.ucnName);
        // Checks run in order: blank name, name used by another contact, then call number. The
        // first failure shows a message, focuses the field and leaves contact unsaved.
        if (DisplayNameTextBox.Text.Trim() == string.Empty)
        {
            BFDX_MessageBox.ErrorMessage(ownerForm, ChannelService.LanguageList[ResourceStrings.ResolveString(281338330)]);
            DisplayNameTextBox.Focus();
            return bRet;
        }
        if (callBook.IsContactNameTaken(DisplayNameTextBox.Text.Trim(), contact.ucId, config))
        {
            BFDX_MessageBox.ErrorMessage(ownerForm, ChannelService.LanguageList[ResourceStrings.ResolveString(281338311)]);
            DisplayNameTextBox.Focus();
            return bRet;
        }
        // The third kind skips the number check, since its number is fixed at 16777215.
        if ((CallSelectCombobox.SelectedIndex + 1 != 3) && (CheckCallIDNumericUpDownValue() == false))
        {
            BFDX_MessageBox.ErrorMessage(ownerForm, ChannelService.LanguageList[ResourceStrings.ResolveString(281338316)]);
            CallIDNumericUpDown.Focus();
            return bRet;
        }
        // The kind is written back as SelectedIndex + 1, so index 1 with number 1001 is packed as
        // kind 2 and 1001.
        contact.ulCallId = callBook.PackCallId(CallSelectCombobox.SelectedIndex + 1, (int)CallIDNumericUpDown.Value);
        // The name is trimmed and encoded into a 33-element null-terminated field; the text box
        // already limits input to 16 characters.
        contact.ucnName = channelService.ConvertGB2312StringToNTString(DisplayNameTextBox.Text.Trim(), 33);
        callBook.SaveContact(contact, config);
        bRet = true;
        return bRet;
    }

    private void PrivateSettingForm_Click(object sender, EventArgs e)
    {
        // Clicking the empty area moves focus to the table panel, away from the input controls.
        tableLayoutPanel1.Select();
    }

    private void comboBox_CallType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only edit mode reacts, so the disabled list outside edit mode never rebuilds the
        // contact.
        if (editMode)
        {
            if (CallSelectCombobox.SelectedIndex == 2)
            {
                // For the third kind, the name takes that kind's localized label and the number is
                // locked at 16777215. Maximum is raised before Value so the assignment stays in
                // range.
                DisplayNameTextBox.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281337901)];
                CallIDNumericUpDown.Enabled = false;
                CallIDNumericUpDown.Maximum = 16777215;
                CallIDNumericUpDown.Value = 16777215;
            }
            else
            {
                // For the other kinds, the cap is lowered, then a fresh contact for the chosen
                // kind is built and shown. This discards the name and number typed so far.
                CallIDNumericUpDown.Maximum = 16776415;
                contact = configBuilder.BuildDmrContact((byte)255, config, (CallKinds.CallKind)CallSelectCombobox.SelectedIndex + 1);
                ShowContact(contact);
            }
        }
    }

    private void UI_button_ok_Click(object sender, EventArgs e)
    {
        // The parent form stays open when validation fails, so the user can correct the input.
        if (OK()) ParentForm.Close();
    }

    private void UI_button_cancel_Click(object sender, EventArgs e)
    {
        ParentForm.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Label label3;
    private ComboBox CallSelectCombobox;
    private Label UI_label_call_type;
    private TextBox DisplayNameTextBox;
    private ExNumericUpDown CallIDNumericUpDown;
    private Label UI_label_call_contact;
    private Button UI_button_ok;
    private Button UI_button_cancel;
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.label1 = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.CallSelectCombobox = new System.Windows.Forms.ComboBox();
        this.UI_label_call_type = new System.Windows.Forms.Label();
        this.DisplayNameTextBox = new System.Windows.Forms.TextBox();
        this.CallIDNumericUpDown = new BFDX.Windows.Forms.ExNumericUpDown();
        this.UI_label_call_contact = new System.Windows.Forms.Label();
        this.UI_button_ok = new System.Windows.Forms.Button();
        this.UI_button_cancel = new System.Windows.Forms.Button();
        this.tableLayoutPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CallIDNumericUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.label3, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.CallSelectCombobox, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.UI_label_call_type, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.DisplayNameTextBox, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.CallIDNumericUpDown, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.UI_label_call_contact, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.UI_button_ok, 0, 7);
        this.tableLayoutPanel1.Controls.Add(this.UI_button_cancel, 1, 7);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 9;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(383, 424);
        this.tableLayoutPanel1.TabIndex = 2;
        // 
        // label1
        // 
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(123, 79);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(65, 12);
        this.label1.TabIndex = 0;
        this.label1.Text = "Call Type:";
        // 
        // label3
        // 
        this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(123, 105);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(65, 12);
        this.label3.TabIndex = 2;
        this.label3.Text = "Call ID:";
        // 
        // CallSelectCombobox
        // 
        this.CallSelectCombobox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.CallSelectCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.CallSelectCombobox.FormattingEnabled = true;
        this.CallSelectCombobox.Location = new System.Drawing.Point(196, 75);
        this.CallSelectCombobox.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.CallSelectCombobox.Name = "CallSelectCombobox";
        this.CallSelectCombobox.Size = new System.Drawing.Size(128, 20);
        this.CallSelectCombobox.TabIndex = 38;
        this.CallSelectCombobox.SelectedIndexChanged += new System.EventHandler(this.comboBox_CallType_SelectedIndexChanged);
        // 
        // UI_label_call_type
        // 
        this.UI_label_call_type.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.UI_label_call_type.AutoSize = true;
        this.UI_label_call_type.Location = new System.Drawing.Point(111, 52);
        this.UI_label_call_type.Name = "UI_label_call_type";
        this.UI_label_call_type.Size = new System.Drawing.Size(77, 12);
        this.UI_label_call_type.TabIndex = 4;
        this.UI_label_call_type.Text = "Display name:";
        // 
        // DisplayNameTextBox
        // 
        this.DisplayNameTextBox.Location = new System.Drawing.Point(196, 48);
        this.DisplayNameTextBox.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.DisplayNameTextBox.MaxLength = 16;
        this.DisplayNameTextBox.Name = "DisplayNameTextBox";
        this.DisplayNameTextBox.Size = new System.Drawing.Size(128, 21);
        this.DisplayNameTextBox.TabIndex = 39;
        // 
        // CallIDNumericUpDown
        // 
        this.CallIDNumericUpDown.Arithmetic = true;
        this.CallIDNumericUpDown.Location = new System.Drawing.Point(196, 101);
        this.CallIDNumericUpDown.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.CallIDNumericUpDown.Maximum = new decimal(new int[] {
        16776415,
        0,
        0,
        0});
        this.CallIDNumericUpDown.MaximumText = "";
        this.CallIDNumericUpDown.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.CallIDNumericUpDown.MinimumText = null;
        this.CallIDNumericUpDown.Name = "CallIDNumericUpDown";
        this.CallIDNumericUpDown.Size = new System.Drawing.Size(128, 21);
        this.CallIDNumericUpDown.TabIndex = 40;
        this.CallIDNumericUpDown.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // UI_label_call_contact
        // 
        this.UI_label_call_contact.AutoSize = true;
        this.UI_label_call_contact.BackColor = System.Drawing.Color.LightSkyBlue;
        this.tableLayoutPanel1.SetColumnSpan(this.UI_label_call_contact, 2);
        this.UI_label_call_contact.Dock = System.Windows.Forms.DockStyle.Fill;
        this.UI_label_call_contact.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
        this.UI_label_call_contact.Location = new System.Drawing.Point(0, 0);
        this.UI_label_call_contact.Margin = new System.Windows.Forms.Padding(0);
        this.UI_label_call_contact.Name = "UI_label_call_contact";
        this.UI_label_call_contact.Size = new System.Drawing.Size(383, 25);
        this.UI_label_call_contact.TabIndex = 41;
        this.UI_label_call_contact.Text = "Call Contact";
        this.UI_label_call_contact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // UI_button_ok
        // 
        this.UI_button_ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.UI_button_ok.Location = new System.Drawing.Point(131, 148);
        this.UI_button_ok.Name = "UI_button_ok";
        this.UI_button_ok.Size = new System.Drawing.Size(57, 24);
        this.UI_button_ok.TabIndex = 42;
        this.UI_button_ok.Text = "OK";
        this.UI_button_ok.UseVisualStyleBackColor = true;
        this.UI_button_ok.Click += new System.EventHandler(this.UI_button_ok_Click);
        // 
        // UI_button_cancel
        // 
        this.UI_button_cancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.UI_button_cancel.Location = new System.Drawing.Point(194, 148);
        this.UI_button_cancel.Name = "UI_button_cancel";
        this.UI_button_cancel.Size = new System.Drawing.Size(57, 24);
        this.UI_button_cancel.TabIndex = 43;
        this.UI_button_cancel.Text = "Cancel";
        this.UI_button_cancel.UseVisualStyleBackColor = true;
        this.UI_button_cancel.Click += new System.EventHandler(this.UI_button_cancel_Click);
        // 
        // db
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
        this.Name = "db";
        this.Size = new System.Drawing.Size(383, 424);
        this.Load += new System.EventHandler(this.PrivateSettingForm_Load);
        this.Click += new System.EventHandler(this.PrivateSettingForm_Click);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.CallIDNumericUpDown)).EndInit();
        this.ResumeLayout(false);

    }
}
public sealed class AreaChannelService
{
    ChannelService channelService = new ChannelService();
    /// <summary>
    /// Sort key that groups unassigned channels by channel type.
    /// </summary>
    private static byte GetChannelType(CHANNEL_PARA_T data)
    {
        return data.ucChannelType;
    }
    public IList<ListItem> BuildChannelItems(AREA_T area, RadioConfig cfg)
    {
        int iCount;

        IList<ListItem> listItems;
        // The model code from the device info decides which value marks an empty channel slot.
        Model dm037Model = channelService.GetModel(channelService.GetModelCode(cfg.GetDeviceParameters().ucDeviceInfo));
        listItems = new List<ListItem>();
        // Only the first 16 slots are read, in slot order, and a slot ID with no matching channel
        // is skipped. Example on the standard model: slots 3, 65535, 7 yield items for channels 3
        // and 7.
        for (iCount = 0; iCount < 16; iCount++)
        {
            if (dm037Model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                if (area.ucnChId[iCount] != 65535)
                {
                    foreach (CHANNEL_PARA_T channelarea in cfg.GetChannelList())
                    {
                        if (channelarea.ucChId == area.ucnChId[iCount])
                        {
                            // Each item carries the channel ID as text and the decoded channel
                            // name.
                            listItems.Add(new ListItem(channelarea.ucChId.ToString(), channelService.ConvertNTStringToGB2312String(channelarea.ucnName)));
                            break;
                        }
                    }
                }
            }
            else
            {
                if (area.ucnChId[iCount] != byte.MaxValue)
                {
                    foreach (CHANNEL_PARA_T channelarea in cfg.GetChannelList())
                    {
                        if (channelarea.ucChId == area.ucnChId[iCount])
                        {
                            listItems.Add(new ListItem(channelarea.ucChId.ToString(), channelService.ConvertNTStringToGB2312String(channelarea.ucnName)));
                            break;
                        }
                    }
                }
            }
        }

        return listItems;
    }
    public IList<ListItem> BuildUnassignedChannelItems(AREA_T area, RadioConfig cfg)
    {
        bool bExistChannel;
        ListItem channelItem;
        IList<ListItem> items;
        Model dm037Model = channelService.GetModel(channelService.GetModelCode(cfg.GetDeviceParameters().ucDeviceInfo));

        items = new List<ListItem>();
        channelItem = null;
        bExistChannel = false;
        // OrderBy is stable, so channels of the same type keep their order from the channel list.
        foreach (CHANNEL_PARA_T channel in cfg.GetChannelList().OrderBy(GetChannelType).ToList())
        {
            bExistChannel = false;
            if (dm037Model.ModelCode == ChannelService.StandardModel.ModelCode)
            {
                if (channel.ucChId != 65535)
                {
                    // Unlike BuildChannelItems, every slot of the area is checked here, not just
                    // the first 16.
                    foreach (ushort sCHID in area.ucnChId)
                    {
                        if (channel.ucChId == sCHID)
                        {
                            bExistChannel = true;
                            break;
                        }
                    }
                    // Example: with channels 1, 2 and 5 and an area holding 2, items for 1 and 5
                    // are returned.
                    if (!bExistChannel)
                    {
                        channelItem = new ListItem(channel.ucChId.ToString(), channelService.ConvertNTStringToGB2312String(channel.ucnName));
                        items.Add(channelItem);
                    }
                }
            }
            else
            {
                if (channel.ucChId != byte.MaxValue)
                {
                    foreach (ushort sCHID in area.ucnChId)
                    {
                        if (channel.ucChId == sCHID)
                        {
                            bExistChannel = true;
                            break;
                        }
                    }
                    if (!bExistChannel)
                    {
                        channelItem = new ListItem(channel.ucChId.ToString(), channelService.ConvertNTStringToGB2312String(channel.ucnName));
                        items.Add(channelItem);
                    }
                }
            }
        }

        return items;
    }
    public bool HasDuplicateAreaName(string name, byte id, RadioConfig cfg)
    {
        bool bRepeated = false;
        foreach (AREA_T area in cfg.ZoneGroup)
        {
            // Names are compared exactly as decoded, with no trimming or case folding. The area
            // with the given id is skipped, so an area can keep its own name.
            if (channelService.ConvertNTStringToGB2312String(area.ucnName) == name && area.ucId != id)
            {
                bRepeated = true;
                break;
            }
        }
        return bRepeated;
    }
    public byte NextFreeAreaId(RadioConfig cfg)
    {
        int i;
        bool bExistID;
        byte id = 0;
        bExistID = false;
        // Returns the smallest ID from 0 to 49 that no area uses; with IDs 0, 1 and 3 in use it
        // returns 2. If all 50 are used the loop finds none and 0 is returned.
        for (i = 0; i < 50; i++)
        {
            bExistID = false;
            foreach (AREA_T area in cfg.ZoneGroup)
            {
                if (area.ucId == i)
                {
                    bExistID = true;
                    break;
                }
            }
            if (false == bExistID)
            {
                id = (byte)i;
                break;
            }
        }
        return id;
    }
    public void SaveArea(AREA_T area, RadioConfig cfg)
    {
        //添加
        if (area.ucId == byte.MaxValue)
        {
            // byte.MaxValue marks a new area, which gets the next free ID and is appended.
            area.ucId = NextFreeAreaId(cfg);
            cfg.ZoneGroup.Add(area);
        }
        //编辑
        else
        {
            // For an existing area, the entry with the same ID is replaced; if none matches,
            // nothing is stored.
            for (int iCount = 0; iCount < cfg.ZoneGroup.Count; iCount++)
            {
                if (cfg.ZoneGroup[iCount].ucId == area.ucId)
                {
                    cfg.ZoneGroup[iCount] = area;
                    break;
                }
            }
        }
    }
    public void RemoveArea(byte id, RadioConfig cfg)
    {
        // Only the first area with the ID is removed; an unknown ID leaves the list unchanged.
        for (int iCount = 0; iCount < cfg.ZoneGroup.Count; iCount++)
        {
            if (cfg.ZoneGroup[iCount].ucId == id)
            {
                cfg.ZoneGroup.RemoveAt(iCount);
                break;
            }
        }
    }
    public AREA_T FindArea(byte id, RadioConfig cfg)
    {
        // When no area has the ID, a default-constructed AREA_T is returned rather than null.
        AREA_T temp = new AREA_T();
        for (int iCount = 0; iCount < cfg.ZoneGroup.Count; iCount++)
        {
            if (cfg.ZoneGroup[iCount].ucId == id)
            {
                temp = cfg.ZoneGroup[iCount];
                break;
            }
        }
        return temp;
    }
    public string CreateUniqueAreaName(RadioConfig cfg)
    {
        string areaname = ChannelService.LanguageList[ResourceStrings.ResolveString(281308434)];
        string retStr = string.Empty;
        // Tries suffixes 1 to 50 and keeps the first name no area uses; byte.MaxValue as the id
        // excludes no area from the check. If names 1 and 2 exist, the name ending in 3 is
        // returned; if all 50 exist, the one ending in 50 is returned.
        for (int iCount = 0; iCount < 50; iCount++)
        {
            retStr = areaname + ResourceStrings.ResolveString(281345468) + (iCount + 1).ToString();
            if (false == HasDuplicateAreaName(retStr, byte.MaxValue, cfg))
            {
                break;
            }
        }

        return retStr;
    }
    public void RemoveChannelFromAreas(byte id, ushort ch, RadioConfig cfg)
    {
        Model dm037Model = channelService.GetModel(channelService.GetModelCode(cfg.GetDeviceParameters().ucDeviceInfo));
        SCAN_T new_scanc_list;
        new_scanc_list = new SCAN_T();
        // Scan lists are cleared of the channel only when no area other than id still holds it.
        if (!IsChannelInOtherArea(id, ch, cfg))
        {
            for (int iCount = 0; iCount < cfg.GetScanList().Count; iCount++)
            {
                new_scanc_list = cfg.GetScanList()[iCount];
                // Only the first slot matching the channel is emptied and counted off ucMemberNum.
                // A list without the channel is still passed through CompactChannelIds and written
                // back.
                for (int j = 0; j < new_scanc_list.ucnChId.Length; j++)
                {
                    if (new_scanc_list.ucnChId[j] == ch)
                    {
                        if (dm037Model.ModelCode == ChannelService.StandardModel.ModelCode)
                        {
                            new_scanc_list.ucnChId[j] = 65535;
                        }
                        else
                        {
                            new_scanc_list.ucnChId[j] = byte.MaxValue;
                        }
                        new_scanc_list.ucMemberNum--;
                        break;
                    }
                }
                new_scanc_list.ucnChId = channelService.CompactChannelIds(new_scanc_list.ucnChId, dm037Model.ModelCode);
                // The updated entry is stored back at the same index of the scan list.
                cfg.GetScanList()[iCount] = new_scanc_list;
            }
        }
    }
    //判断是否还有其它区域中包括当前通道
    private bool IsChannelInOtherArea(byte id, ushort ch, RadioConfig cfg)
    {
        // Checks every slot of every area except the one with id, and stops at the first slot
        // equal to ch.
        bool bRepeat = false;
        for (int iCount = 0; iCount < cfg.ZoneGroup.Count; iCount++)
        {
            if (cfg.ZoneGroup[iCount].ucId != id)
            {
                for (int iIndex = 0; iIndex < cfg.ZoneGroup[iCount].ucnChId.Length; iIndex++)
                {
                    if (cfg.ZoneGroup[iCount].ucnChId[iIndex] == ch)
                    {
                        bRepeat = true;
                        break;
                    }
                }
                if (bRepeat)
                {
                    break;
                }
            }
        }
        return bRepeat;
    }

}
