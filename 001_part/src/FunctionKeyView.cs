/*
 * Edits a device's programmable key settings and a six-row one-touch call table, reading from and
 * writing to the DeviceConfig of the hosting MainForm. On Load, InitializeOptions localizes the
 * text and binds each of the ten key combos to a function list chosen by device model.
 * LoadSettings then copies the stored values into the controls, and RefreshCallRows fills the
 * grid. While editing, the grid's combo handlers rebuild the lists of later cells in the same row,
 * and the short and long press handlers keep each key's two combos paired through the ten linked
 * flags. When the control is validated, SaveSettings writes a new function key record, and
 * SaveOneTouchList then copies the grid rows into it. Most methods cast ParentForm to MainForm, so
 * the control depends on being hosted in that form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BFDX_Common;
using DM037.Model;
using System.Drawing;

public sealed class FunctionKeyView : UserControl
{
	/// <summary>
	/// True once key 1's long combo chose the ResolveString(281334421) value and forced the short
	/// combo to the 281342818 value. LongPressCombo_SelectedIndexChanged clears it when the long
	/// combo leaves that value. Keys 2 to 5 follow the same pattern with their own flags.
	/// </summary>
	private bool key1ShortLinked = false;

	/// <summary>
	/// True once key 1's short combo chose the ResolveString(281342818) value and forced the long
	/// combo to the 281334421 value. ShortPressCombo_SelectedIndexChanged clears it when the short
	/// combo leaves that value.
	/// </summary>
	private bool key1LongLinked = false;

	private bool key2ShortLinked = false;

	private bool key2LongLinked = false;

	private bool key3ShortLinked = false;

	private bool key3LongLinked = false;

	private bool key4ShortLinked = false;

	private bool key4LongLinked = false;

	private bool key5ShortLinked = false;

	private bool key5LongLinked = false;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Supplies the model lookup, the key function lists and the long-press time conversion. Its
    /// static LanguageList maps resolved keys to the localized text shown in every label and list.
    /// </summary>
    private ChannelService channelService = new ChannelService();

    /// <summary>
    /// Builds the contact, slot and preset message lists that the grid's combo cells use.
    /// </summary>
    private CallContactProvider contactProvider = new CallContactProvider();

    private TableLayoutPanel layoutPanel;

	private Label longPressTimeLabel;

	private Label longPressHeaderLabel;

	private Label shortPressHeaderLabel;

	private Label key1Label;

	private ComboBox key1ShortCombo;

	private ComboBox key1LongCombo;

	private Label key2Label;

	private ComboBox key2ShortCombo;

	private ComboBox key2LongCombo;

	private Label key3Label;

	private ComboBox key3ShortCombo;

	private ComboBox key3LongCombo;

	private Label key4Label;

	private ComboBox key4ShortCombo;

	private ComboBox key4LongCombo;

	private Label key5Label;

	private ComboBox key5ShortCombo;

	private ComboBox key5LongCombo;

	private Label oneTouchTitleLabel;

	/// <summary>
	/// Holds six rows, one for each tOneTouchList entry. Its four combo columns are looked up both
	/// by Name and by index 0 to 3. The two agree because InitializeComponent adds the columns in
	/// mode, book, type, message order.
	/// </summary>
	private DataGridView callGrid;

	private DataGridViewComboBoxColumn callModeColumn;

	private DataGridViewComboBoxColumn callBookColumn;

	private DataGridViewComboBoxColumn callTypeColumn;

	private DataGridViewComboBoxColumn messageColumn;

	private Label titleLabel;

	/// <summary>
	/// Shows the long-press time within the designer range of 250 to 3750, in steps of 250. The
	/// stored byte is converted to and from this scale through ChannelService with the same factor,
	/// 250.
	/// </summary>
	private BFDX.Windows.Forms.ExNumericUpDown longPressTimeUpDown;

	/// <summary>
	/// Builds the controls only. Data is loaded later in Load, because loading needs ParentForm.
	/// </summary>
	public FunctionKeyView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// InitializeOptions must run first. LoadSettings assigns SelectedValue, which can only match
	/// an item once each combo has its DataSource and ValueMember.
	/// </summary>
	private void FunctionKeyView_Load(object sender, EventArgs e)
	{
		InitializeOptions();
		LoadSettings();
	}

	/// <summary>
	/// Localizes all fixed text, then binds the ten key combos to function lists picked by the
	/// connected model, and finally creates the grid rows.
	/// </summary>
	private void InitializeOptions()
	{
		// Each caption is looked up in LanguageList by a resolved key, which replaces the designer
		// text set in InitializeComponent.
		titleLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316705)];
		longPressTimeLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316718)];
		shortPressHeaderLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316635)];
		longPressHeaderLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316608)];
		key1Label.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316621)];
		key2Label.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316666)];
		key3Label.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316647)];
		key4Label.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281316652)];
		key5Label.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281317081)];
		oneTouchTitleLabel.Text = ChannelService.LanguageList[ResourceStrings.ResolveString(281317062)];
		callModeColumn.HeaderText = ChannelService.LanguageList[ResourceStrings.ResolveString(281317107)];
		callBookColumn.HeaderText = ChannelService.LanguageList[ResourceStrings.ResolveString(281317112)];
		callTypeColumn.HeaderText = ChannelService.LanguageList[ResourceStrings.ResolveString(281317093)];
		messageColumn.HeaderText = ChannelService.LanguageList[ResourceStrings.ResolveString(281317010)];
		longPressTimeUpDown.MinimumText = ChannelService.LanguageList[ResourceStrings.ResolveString(281345437)];
		// The model is resolved from the device info bytes in the current device parameters. Its
		// ModelCode decides which function lists the combos receive.
		Model model = channelService.GetModel(channelService.GetModelCode(((MainForm)base.ParentForm).DeviceConfig.GetDeviceParameters().ucDeviceInfo));
		// For the extended model, the one-touch title and grid are hidden. The key lists then come
		// from GetExtendedKeyFunctions, without a model code.
		if (model.ModelCode == ChannelService.ExtendedModel.ModelCode)
		{
			oneTouchTitleLabel.Visible = false;
			callGrid.Visible = false;
			// Slots Key1 to Key10 map in pairs onto the five keys: odd slots feed the short press
			// combos and even slots the long press combos. For example, key 3's long combo uses
			// Key6.
			key1ShortCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key1);
			key1ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key1ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key1LongCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key2);
			key1LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key1LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key2ShortCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key3);
			key2ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key2ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key2LongCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key4);
			key2LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key2LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key3ShortCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key5);
			key3ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key3ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key3LongCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key6);
			key3LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key3LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key4ShortCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key7);
			key4ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key4ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key4LongCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key8);
			key4LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key4LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key5ShortCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key9);
			key5ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key5ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key5LongCombo.DataSource = channelService.GetExtendedKeyFunctions(CallKinds.KeySlot.Key10);
			key5LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key5LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
		}
		else
		{
			// Other models use the same slot pairing but pass the model code, so each list matches
			// that model.
			key1ShortCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key1, model.ModelCode);
			key1ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key1ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key1LongCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key2, model.ModelCode);
			key1LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key1LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key2ShortCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key3, model.ModelCode);
			key2ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key2ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key2LongCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key4, model.ModelCode);
			key2LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key2LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key3ShortCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key5, model.ModelCode);
			key3ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key3ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key3LongCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key6, model.ModelCode);
			key3LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key3LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key4ShortCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key7, model.ModelCode);
			key4ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key4ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key4LongCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key8, model.ModelCode);
			key4LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key4LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key5ShortCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key9, model.ModelCode);
			key5ShortCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key5ShortCombo.ValueMember = ResourceStrings.ResolveString(281317023);
			key5LongCombo.DataSource = channelService.GetKeyFunctions(CallKinds.KeySlot.Key10, model.ModelCode);
			key5LongCombo.DisplayMember = ResourceStrings.ResolveString(281331267);
			key5LongCombo.ValueMember = ResourceStrings.ResolveString(281317023);
		}
		// Grid rows are created even when the grid is hidden, so RefreshCallRows and
		// SaveOneTouchList still find six rows.
		InitializeGridRows();
	}

	/// <summary>
	/// Creates the fixed grid rows and numbers their headers 1 to 6.
	/// </summary>
	private void InitializeGridRows()
	{
		// Six matches the length of tOneTouchList, which RefreshCallRows and SaveOneTouchList
		// index by row.
		callGrid.RowCount = 6;
		int num = 1;
		foreach (DataGridViewRow row in callGrid.Rows)
		{
			// AllowUserToAddRows is off, so no placeholder row is expected. The check only keeps
			// the numbering right if one exists.
			if (row.IsNewRow)
			{
				continue;
			}
			row.HeaderCell.Value = num.ToString();
			num++;
		}
		// Sizes the header column to fit the numbers, and lets the message column take the
		// remaining width.
		this.callGrid.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
		this.messageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
	}

	/// <summary>
	/// Copies the stored function key record into the controls. The long-press byte goes through
	/// ToDisplayValue with 250, matching the up-down's 250 step. The ten combos are set next, and
	/// then the grid is filled.
	/// </summary>
	private void LoadSettings()
	{
		((NumericUpDown)this.longPressTimeUpDown).Value = (decimal)channelService.ToDisplayValue((int)((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucLongPresTime, 250);
		// At the minimum value of 250, the up-down shows MinimumText instead of the number.
		if (((NumericUpDown)this.longPressTimeUpDown).Value == ((NumericUpDown)this.longPressTimeUpDown).Minimum)
		{
			((Control)this.longPressTimeUpDown).Text = this.longPressTimeUpDown.MinimumText;
		}
		// The stored byte is matched as a string against each item's ValueMember. When nothing
		// matches, SelectedValue reads back null and the first item is chosen instead. Each
		// assignment can raise SelectedIndexChanged, so the short/long pairing handlers also run
		// during loading and can change a partner combo.
		this.key1ShortCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey1SPF.ToString();
		if (this.key1ShortCombo.SelectedValue == null)
		{
			this.key1ShortCombo.SelectedIndex = 0;
		}
		this.key1LongCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey1LPF.ToString();
		if (this.key1LongCombo.SelectedValue == null)
		{
			this.key1LongCombo.SelectedIndex = 0;
		}
		this.key2ShortCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey2SPF.ToString();
		if (this.key2ShortCombo.SelectedValue == null)
		{
			this.key2ShortCombo.SelectedIndex = 0;
		}
		this.key2LongCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey2LPF.ToString();
		if (this.key2LongCombo.SelectedValue == null)
		{
			this.key2LongCombo.SelectedIndex = 0;
		}
		this.key3ShortCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey3SPF.ToString();
		if (this.key3ShortCombo.SelectedValue == null)
		{
			this.key3ShortCombo.SelectedIndex = 0;
		}
		this.key3LongCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey3LPF.ToString();
		if (this.key3LongCombo.SelectedValue == null)
		{
			this.key3LongCombo.SelectedIndex = 0;
		}
		this.key4ShortCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey4SPF.ToString();
		if (this.key4ShortCombo.SelectedValue == null)
		{
			this.key4ShortCombo.SelectedIndex = 0;
		}
		this.key4LongCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey4LPF.ToString();
		if (this.key4LongCombo.SelectedValue == null)
		{
			this.key4LongCombo.SelectedIndex = 0;
		}
		this.key5ShortCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey5SPF.ToString();
		if (this.key5ShortCombo.SelectedValue == null)
		{
			this.key5ShortCombo.SelectedIndex = 0;
		}
		this.key5LongCombo.SelectedValue = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().ucKey5LPF.ToString();
		if (this.key5LongCombo.SelectedValue == null)
		{
			this.key5LongCombo.SelectedIndex = 0;
		}
		// Runs last, after the combos are set, because it also binds the shared mode and message
		// lists.
		RefreshCallRows();
	}

	/// <summary>
	/// Rebuilds the call mode list and fills each grid row from tOneTouchList. Each row's book,
	/// type and message cells, and their read-only state, follow from the stored mode, book index
	/// and call type.
	/// </summary>
	public void RefreshCallRows()
	{
		IList<ListItem> list = new List<ListItem>();
		// The mode column offers exactly three values: 255, the 281345854 value and the 281345830
		// value.
		list.Add(new ListItem(255.ToString(), ChannelService.LanguageList[ResourceStrings.ResolveString(281316998)]));
		list.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.LanguageList[ResourceStrings.ResolveString(281317043)]));
		list.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.LanguageList[ResourceStrings.ResolveString(281317048)]));
		this.callModeColumn.DisplayMember = ResourceStrings.ResolveString(281338634);
		this.callModeColumn.ValueMember = ResourceStrings.ResolveString(281338678);
		this.callModeColumn.DataSource = list;
		// The message column gets its shared list only when preset messages exist. Otherwise its
		// cells have no list until one is set per cell.
		if (this.contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig).Count > 0)
		{
			this.messageColumn.DisplayMember = ResourceStrings.ResolveString(281338634);
			this.messageColumn.ValueMember = ResourceStrings.ResolveString(281338678);
			this.messageColumn.DataSource = this.contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig);
		}
		for (int i = 0; i < 6; i++)
		{
			// Row i mirrors entry i of the stored one-touch list.
			ONE_TOUCH_CALL_T oneTouchCall = ((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i];
			DataGridViewComboBoxCell cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281317029)] as DataGridViewComboBoxCell;
			cell.Value = oneTouchCall.ucCallMode.ToString();
			string callMode = oneTouchCall.ucCallMode.ToString();
			// Rows whose mode is 255 go to the else branch, where all three later cells hold only
			// the 255 item and are locked.
			if (oneTouchCall.ucCallMode.ToString() != 255.ToString())
			{
				DataGridViewComboBoxCell bookCell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316952)] as DataGridViewComboBoxCell;
				bookCell.DisplayMember = ResourceStrings.ResolveString(281338634);
				bookCell.ValueMember = ResourceStrings.ResolveString(281338678);
				// The 281345854 mode picks from contacts. The other non-255 mode picks from slot
				// items.
				if (callMode == ResourceStrings.ResolveString(281345854))
				{
					bookCell.DataSource = contactProvider.GetContactItems(((MainForm)base.ParentForm).DeviceConfig);
				}
				else
				{
					bookCell.DataSource = contactProvider.GetSlotItems();
				}
				bookCell.Value = oneTouchCall.ucCallBookIndex.ToString();
				bookCell.ReadOnly = false;
				// A call type is kept only when a book entry other than 255 is set and the mode is
				// not 281345830.
				if (oneTouchCall.ucCallBookIndex.ToString() != 255.ToString() && callMode != ResourceStrings.ResolveString(281345830))
				{
					int callType = 0;
					// BuildCallTargetItems also returns the contact's call type through callType.
					// The code below uses it to choose a fallback.
					IList<ListItem> targetItems = BuildCallTargetItems(oneTouchCall.ucCallBookIndex, ref callType);
					cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316982)] as DataGridViewComboBoxCell;
					cell.DisplayMember = ResourceStrings.ResolveString(281338634);
					cell.ValueMember = ResourceStrings.ResolveString(281338678);
					cell.DataSource = targetItems;
					// The 281344222 type is offered only when preset messages exist, so a stored
					// 281344222 type with no messages is replaced. If callType is 2 it becomes the
					// 281345854 type; any other callType gives the 281345830 type. The message
					// cell is then emptied and locked.
					if (contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig).Count == 0 && oneTouchCall.ucCallType.ToString() == ResourceStrings.ResolveString(281344222))
					{
						cell.Value = (callType == 2) ? ResourceStrings.ResolveString(281345854) : ResourceStrings.ResolveString(281345830);
						cell.ReadOnly = false;
						cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316969)] as DataGridViewComboBoxCell;
						cell.DataSource = null;
						cell.Value = null;
						cell.ReadOnly = true;
					}
					else
					{
						cell.Value = oneTouchCall.ucCallType.ToString();
						cell.ReadOnly = false;
						// Only the 281344222 type uses a message, so only that type unlocks the
						// message cell and shows the stored ucMsgId.
						if (oneTouchCall.ucCallType.ToString() == ResourceStrings.ResolveString(281344222))
						{
							cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316969)] as DataGridViewComboBoxCell;
							cell.Value = oneTouchCall.ucMsgId.ToString();
							cell.ReadOnly = false;
						}
						else
						{
							cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316969)] as DataGridViewComboBoxCell;
							cell.ReadOnly = true;
						}
					}
				}
				else
				{
					// With the 281345854 mode and a book entry of 255, the row's type and message
					// cells are left as they are. With the 281345830 mode, they hold only the 255
					// item and are locked.
					if (!(callMode == ResourceStrings.ResolveString(281345830)))
					{
						continue;
					}
					cell = callGrid.Rows[i].Cells[2] as DataGridViewComboBoxCell;
					cell.DisplayMember = ResourceStrings.ResolveString(281338634);
					cell.ValueMember = ResourceStrings.ResolveString(281338678);
					cell.DataSource = BuildNoneItems();
					cell.Value = 255.ToString();
					cell = callGrid.Rows[i].Cells[3] as DataGridViewComboBoxCell;
					cell.DisplayMember = ResourceStrings.ResolveString(281338634);
					cell.ValueMember = ResourceStrings.ResolveString(281338678);
					cell.DataSource = BuildNoneItems();
					cell.Value = 255.ToString();
					this.callGrid.Rows[i].Cells[2].ReadOnly = true;
					this.callGrid.Rows[i].Cells[3].ReadOnly = true;
				}
			}
			else
			{
				// A mode of 255 needs no further choices, so the book, type and message cells each
				// get the single 255 item and become read-only.
				DataGridViewComboBoxCell noneCell = callGrid.Rows[i].Cells[1] as DataGridViewComboBoxCell;
				noneCell.DisplayMember = ResourceStrings.ResolveString(281338634);
				noneCell.ValueMember = ResourceStrings.ResolveString(281338678);
				noneCell.DataSource = BuildNoneItems();
				noneCell.Value = 255.ToString();
				noneCell = callGrid.Rows[i].Cells[2] as DataGridViewComboBoxCell;
				noneCell.DisplayMember = ResourceStrings.ResolveString(281338634);
				noneCell.ValueMember = ResourceStrings.ResolveString(281338678);
				noneCell.DataSource = BuildNoneItems();
				noneCell.Value = 255.ToString();
				noneCell = callGrid.Rows[i].Cells[3] as DataGridViewComboBoxCell;
				noneCell.DisplayMember = ResourceStrings.ResolveString(281338634);
				noneCell.ValueMember = ResourceStrings.ResolveString(281338678);
				noneCell.DataSource = BuildNoneItems();
				noneCell.Value = 255.ToString();
				this.callGrid.Rows[i].Cells[1].ReadOnly = true;
				this.callGrid.Rows[i].Cells[2].ReadOnly = true;
				this.callGrid.Rows[i].Cells[3].ReadOnly = true;
			}
		}
	}

	/// <summary>
	/// Looks up the contact at the given book index, unpacks its call id, and returns the call
	/// types allowed for that contact. The contact's type is handed back through ucCallType.
	/// </summary>
	public IList<ListItem> BuildCallTargetItems(byte ucCallBookIndex, ref int ucCallType)
	{
		CallBookLookup callBookLookup = new CallBookLookup();
		IList<ListItem> list = new List<ListItem>();
		DMR_CONTACT_T contact = callBookLookup.FindContactById(ucCallBookIndex, ((MainForm)base.ParentForm).DeviceConfig);
		int num = 0;
		callBookLookup.UnpackCallId(contact.ulCallId, ref ucCallType, ref num);
		// Type 1 yields one choice and type 2 yields two. The 281344222 choice is added to either
		// list only when preset messages exist. Any other type returns an empty list and adds
		// nothing.
		if (ucCallType == 1)
		{
			list.Add(new ListItem(ResourceStrings.ResolveString(281345830), ChannelService.LanguageList[ResourceStrings.ResolveString(281337915)]));
			if (contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig).Count > 0)
			{
				list.Add(new ListItem(ResourceStrings.ResolveString(281344222), ChannelService.LanguageList[ResourceStrings.ResolveString(281316895)]));
			}
		}
		else if (ucCallType == 2)
		{
			list.Add(new ListItem(ResourceStrings.ResolveString(281345854), ChannelService.LanguageList[ResourceStrings.ResolveString(281337888)]));
			list.Add(new ListItem(ResourceStrings.ResolveString(281344214), ChannelService.LanguageList[ResourceStrings.ResolveString(281316868)]));
			if (contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig).Count > 0)
			{
				list.Add(new ListItem(ResourceStrings.ResolveString(281344222), ChannelService.LanguageList[ResourceStrings.ResolveString(281316895)]));
			}
		}
		return list;
	}

	/// <summary>
	/// Writes a new function key record built from the up-down and the ten combos, with every
	/// one-touch entry blank. SaveOneTouchList then fills the entries from the grid.
	/// </summary>
	private void SaveSettings()
	{
		FUNTION_KEY_T functionKey = default(FUNTION_KEY_T);
		// Converts back to the stored byte with the same factor, 250, that LoadSettings used for
		// display.
		functionKey.ucLongPresTime = (byte)channelService.ToStoredValue((int)((NumericUpDown)this.longPressTimeUpDown).Value, 250);
		// Each SelectedValue is a string key. It is parsed as int and narrowed to byte to fill the
		// record field.
		functionKey.ucKey1SPF = (byte)int.Parse(key1ShortCombo.SelectedValue.ToString());
		functionKey.ucKey1LPF = (byte)int.Parse(key1LongCombo.SelectedValue.ToString());
		functionKey.ucKey2SPF = (byte)int.Parse(key2ShortCombo.SelectedValue.ToString());
		functionKey.ucKey2LPF = (byte)int.Parse(key2LongCombo.SelectedValue.ToString());
		functionKey.ucKey3SPF = (byte)int.Parse(key3ShortCombo.SelectedValue.ToString());
		functionKey.ucKey3LPF = (byte)int.Parse(key3LongCombo.SelectedValue.ToString());
		functionKey.ucKey4SPF = (byte)int.Parse(key4ShortCombo.SelectedValue.ToString());
		functionKey.ucKey4LPF = (byte)int.Parse(key4LongCombo.SelectedValue.ToString());
		functionKey.ucKey5SPF = (byte)int.Parse(key5ShortCombo.SelectedValue.ToString());
		functionKey.ucKey5LPF = (byte)int.Parse(key5LongCombo.SelectedValue.ToString());
		// A blank entry has mode 0, book 255, type 0 and message 255. Fields that SaveOneTouchList
		// skips for a row keep these values.
		ONE_TOUCH_CALL_T emptyCall = default(ONE_TOUCH_CALL_T);
		emptyCall.ucCallMode = 0;
		emptyCall.ucCallBookIndex = byte.MaxValue;
		emptyCall.ucCallType = 0;
		emptyCall.ucMsgId = byte.MaxValue;
		// Six entries, matching the six grid rows that SaveOneTouchList walks.
		functionKey.tOneTouchList = new ONE_TOUCH_CALL_T[6];
		for (int i = 0; i < functionKey.tOneTouchList.Length; i++)
		{
			functionKey.tOneTouchList[i] = emptyCall;
		}
		((MainForm)base.ParentForm).DeviceConfig.Set_DevData(functionKey);
		// Runs after Set_DevData, so the grid values go into the record just written instead of
		// being replaced by the blank entries.
		SaveOneTouchList();
	}

	/// <summary>
	/// Copies each grid row into the matching entry of GetFunctionKeys().tOneTouchList. Cell values
	/// are string keys, converted with Convert.ToInt16 and narrowed to byte.
	/// </summary>
	private void SaveOneTouchList()
	{
		// The row count is six, equal to the tOneTouchList length set in SaveSettings.
		for (int i = 0; i < callGrid.Rows.Count; i++)
		{
			DataGridViewComboBoxCell cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281317029)] as DataGridViewComboBoxCell;
			((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucCallMode = (byte)Convert.ToInt16(cell.Value.ToString());
			string callMode = cell.Value.ToString();
			// A mode of 255 is stored, and the rest of the entry keeps its blank values: book 255,
			// type 0, message 255.
			if ((byte)Convert.ToInt16(cell.Value.ToString()) == 255)
			{
				continue;
			}
			cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316952)] as DataGridViewComboBoxCell;
			((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucCallBookIndex = (byte)Convert.ToInt16(cell.Value.ToString());
			// Call type and message are written only when a book entry is set and the mode is not
			// 281345830. Otherwise only the message id is forced to 255, and the type stays 0 from
			// the blank entry.
			if (cell.Value.ToString() != 255.ToString() && callMode != ResourceStrings.ResolveString(281345830))
			{
				cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316982)] as DataGridViewComboBoxCell;
				((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucCallType = (byte)Convert.ToInt16(cell.Value.ToString());
				// Only the 281344222 type carries a message id. If its message cell is null, 255
				// is stored instead.
				if (cell.Value.ToString() == ResourceStrings.ResolveString(281344222))
				{
					cell = callGrid.Rows[i].Cells[ResourceStrings.ResolveString(281316969)] as DataGridViewComboBoxCell;
					if (cell.Value != null)
					{
						((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucMsgId = (byte)Convert.ToInt16(cell.Value.ToString());
					}
					else
					{
						((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucMsgId = byte.MaxValue;
					}
				}
			}
			else
			{
				((MainForm)base.ParentForm).DeviceConfig.GetFunctionKeys().tOneTouchList[i].ucMsgId = byte.MaxValue;
			}
		}
	}

	/// <summary>
	/// Saves when the control's Validated event fires after focus leaves it, not on each individual
	/// edit.
	/// </summary>
	private void FunctionKeyView_Validated(object sender, EventArgs e)
	{
		SaveSettings();
	}

	/// <summary>
	/// The grid reuses one combo editing control across combo columns, so a handler attached while
	/// editing one column stays attached in the others. Each handler therefore checks
	/// CurrentCell.ColumnIndex and ignores other columns. Removing the handler before adding it
	/// keeps a single subscription when the same control is shown again.
	/// </summary>
	private void callGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
	{
		DataGridView dataGridView = sender as DataGridView;
		if (dataGridView != null && dataGridView.CurrentCell.ColumnIndex == 0 && e.Control is DataGridViewComboBoxEditingControl)
		{
			ComboBox modeCombo = e.Control as ComboBox;
			if (modeCombo != null)
			{
				modeCombo.SelectionChangeCommitted -= new EventHandler(CallModeCombo_SelectionChangeCommitted);
				modeCombo.SelectionChangeCommitted += new EventHandler(CallModeCombo_SelectionChangeCommitted);
			}
		}
		else if (dataGridView != null && dataGridView.CurrentCell.ColumnIndex == 1 && e.Control is DataGridViewComboBoxEditingControl)
		{
			ComboBox bookCombo = e.Control as ComboBox;
			if (bookCombo != null)
			{
				bookCombo.SelectionChangeCommitted -= new EventHandler(CallBookCombo_SelectionChangeCommitted);
				bookCombo.SelectionChangeCommitted += new EventHandler(CallBookCombo_SelectionChangeCommitted);
			}
		}
		else if (dataGridView != null && dataGridView.CurrentCell.ColumnIndex == 2 && e.Control is DataGridViewComboBoxEditingControl)
		{
			ComboBox typeCombo = e.Control as ComboBox;
			if (typeCombo != null)
			{
				typeCombo.SelectionChangeCommitted -= new EventHandler(CallTypeCombo_SelectionChangeCommitted);
				typeCombo.SelectionChangeCommitted += new EventHandler(CallTypeCombo_SelectionChangeCommitted);
			}
		}
	}

	/// <summary>
	/// When the type column commits a change, this handler updates the message cell. For the
	/// 281344222 type it unlocks the cell and fills it with preset messages. For any other type it
	/// clears the cell and locks it.
	/// </summary>
	private void CallTypeCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (callGrid.CurrentCell.ColumnIndex != 2)
		{
			return;
		}
		DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
		if (editingControl == null)
		{
			return;
		}
		int rowIndex = editingControl.EditingControlRowIndex;
		ComboBox combo = sender as ComboBox;
		if (combo == null || combo.SelectedValue == null)
		{
			return;
		}
		string selected = combo.SelectedValue.ToString();
		if (selected == ResourceStrings.ResolveString(281344222))
		{
			callGrid.Rows[rowIndex].Cells[3].ReadOnly = false;
			DataGridViewComboBoxCell messageCell = callGrid.Rows[rowIndex].Cells[3] as DataGridViewComboBoxCell;
			messageCell.DisplayMember = ResourceStrings.ResolveString(281338634);
			messageCell.ValueMember = ResourceStrings.ResolveString(281338678);
			IList<ListItem> messages = contactProvider.GetPresetSmsItems(((MainForm)base.ParentForm).DeviceConfig);
			messageCell.DataSource = messages;
			// Selects the first message by default. messages[0] exists because
			// BuildCallTargetItems lists the 281344222 type only when preset messages exist.
			callGrid.Rows[rowIndex].Cells[3].Value = messages[0].Key.ToString();
		}
		else
		{
			DataGridViewComboBoxCell messageCell = callGrid.Rows[rowIndex].Cells[3] as DataGridViewComboBoxCell;
			messageCell.DataSource = null;
			callGrid.Rows[rowIndex].Cells[3].ReadOnly = true;
		}
	}

	/// <summary>
	/// When the book column commits a change, this handler rebuilds the row's type cell for the
	/// chosen entry and resets the message cell.
	/// </summary>
	private void CallBookCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (callGrid.CurrentCell.ColumnIndex != 1)
		{
			return;
		}
		DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
		if (editingControl == null)
		{
			return;
		}
		int editingControlRowIndex = editingControl.EditingControlRowIndex;
		ComboBox combo = sender as ComboBox;
		if (combo == null || combo.SelectedValue == null)
		{
			return;
		}
		string text = combo.SelectedValue.ToString();
		string text2 = callGrid.Rows[editingControlRowIndex].Cells[0].Value.ToString();
		// A book entry of 255, or the 281345830 mode, allows no type or message, so both cells get
		// the 255 item and are locked.
		if (text == 255.ToString() || text2 == ResourceStrings.ResolveString(281345830))
		{
			DataGridViewComboBoxCell cell = callGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			cell = callGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			callGrid.Rows[editingControlRowIndex].Cells[2].ReadOnly = true;
			callGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = true;
			return;
		}
		int num = 0;
		DataGridViewComboBoxCell typeCell = callGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
		// Rebuilds the type list for the chosen contact and preselects an item by its call type: 1
		// gives 281345830 and 2 gives 281345854. The message cell is cleared and stays locked
		// until CallTypeCombo_SelectionChangeCommitted picks the 281344222 type.
		IList<ListItem> list = BuildCallTargetItems((byte)int.Parse(text), ref num);
		typeCell.DisplayMember = ResourceStrings.ResolveString(281338634);
		typeCell.ValueMember = ResourceStrings.ResolveString(281338678);
		typeCell.DataSource = list;
		if (num == 1)
		{
			callGrid.Rows[editingControlRowIndex].Cells[2].Value = ResourceStrings.ResolveString(281345830);
			callGrid.Rows[editingControlRowIndex].Cells[3].Value = null;
		}
		else if (num == 2)
		{
			callGrid.Rows[editingControlRowIndex].Cells[2].Value = ResourceStrings.ResolveString(281345854);
			callGrid.Rows[editingControlRowIndex].Cells[3].Value = null;
		}
		callGrid.Rows[editingControlRowIndex].Cells[2].ReadOnly = false;
		callGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = true;
	}

	/// <summary>
	/// When the mode column commits a change, this handler resets the row's book, type and message
	/// cells to suit the new mode.
	/// </summary>
	private void CallModeCombo_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (callGrid.CurrentCell.ColumnIndex != 0)
		{
			return;
		}
		DataGridViewComboBoxEditingControl editingControl = sender as DataGridViewComboBoxEditingControl;
		if (editingControl == null)
		{
			return;
		}
		int editingControlRowIndex = editingControl.EditingControlRowIndex;
		ComboBox combo = sender as ComboBox;
		if (combo == null || combo.SelectedValue == null)
		{
			return;
		}
		string text = combo.SelectedValue.ToString();
		DataGridViewComboBoxCell cell;
		// A mode of 255 needs no further choices, so every later cell gets the 255 item and is
		// locked.
		if (text == 255.ToString())
		{
			cell = callGrid.Rows[editingControlRowIndex].Cells[1] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			cell = callGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			cell = callGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			callGrid.Rows[editingControlRowIndex].Cells[1].ReadOnly = true;
			callGrid.Rows[editingControlRowIndex].Cells[2].ReadOnly = true;
			callGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = true;
			return;
		}
		// For a real mode, the three later cells are unlocked and the book cell is reset to 255
		// before its list is replaced.
		callGrid.Rows[editingControlRowIndex].Cells[1].ReadOnly = false;
		callGrid.Rows[editingControlRowIndex].Cells[2].ReadOnly = false;
		callGrid.Rows[editingControlRowIndex].Cells[3].ReadOnly = false;
		callGrid.Rows[editingControlRowIndex].Cells[1].Value = 255.ToString();
		cell = callGrid.Rows[editingControlRowIndex].Cells[1] as DataGridViewComboBoxCell;
		// The 281345830 mode picks a slot and never uses a type or message, so those two cells get
		// only the 255 item.
		if (text == ResourceStrings.ResolveString(281345830))
		{
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = contactProvider.GetSlotItems();
			cell = callGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
			cell = callGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = BuildNoneItems();
			cell.Value = 255.ToString();
		}
		else
		{
			// The other mode picks a contact. Type and message stay empty and locked until a book
			// entry is chosen in CallBookCombo_SelectionChangeCommitted.
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = contactProvider.GetContactItems(((MainForm)base.ParentForm).DeviceConfig);
			cell = callGrid.Rows[editingControlRowIndex].Cells[2] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = null;
			cell.Value = null;
			cell.ReadOnly = true;
			cell = callGrid.Rows[editingControlRowIndex].Cells[3] as DataGridViewComboBoxCell;
			cell.DisplayMember = ResourceStrings.ResolveString(281338634);
			cell.ValueMember = ResourceStrings.ResolveString(281338678);
			cell.DataSource = null;
			cell.Value = null;
			cell.ReadOnly = true;
		}
	}

	/// <summary>
	/// Returns a one-item list whose key is 255, with a localized label. Callers use it to fill
	/// cells that offer no real choice.
	/// </summary>
	public IList<ListItem> BuildNoneItems()
	{
		IList<ListItem> list = new List<ListItem>();
		list.Add(new ListItem(255.ToString(), ChannelService.LanguageList[ResourceStrings.ResolveString(281316998)]));
		return list;
	}

	private void layoutPanel_Click(object sender, EventArgs e)
	{
		layoutPanel.Select();
	}

	/// <summary>
	/// Pairs a key's short and long combos. Choosing the 281342818 value on a short combo forces
	/// its long combo to 281334421 and sets LongLinked. Setting the long combo raises
	/// LongPressCombo_SelectedIndexChanged, which then sets ShortLinked too. If the short combo
	/// later leaves 281342818 with both flags set, this handler clears LongLinked and resets the
	/// long combo to 281345854. The long handler then clears ShortLinked and stops, because
	/// LongLinked is already false.
	/// </summary>
	private void ShortPressCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
        ComboBox val = (ComboBox)sender;
		// SelectedValue is null when no item is selected, so there is nothing to pair.
		if (val.SelectedValue == null)
		{
			return;
		}
		if (val.SelectedValue.ToString() == ResourceStrings.ResolveString(281342818))
		{
			if (val == key1ShortCombo)
			{
				key1LongCombo.SelectedValue = ResourceStrings.ResolveString(281334421);
				key1LongLinked = true;
				return;
			}
			if (val == key2ShortCombo)
			{
				key2LongCombo.SelectedValue = ResourceStrings.ResolveString(281334421);
				key2LongLinked = true;
				return;
			}
			if (val == key3ShortCombo)
			{
				key3LongCombo.SelectedValue = ResourceStrings.ResolveString(281334421);
				key3LongLinked = true;
				return;
			}
			if (val == key4ShortCombo)
			{
				key4LongCombo.SelectedValue = ResourceStrings.ResolveString(281334421);
				key4LongLinked = true;
				return;
			}
			if (val == key5ShortCombo)
			{
				key5LongCombo.SelectedValue = ResourceStrings.ResolveString(281334421);
				key5LongLinked = true;
				return;
			}
		}
		else if (val == key1ShortCombo)
		{
			if (key1LongLinked)
			{
				key1LongLinked = false;
				if (key1ShortLinked)
				{
					key1LongCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key2ShortCombo)
		{
			if (key2LongLinked)
			{
				key2LongLinked = false;
				if (key2ShortLinked)
				{
					key2LongCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key3ShortCombo)
		{
			if (key3LongLinked)
			{
				key3LongLinked = false;
				if (key3ShortLinked)
				{
					key3LongCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key4ShortCombo)
		{
			if (key4LongLinked)
			{
				key4LongLinked = false;
				if (key4ShortLinked)
				{
					key4LongCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key5ShortCombo && key5LongLinked)
		{
			key5LongLinked = false;
			if (key5ShortLinked)
			{
				key5LongCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
			}
		}
	}

	/// <summary>
	/// Mirrors ShortPressCombo_SelectedIndexChanged. Choosing 281334421 on a long combo forces its
	/// short combo to 281342818 and sets ShortLinked. Leaving 281334421 with both flags set clears
	/// ShortLinked and resets the short combo to 281345854.
	/// </summary>
	private void LongPressCombo_SelectedIndexChanged(object sender, EventArgs e)
	{
        ComboBox val = (ComboBox)sender;
		if (val.SelectedValue == null)
		{
			return;
		}
		if (val.SelectedValue.ToString() == ResourceStrings.ResolveString(281334421))
		{
			if (val == key1LongCombo)
			{
				key1ShortCombo.SelectedValue = ResourceStrings.ResolveString(281342818);
				key1ShortLinked = true;
				return;
			}
			if (val == key2LongCombo)
			{
				key2ShortCombo.SelectedValue = ResourceStrings.ResolveString(281342818);
				key2ShortLinked = true;
				return;
			}
			if (val == key3LongCombo)
			{
				key3ShortCombo.SelectedValue = ResourceStrings.ResolveString(281342818);
				key3ShortLinked = true;
				return;
			}
			if (val == key4LongCombo)
			{
				key4ShortCombo.SelectedValue = ResourceStrings.ResolveString(281342818);
				key4ShortLinked = true;
				return;
			}
			if (val == key5LongCombo)
			{
				key5ShortCombo.SelectedValue = ResourceStrings.ResolveString(281342818);
				key5ShortLinked = true;
				return;
			}
		}
		else if (val == key1LongCombo)
		{
			if (key1ShortLinked)
			{
				key1ShortLinked = false;
				if (key1LongLinked)
				{
					key1ShortCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key2LongCombo)
		{
			if (key2ShortLinked)
			{
				key2ShortLinked = false;
				if (key2LongLinked)
				{
					key2ShortCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key3LongCombo)
		{
			if (key3ShortLinked)
			{
				key3ShortLinked = false;
				if (key3LongLinked)
				{
					key3ShortCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key4LongCombo)
		{
			if (key4ShortLinked)
			{
				key4ShortLinked = false;
				if (key4LongLinked)
				{
					key4ShortCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
				}
			}
		}
		else if (val == key5LongCombo && key5ShortLinked)
		{
			key5ShortLinked = false;
			if (key5LongLinked)
			{
				key5ShortCombo.SelectedValue = ResourceStrings.ResolveString(281345854);
			}
		}
	}

	/// <summary>
	/// An empty handler is still attached, so DataGridView does not show its default error dialog
	/// when a cell value is missing from its combo list.
	/// </summary>
	private void callGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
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

    /// <summary>
    /// Builds the layout: a 7-column, 14-row table holding the title, the long-press time row, five
    /// key rows with short and long combos, and the one-touch grid. The grid's four combo columns
    /// are added in mode, book, type, message order. The up-down runs from 250 to 3750 in steps of
    /// 250, starting at 1000. It also wires the combo, grid, Load and Validated events that the
    /// rest of the class relies on.
    /// </summary>
    private void InitializeComponent()
	{
		this.layoutPanel = new TableLayoutPanel();
		this.titleLabel = new Label();
		this.longPressHeaderLabel = new Label();
		this.shortPressHeaderLabel = new Label();
		this.key1Label = new Label();
		this.key1ShortCombo = new ComboBox();
		this.key1LongCombo = new ComboBox();
		this.key2Label = new Label();
		this.key2ShortCombo = new ComboBox();
		this.key2LongCombo = new ComboBox();
		this.key3Label = new Label();
		this.key3ShortCombo = new ComboBox();
		this.key3LongCombo = new ComboBox();
		this.key4Label = new Label();
		this.key4ShortCombo = new ComboBox();
		this.key4LongCombo = new ComboBox();
		this.key5Label = new Label();
		this.key5ShortCombo = new ComboBox();
		this.key5LongCombo = new ComboBox();
		this.oneTouchTitleLabel = new Label();
		this.callGrid = new DataGridView();
		this.callModeColumn = new DataGridViewComboBoxColumn();
		this.callBookColumn = new DataGridViewComboBoxColumn();
		this.callTypeColumn = new DataGridViewComboBoxColumn();
		this.messageColumn = new DataGridViewComboBoxColumn();
		this.longPressTimeUpDown = new BFDX.Windows.Forms.ExNumericUpDown();
		this.longPressTimeLabel = new Label();
		layoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)callGrid).BeginInit();
		((System.ComponentModel.ISupportInitialize)longPressTimeUpDown).BeginInit();
		base.SuspendLayout();
		layoutPanel.ColumnCount = 7;
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.83106f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20.83472f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.83152f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22.83152f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.67118f));
		layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71f));
		layoutPanel.Controls.Add(this.titleLabel, 0, 0);
		layoutPanel.Controls.Add(this.longPressHeaderLabel, 4, 4);
		layoutPanel.Controls.Add(this.shortPressHeaderLabel, 3, 4);
		layoutPanel.Controls.Add(this.key1Label, 2, 5);
		layoutPanel.Controls.Add(this.key1ShortCombo, 3, 5);
		layoutPanel.Controls.Add(this.key1LongCombo, 4, 5);
		layoutPanel.Controls.Add(this.key2Label, 2, 6);
		layoutPanel.Controls.Add(this.key2ShortCombo, 3, 6);
		layoutPanel.Controls.Add(this.key2LongCombo, 4, 6);
		layoutPanel.Controls.Add(this.key3Label, 2, 7);
		layoutPanel.Controls.Add(this.key3ShortCombo, 3, 7);
		layoutPanel.Controls.Add(this.key3LongCombo, 4, 7);
		layoutPanel.Controls.Add(this.key4Label, 2, 8);
		layoutPanel.Controls.Add(this.key4ShortCombo, 3, 8);
		layoutPanel.Controls.Add(this.key4LongCombo, 4, 8);
		layoutPanel.Controls.Add(this.key5Label, 2, 9);
		layoutPanel.Controls.Add(this.key5ShortCombo, 3, 9);
		layoutPanel.Controls.Add(this.key5LongCombo, 4, 9);
		layoutPanel.Controls.Add(this.oneTouchTitleLabel, 2, 11);
		layoutPanel.Controls.Add(this.callGrid, 1, 12);
		layoutPanel.Controls.Add((Control)this.longPressTimeUpDown, 4, 2);
		layoutPanel.Controls.Add(this.longPressTimeLabel, 3, 2);
		layoutPanel.Dock = DockStyle.Fill;
		layoutPanel.Location = new System.Drawing.Point(0, 0);
		layoutPanel.Name = ResourceStrings.ResolveString(281316913);
		layoutPanel.RowCount = 14;
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
		layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 170f));
		layoutPanel.RowStyles.Add(new RowStyle());
		layoutPanel.Size = new Size(905, 553);
		layoutPanel.TabIndex = 0;
		layoutPanel.Click += new EventHandler(layoutPanel_Click);
		this.titleLabel.AutoSize = true;
		this.titleLabel.BackColor = Color.LightSkyBlue;
		layoutPanel.SetColumnSpan(this.titleLabel, 7);
		this.titleLabel.Dock = DockStyle.Fill;
		this.titleLabel.Font = new Font(ResourceStrings.ResolveString(281339035), 15.75f, FontStyle.Bold);
		this.titleLabel.Location = new System.Drawing.Point(0, 0);
		this.titleLabel.Margin = new System.Windows.Forms.Padding(0);
		this.titleLabel.Name = ResourceStrings.ResolveString(281316896);
		this.titleLabel.Size = new Size(905, 25);
		this.titleLabel.TabIndex = 58;
		this.titleLabel.Text = ResourceStrings.ResolveString(281317342);
		this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.longPressHeaderLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
		this.longPressHeaderLabel.AutoSize = true;
		this.longPressHeaderLabel.Font = new Font(ResourceStrings.ResolveString(281339035), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
		this.longPressHeaderLabel.Location = new System.Drawing.Point(580, 92);
		this.longPressHeaderLabel.Name = ResourceStrings.ResolveString(281317327);
		this.longPressHeaderLabel.Size = new Size(29, 12);
		this.longPressHeaderLabel.TabIndex = 3;
		this.longPressHeaderLabel.Text = ResourceStrings.ResolveString(281317368);
		this.shortPressHeaderLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
		this.shortPressHeaderLabel.AutoSize = true;
		this.shortPressHeaderLabel.Font = new Font(ResourceStrings.ResolveString(281339035), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
		this.shortPressHeaderLabel.Location = new System.Drawing.Point(395, 92);
		this.shortPressHeaderLabel.Name = ResourceStrings.ResolveString(281317349);
		this.shortPressHeaderLabel.Size = new Size(29, 12);
		this.shortPressHeaderLabel.TabIndex = 2;
		this.shortPressHeaderLabel.Text = ResourceStrings.ResolveString(281317269);
		this.key1Label.Anchor = AnchorStyles.Right;
		this.key1Label.AutoSize = true;
		this.key1Label.Location = new System.Drawing.Point(267, 111);
		this.key1Label.Name = ResourceStrings.ResolveString(281317250);
		this.key1Label.Size = new Size(47, 12);
		this.key1Label.TabIndex = 4;
		this.key1Label.Text = ResourceStrings.ResolveString(281317299);
		this.key1ShortCombo.Dock = DockStyle.Fill;
		this.key1ShortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key1ShortCombo.FormattingEnabled = true;
		this.key1ShortCombo.Location = new System.Drawing.Point(322, 107);
		this.key1ShortCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key1ShortCombo.Name = ResourceStrings.ResolveString(281317308);
		this.key1ShortCombo.Size = new Size(177, 20);
		this.key1ShortCombo.TabIndex = 5;
		this.key1ShortCombo.SelectedIndexChanged += new EventHandler(ShortPressCombo_SelectedIndexChanged);
		this.key1LongCombo.Dock = DockStyle.Fill;
		this.key1LongCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key1LongCombo.FormattingEnabled = true;
		this.key1LongCombo.Location = new System.Drawing.Point(507, 107);
		this.key1LongCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key1LongCombo.Name = ResourceStrings.ResolveString(281317200);
		this.key1LongCombo.Size = new Size(177, 20);
		this.key1LongCombo.TabIndex = 6;
		this.key1LongCombo.SelectedIndexChanged += new EventHandler(LongPressCombo_SelectedIndexChanged);
		this.key2Label.Anchor = AnchorStyles.Right;
		this.key2Label.AutoSize = true;
		this.key2Label.Location = new System.Drawing.Point(267, 137);
		this.key2Label.Name = ResourceStrings.ResolveString(281317188);
		this.key2Label.Size = new Size(47, 12);
		this.key2Label.TabIndex = 7;
		this.key2Label.Text = ResourceStrings.ResolveString(281317237);
		this.key2ShortCombo.Dock = DockStyle.Fill;
		this.key2ShortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key2ShortCombo.FormattingEnabled = true;
		this.key2ShortCombo.Location = new System.Drawing.Point(322, 133);
		this.key2ShortCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key2ShortCombo.Name = ResourceStrings.ResolveString(281317222);
		this.key2ShortCombo.Size = new Size(177, 20);
		this.key2ShortCombo.TabIndex = 8;
		this.key2ShortCombo.SelectedIndexChanged += new EventHandler(ShortPressCombo_SelectedIndexChanged);
		this.key2LongCombo.Dock = DockStyle.Fill;
		this.key2LongCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key2LongCombo.FormattingEnabled = true;
		this.key2LongCombo.Location = new System.Drawing.Point(507, 133);
		this.key2LongCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key2LongCombo.Name = ResourceStrings.ResolveString(281317146);
		this.key2LongCombo.Size = new Size(177, 20);
		this.key2LongCombo.TabIndex = 9;
		this.key2LongCombo.SelectedIndexChanged += new EventHandler(LongPressCombo_SelectedIndexChanged);
		this.key3Label.Anchor = AnchorStyles.Right;
		this.key3Label.AutoSize = true;
		this.key3Label.Location = new System.Drawing.Point(267, 163);
		this.key3Label.Name = ResourceStrings.ResolveString(281317134);
		this.key3Label.Size = new Size(47, 12);
		this.key3Label.TabIndex = 10;
		this.key3Label.Text = ResourceStrings.ResolveString(281317183);
		this.key3ShortCombo.Dock = DockStyle.Fill;
		this.key3ShortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key3ShortCombo.FormattingEnabled = true;
		this.key3ShortCombo.Location = new System.Drawing.Point(322, 159);
		this.key3ShortCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key3ShortCombo.Name = ResourceStrings.ResolveString(281317160);
		this.key3ShortCombo.Size = new Size(177, 20);
		this.key3ShortCombo.TabIndex = 11;
		this.key3ShortCombo.SelectedIndexChanged += new EventHandler(ShortPressCombo_SelectedIndexChanged);
		this.key3LongCombo.Dock = DockStyle.Fill;
		this.key3LongCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key3LongCombo.FormattingEnabled = true;
		this.key3LongCombo.Location = new System.Drawing.Point(507, 159);
		this.key3LongCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key3LongCombo.Name = ResourceStrings.ResolveString(281315548);
		this.key3LongCombo.Size = new Size(177, 20);
		this.key3LongCombo.TabIndex = 12;
		this.key3LongCombo.SelectedIndexChanged += new EventHandler(LongPressCombo_SelectedIndexChanged);
		this.key4Label.Anchor = AnchorStyles.Right;
		this.key4Label.AutoSize = true;
		this.key4Label.Location = new System.Drawing.Point(267, 189);
		this.key4Label.Name = ResourceStrings.ResolveString(281315568);
		this.key4Label.Size = new Size(47, 12);
		this.key4Label.TabIndex = 13;
		this.key4Label.Text = ResourceStrings.ResolveString(281315553);
		this.key4ShortCombo.Dock = DockStyle.Fill;
		this.key4ShortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key4ShortCombo.FormattingEnabled = true;
		this.key4ShortCombo.Location = new System.Drawing.Point(322, 185);
		this.key4ShortCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key4ShortCombo.Name = ResourceStrings.ResolveString(281315474);
		this.key4ShortCombo.Size = new Size(177, 20);
		this.key4ShortCombo.TabIndex = 14;
		this.key4ShortCombo.SelectedIndexChanged += new EventHandler(ShortPressCombo_SelectedIndexChanged);
		this.key4LongCombo.Dock = DockStyle.Fill;
		this.key4LongCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key4LongCombo.FormattingEnabled = true;
		this.key4LongCombo.Location = new System.Drawing.Point(507, 185);
		this.key4LongCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key4LongCombo.Name = ResourceStrings.ResolveString(281315462);
		this.key4LongCombo.Size = new Size(177, 20);
		this.key4LongCombo.TabIndex = 15;
		this.key4LongCombo.SelectedIndexChanged += new EventHandler(LongPressCombo_SelectedIndexChanged);
		this.key5Label.Anchor = AnchorStyles.Right;
		this.key5Label.AutoSize = true;
		this.key5Label.Location = new System.Drawing.Point(267, 215);
		this.key5Label.Name = ResourceStrings.ResolveString(281315514);
		this.key5Label.Size = new Size(47, 12);
		this.key5Label.TabIndex = 16;
		this.key5Label.Text = ResourceStrings.ResolveString(281315499);
		this.key5ShortCombo.Dock = DockStyle.Fill;
		this.key5ShortCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key5ShortCombo.FormattingEnabled = true;
		this.key5ShortCombo.Location = new System.Drawing.Point(322, 211);
		this.key5ShortCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key5ShortCombo.Name = ResourceStrings.ResolveString(281315412);
		this.key5ShortCombo.Size = new Size(177, 20);
		this.key5ShortCombo.TabIndex = 17;
		this.key5ShortCombo.SelectedIndexChanged += new EventHandler(ShortPressCombo_SelectedIndexChanged);
		this.key5LongCombo.Dock = DockStyle.Fill;
		this.key5LongCombo.DropDownStyle = ComboBoxStyle.DropDownList;
		this.key5LongCombo.FormattingEnabled = true;
		this.key5LongCombo.Location = new System.Drawing.Point(507, 211);
		this.key5LongCombo.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
		this.key5LongCombo.Name = ResourceStrings.ResolveString(281315400);
		this.key5LongCombo.Size = new Size(177, 20);
		this.key5LongCombo.TabIndex = 18;
		this.key5LongCombo.SelectedIndexChanged += new EventHandler(LongPressCombo_SelectedIndexChanged);
		this.oneTouchTitleLabel.AutoSize = true;
		this.oneTouchTitleLabel.BackColor = Color.LightSkyBlue;
		layoutPanel.SetColumnSpan(this.oneTouchTitleLabel, 3);
		this.oneTouchTitleLabel.Dock = DockStyle.Fill;
		this.oneTouchTitleLabel.Font = new Font(ResourceStrings.ResolveString(281339035), 14.25f, FontStyle.Bold);
		this.oneTouchTitleLabel.Location = new System.Drawing.Point(148, 254);
		this.oneTouchTitleLabel.Margin = new System.Windows.Forms.Padding(0);
		this.oneTouchTitleLabel.Name = ResourceStrings.ResolveString(281315452);
		this.oneTouchTitleLabel.Size = new Size(539, 30);
		this.oneTouchTitleLabel.TabIndex = 19;
		this.oneTouchTitleLabel.Text = ResourceStrings.ResolveString(281315438);
		this.oneTouchTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.callGrid.AllowUserToAddRows = false;
        this.callGrid.AllowUserToDeleteRows = false;
        this.callGrid.AllowUserToResizeColumns = false;
        this.callGrid.AllowUserToResizeRows = false;
        this.callGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        DataGridViewColumnCollection columns = this.callGrid.Columns;
        DataGridViewColumn[] array = new DataGridViewColumn[4];
        array[0] = this.callModeColumn;
        array[1] = this.callBookColumn;
        array[2] = this.callTypeColumn;
        array[3] = this.messageColumn;

        columns.AddRange(array);
        layoutPanel.SetColumnSpan(this.callGrid, 5);
		this.callGrid.Dock = DockStyle.Fill;
		this.callGrid.EditMode = DataGridViewEditMode.EditOnEnter;
		this.callGrid.ImeMode = ImeMode.Disable;
		this.callGrid.Location = new System.Drawing.Point(20, 284);
		this.callGrid.Margin = new System.Windows.Forms.Padding(0);
		this.callGrid.MultiSelect = false;
		this.callGrid.Name = ResourceStrings.ResolveString(281315331);
		this.callGrid.RowTemplate.Height = 23;
		this.callGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
		this.callGrid.Size = new Size(810, 170);
		this.callGrid.TabIndex = 20;
		this.callGrid.DataError += new DataGridViewDataErrorEventHandler(callGrid_DataError);
		this.callGrid.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(callGrid_EditingControlShowing);
		this.callModeColumn.HeaderText = ResourceStrings.ResolveString(281315386);
		this.callModeColumn.Name = ResourceStrings.ResolveString(281317029);
		this.callModeColumn.Width = 80;
		this.callBookColumn.HeaderText = ResourceStrings.ResolveString(281315371);
		this.callBookColumn.Name = ResourceStrings.ResolveString(281316952);
		this.callTypeColumn.HeaderText = ResourceStrings.ResolveString(281338424);
		this.callTypeColumn.Name = ResourceStrings.ResolveString(281316982);
		this.callTypeColumn.Width = 80;
		this.messageColumn.HeaderText = ResourceStrings.ResolveString(281315796);
		this.messageColumn.Name = ResourceStrings.ResolveString(281316969);
		this.messageColumn.Width = 300;
		this.longPressTimeUpDown.Arithmetic = true;
		BFDX.Windows.Forms.ExNumericUpDown exNumericUpDown = this.longPressTimeUpDown;

        int[] value = new int[4];
        value[0] = 250;

        ((NumericUpDown)exNumericUpDown).Increment = new decimal(value);
		((Control)this.longPressTimeUpDown).Location = new System.Drawing.Point(507, 48);
		((Control)this.longPressTimeUpDown).Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
		BFDX.Windows.Forms.ExNumericUpDown exNumericUpDown2 = this.longPressTimeUpDown;

        int[] value2 = new int[4];
        value2[0] = 3750;

        ((NumericUpDown)exNumericUpDown2).Maximum = new decimal(value2);
		this.longPressTimeUpDown.MaximumText = null;
		BFDX.Windows.Forms.ExNumericUpDown exNumericUpDown3 = this.longPressTimeUpDown;

        int[] value3 = new int[4];
        value3[0] = 250;

        ((NumericUpDown)exNumericUpDown3).Minimum = new decimal(value3);
		this.longPressTimeUpDown.MinimumText = ResourceStrings.ResolveString(281345730);
		((Control)this.longPressTimeUpDown).Name = ResourceStrings.ResolveString(281315777);
		((Control)this.longPressTimeUpDown).Size = new Size(121, 21);
		((Control)this.longPressTimeUpDown).TabIndex = 59;
		BFDX.Windows.Forms.ExNumericUpDown exNumericUpDown4 = this.longPressTimeUpDown;

        int[] value4 = new int[4];
        value4[0] = 1000;

        ((NumericUpDown)exNumericUpDown4).Value = new decimal(value4);
		this.longPressTimeLabel.Anchor = AnchorStyles.Right;
		this.longPressTimeLabel.AutoSize = true;
		this.longPressTimeLabel.Location = new System.Drawing.Point(362, 52);
		this.longPressTimeLabel.Name = ResourceStrings.ResolveString(281315832);
		this.longPressTimeLabel.Size = new Size(137, 12);
		this.longPressTimeLabel.TabIndex = 0;
		this.longPressTimeLabel.Text = ResourceStrings.ResolveString(281315735);

        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutPanel);
        Name = ResourceStrings.ResolveString(281315762);
        Size = new Size(905, 553);
        Load += new EventHandler(FunctionKeyView_Load);
        Validated += new EventHandler(FunctionKeyView_Validated);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)callGrid).EndInit();
        ((System.ComponentModel.ISupportInitialize)longPressTimeUpDown).EndInit();
        ResumeLayout(false);
	}
}
