/*
 * Edits one scan group record (SCAN_T) in a user control hosted by MainForm: on Load it resolves
 * the device model, loads label texts, binds the channel lists and combos, then copies the
 * record's stored values into the controls. Add and Remove edit the record's ucnChId slot array
 * directly, then call RefreshLists to rebind every list from that array. The two priority combos
 * rebuild each other's item lists through their SelectedValueChanged handlers, guarded by a pair
 * of flags. When the control is validated, SaveScan writes the controls back into the record and
 * stores it in the device configuration's scan list. Every step reaches the configuration through
 * ParentForm cast to MainForm, so the control must sit on a MainForm before Load.
 */
using DM037.Model;
using BFDX_Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

public sealed partial class ScanSettingsPanel : UserControl
{
/// <summary>
/// Set in ScanSettingsPanel_Load; its ModelCode decides whether an empty channel slot holds 65535
/// (the standard model) or 255 (any other model).
/// </summary>
private DM037.Model.Model model;
/// <summary>
/// Re-entrancy guards: each priority handler sets its own flag while rebinding the other combo, and
/// returns at once if the other's flag is set, so the two handlers cannot call each other
/// endlessly.
/// </summary>
private bool isUpdatingFirstPriority, isUpdatingSecondPriority;
private ChannelService channelService = new ChannelService();
private ScanChannelListBuilder listBuilder = new ScanChannelListBuilder();
/// <summary>
/// The record being edited; replaced by LoadScanItem and FillControls, and written into the scan
/// list by SaveScan.
/// </summary>
private SCAN_T scan = new SCAN_T();
/// <summary>
/// Last keys picked in the priority combos, kept across rebinds; both start from the same resolved
/// value, which RefreshLists treats as no first priority and which must parse as a ushort.
/// txChannelKey only acts as a non-empty flag in RefreshLists.
/// </summary>
private string firstPriorityKey = ResourceStrings.ResolveString(281322099), secondPriorityKey = ResourceStrings.ResolveString(281322099), txChannelKey = string.Empty;
/// <summary>
/// Refetched from the device configuration on each RefreshLists call and reused by the priority
/// handlers.
/// </summary>
private IList<CHANNEL_PARA_T> channels = new List<CHANNEL_PARA_T>();
/// <summary>
/// Only stores the record; nothing reads ParentForm until Load.
/// </summary>
public ScanSettingsPanel(SCAN_T memberId)
{
this.scan = memberId;
this.InitializeComponent();
}
private void ScanSettingsPanel_Load(object sender, EventArgs e)
{
// The model code is derived from the device info of the current configuration and must be known
// before any list is built.
this.model = this.channelService.GetModel(this.channelService.GetModelCode(((MainForm)this.ParentForm).DeviceConfig.GetDeviceParameters().ucDeviceInfo));
this.LoadTexts();
// Order matters: the lists must be bound before FillControls sets SelectedValue on them.
this.LoadScanItem(this.scan);
this.FillControls(this.scan);
}
private void LoadTexts()
{
this.lblTitle.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319315)];
this.lblGroupName.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319320)];
this.lblAvailableChannels.Text = ChannelService.Texts[ResourceStrings.ResolveString(281316367)];
this.lblMemberChannels.Text = ChannelService.Texts[ResourceStrings.ResolveString(281316404)];
this.btnAdd.Text = ChannelService.Texts[ResourceStrings.ResolveString(281338640)];
this.btnRemove.Text = ChannelService.Texts[ResourceStrings.ResolveString(281338653)];
this.chkConfirmation.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319301)];
this.lblFirstPriority.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319346)];
this.lblSecondPriority.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319359)];
this.lblTxChannel.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319332)];
this.lblSearchPeriod.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319249)];
this.lblWaitTime.Text = ChannelService.Texts[ResourceStrings.ResolveString(281319262)];
}
public void LoadScanItem(SCAN_T memberId)
{
this.scan = memberId;
// A null item, index 0 and focus false select nothing in the available list and select the first
// member, or none when the member list is empty.
this.RefreshLists(null, 0, false);
}
public void RefreshLists(ListItem info, int index, bool focus)
{
this.lstAvailableChannels.DisplayMember = ResourceStrings.ResolveString(281338634);
this.lstAvailableChannels.ValueMember = ResourceStrings.ResolveString(281338678);
this.channels = this.channelService.GetChannelList(((MainForm)this.ParentForm).DeviceConfig);
// The focus flag picks the selection rules below: true after an add, false after a remove or a
// fresh load.
this.lstAvailableChannels.DataSource = this.listBuilder.BuildUnscannedChannelItems(this.scan, this.channels, ((MainForm)this.ParentForm).DeviceConfig);
if (!focus)
{
if (info != null)
{
this.lstAvailableChannels.SelectedValue = info.Key;
}
}
if (focus)
{
// Keeps the cursor at the same position, clamped to the last item: with 3 items and index 4, Count
// 3 <= 5 selects index 2; with no items, index -1 clears the selection.
if (this.lstAvailableChannels.Items.Count <= index + 1)
{
this.lstAvailableChannels.SelectedIndex = this.lstAvailableChannels.Items.Count - 1;
}
else
{
this.lstAvailableChannels.SelectedIndex = index;
}
}
this.lstMemberChannels.DisplayMember = ResourceStrings.ResolveString(281338634);
this.lstMemberChannels.ValueMember = ResourceStrings.ResolveString(281338678);
// The fourth argument is the model's empty-slot value, the same one AddSelectedChannel looks for
// in ucnChId.
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
this.lstMemberChannels.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.Send, this.channels, 65535, ((MainForm)this.ParentForm).DeviceConfig);
}
else
{
this.lstMemberChannels.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.Send, this.channels, 255, ((MainForm)this.ParentForm).DeviceConfig);
}
// After an add the new member is selected; after a remove the removed channel is selected in the
// available list above and the member cursor stays at the old index, clamped the same way.
if (focus && info != null)
{
this.lstMemberChannels.SelectedValue = info.Key;
}
else if (!focus)
{
if (this.lstMemberChannels.Items.Count <= index + 1)
{
this.lstMemberChannels.SelectedIndex = this.lstMemberChannels.Items.Count - 1;
}
else
{
this.lstMemberChannels.SelectedIndex = index;
}
}
this.scan.ucnChId = this.channelService.CompactChannelIds(this.scan.ucnChId, this.model.ModelCode);
this.cmbFirstPriority.DisplayMember = ResourceStrings.ResolveString(281338634);
this.cmbFirstPriority.ValueMember = ResourceStrings.ResolveString(281338678);
// Keys are copied first because binding a DataSource can raise SelectedValueChanged, whose handler
// overwrites firstPriorityKey and secondPriorityKey with whatever item the new binding selects.
var receiveCh1st = this.firstPriorityKey;
var receiveCh2nd = this.secondPriorityKey;
this.cmbFirstPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel1, this.channels, ushort.Parse(this.secondPriorityKey), ((MainForm)this.ParentForm).DeviceConfig);
if (receiveCh1st != string.Empty)
{
this.cmbFirstPriority.SelectedValue = receiveCh1st;
}
// A saved key missing from the new list falls back to the first item; on an empty list this
// assignment would throw.
if (this.cmbFirstPriority.SelectedValue == null)
{
this.cmbFirstPriority.SelectedIndex = 0;
}
receiveCh1st = this.cmbFirstPriority.SelectedValue.ToString();
// Called directly so the second-priority list and its enabled state follow the restored first
// choice even when no change event fired.
this.cmbFirstPriority_SelectedValueChanged(this.cmbFirstPriority, null);
// When the first priority holds the initial key value, the second is forced to that value and
// disabled.
if (receiveCh1st == ResourceStrings.ResolveString(281322099))
{
receiveCh2nd = ResourceStrings.ResolveString(281322099);
this.cmbSecondPriority.Enabled = false;
}
else
{
this.cmbSecondPriority.Enabled = true;
}
this.cmbSecondPriority.DisplayMember = ResourceStrings.ResolveString(281338634);
this.cmbSecondPriority.ValueMember = ResourceStrings.ResolveString(281338678);
this.cmbSecondPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, ushort.Parse(this.firstPriorityKey), ((MainForm)this.ParentForm).DeviceConfig);
if (receiveCh2nd != string.Empty)
{
this.cmbSecondPriority.SelectedValue = receiveCh2nd;
}
if (this.cmbSecondPriority.SelectedValue == null)
{
this.cmbSecondPriority.SelectedIndex = 0;
}
this.cmbSecondPriority_SelectedValueChanged(this.cmbSecondPriority, null);
this.cmbTxChannel.DisplayMember = ResourceStrings.ResolveString(281338634);
this.cmbTxChannel.ValueMember = ResourceStrings.ResolveString(281338678);
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
this.cmbTxChannel.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.DesignatedChannel, this.channels, 65535, ((MainForm)this.ParentForm).DeviceConfig);
}
else
{
this.cmbTxChannel.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.DesignatedChannel, this.channels, 255, ((MainForm)this.ParentForm).DeviceConfig);
}
// The Tx selection is restored from scan.ucTxChId only once txChannelKey has been set by
// cmbTxChannel_SelectedIndexChanged; otherwise the binding's own selection stays.
if (this.txChannelKey != string.Empty)
{
this.cmbTxChannel.SelectedValue = this.scan.ucTxChId.ToString();
if (this.cmbTxChannel.SelectedValue == null)
{
this.cmbTxChannel.SelectedIndex = 0;
}
}
}
/// <summary>
/// Must run after RefreshLists, since it selects values in the bound combos; each priority handler
/// is invoked by hand after its selection so the other combo is rebuilt.
/// </summary>
public void FillControls(SCAN_T memberId)
{
this.scan = memberId;
// 250 and 500 are the step sizes passed to ChannelService, matching the designer increments of
// udSearchPeriod and udWaitTime; the wait time is loaded only for non-standard models.
this.udSearchPeriod.Value = this.channelService.ToDisplayValue(this.scan.ucPriSampTime, 250);
if (this.model.ModelCode != ChannelService.StandardModel.ModelCode)
{
this.udWaitTime.Value = this.channelService.ToDisplayValue(this.scan.ucPriWaitTime, 500);
}
// Only a stored 1 counts as checked; any other byte leaves the box clear.
this.chkConfirmation.Checked = (this.scan.ucAck == 1);
// IDs are matched as strings against the bound values; an ID not in the list falls back to the
// first entry.
this.cmbFirstPriority.SelectedValue = this.scan.ucFirstPriChId.ToString();
if (this.cmbFirstPriority.SelectedValue == null)
{
this.cmbFirstPriority.SelectedIndex = 0;
}
this.cmbFirstPriority_SelectedValueChanged(this.cmbFirstPriority, null);
this.cmbSecondPriority.SelectedValue = this.scan.ucSecondPriChId.ToString();
if (this.cmbSecondPriority.SelectedValue == null)
{
this.cmbSecondPriority.SelectedIndex = 0;
}
this.cmbSecondPriority_SelectedValueChanged(this.cmbSecondPriority, null);
this.cmbTxChannel.SelectedValue = this.scan.ucTxChId.ToString();
if (this.cmbTxChannel.SelectedValue == null)
{
this.cmbTxChannel.SelectedIndex = 0;
}
this.txtGroupName.Text = this.channelService.ConvertNTStringToGB2312String(this.scan.ucnName);
}
/// <summary>
/// Called from the Validated event: writes the controls back into scan, stores it in the device
/// scan list and renames the tree node.
/// </summary>
private void SaveScan()
{
string defaultGroupName = this.channelService.ConvertNTStringToGB2312String(this.scan.ucnName);
// A blank name, or one IsScanNameTaken reports as taken for this scan's ucId, is replaced by the
// name currently stored in the record.
if (this.txtGroupName.Text.Trim() == string.Empty)
{
this.txtGroupName.Text = defaultGroupName;
}
if (this.listBuilder.IsScanNameTaken(this.txtGroupName.Text.Trim(), this.scan.ucId, ((MainForm)this.ParentForm).DeviceConfig))
{
this.txtGroupName.Text = defaultGroupName;
}
// ToStoredValue is given the same step as ToDisplayValue; the result is cast to byte unchecked, so
// a value above 255 would wrap.
this.scan.ucPriSampTime = (byte)(this.channelService.ToStoredValue((int)this.udSearchPeriod.Value, 250));
if (this.model.ModelCode != ChannelService.StandardModel.ModelCode)
{
this.scan.ucPriWaitTime = (byte)(this.channelService.ToStoredValue((int)this.udWaitTime.Value, 500));
}
this.scan.ucAck = (byte)(this.chkConfirmation.Checked ? 1 : 0);
// Parsing assumes every combo has a selection, which RefreshLists and FillControls arrange by
// falling back to index 0.
this.scan.ucFirstPriChId = ushort.Parse(this.cmbFirstPriority.SelectedValue.ToString());
this.scan.ucSecondPriChId = ushort.Parse(this.cmbSecondPriority.SelectedValue.ToString());
this.scan.ucTxChId = ushort.Parse(this.cmbTxChannel.SelectedValue.ToString());
this.scan.ucnName = this.channelService.ConvertGB2312StringToNTString(this.txtGroupName.Text.Trim(), 33);
this.scan.ucMemberNum = (byte)this.channelService.CountChannels(this.scan.ucnChId, this.model.ModelCode);
// A ucId of 255 marks a record not yet in the list: it gets an id from FindFreeScanId and is
// appended. Otherwise the entry with the same ucId is replaced; if none matches, the list is left
// unchanged.
if (this.scan.ucId == 255)
{
this.scan.ucId = this.listBuilder.FindFreeScanId(((MainForm)this.ParentForm).DeviceConfig);
((MainForm)this.ParentForm).DeviceConfig.GetScanList().Add(this.scan);
}
else
{
for (int x = 0; x < ((MainForm)this.ParentForm).DeviceConfig.GetScanList().Count; x++)
{
if (this.scan.ucId == ((MainForm)this.ParentForm).DeviceConfig.GetScanList()[x].ucId)
{
((MainForm)this.ParentForm).DeviceConfig.GetScanList()[x] = this.scan;
break;
}
}
}
((MainForm)this.ParentForm).UpdateTreeNode(this.txtGroupName.Text.Trim(), (ushort)this.scan.ucId, ResourceStrings.ResolveString(281319243));
}
private void btnAdd_Click(object sender, EventArgs e)
{
// The limit of 16 counts items in the member list, not slots in ucnChId.
if (this.lstMemberChannels.Items.Count < 16)
{
this.AddSelectedChannel();
}
else
{
BFDX_MessageBox.ErrorMessage(this.ParentForm, ChannelService.Texts[ResourceStrings.ResolveString(281345239)]);
}
}
/// <summary>
/// Writes the selected key into the first empty slot of ucnChId; if no slot is empty nothing is
/// written. listItem is dereferenced without a check, relying on btnAdd being disabled while
/// nothing is selected.
/// </summary>
private void AddSelectedChannel()
{
ListItem listItem;
int index = this.lstAvailableChannels.SelectedIndex;
listItem = this.lstAvailableChannels.SelectedItem as ListItem;
for (int i = 0; i < this.scan.ucnChId.Length; i++)
{
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
if (this.scan.ucnChId[i] == 65535)
{
this.scan.ucnChId[i] = ushort.Parse(listItem.Key);
break;
}
}
else
{
if (this.scan.ucnChId[i] == 255)
{
this.scan.ucnChId[i] = ushort.Parse(listItem.Key);
break;
}
}
}
// Focus true keeps the available cursor in place and selects the new member.
this.RefreshLists(listItem, index, true);
// Checked again because the rebind may leave the available list empty or with no selection.
if (this.lstAvailableChannels.SelectedItem != null)
{
this.btnAdd.Enabled = true;
}
else
{
this.btnAdd.Enabled = false;
}
}
private void btnRemove_Click(object sender, EventArgs e)
{
this.RemoveSelectedChannel();
}
/// <summary>
/// Empties only the first slot holding the selected key, then passes the array through
/// CompactChannelIds; refreshing with focus false selects the removed channel in the available
/// list.
/// </summary>
private void RemoveSelectedChannel()
{
ListItem listItem;
int index = this.lstMemberChannels.SelectedIndex;
listItem = this.lstMemberChannels.SelectedItem as ListItem;
for (int i = 0; i < this.scan.ucnChId.Length; i++)
{
if (this.scan.ucnChId[i] == ushort.Parse(listItem.Key))
{
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
this.scan.ucnChId[i] = 65535;
}
else
{
this.scan.ucnChId[i] = 255;
}
this.scan.ucnChId = this.channelService.CompactChannelIds(this.scan.ucnChId, this.model.ModelCode);
break;
}
}
this.RefreshLists(listItem, index, false);
}
private void lstAvailableChannels_SelectedValueChanged(object sender, EventArgs e)
{
ListBox listBox;
listBox = sender as ListBox;
if (listBox != null)
{
if (listBox.SelectedItem != null)
{
this.btnAdd.Enabled = true;
return;
}
}
this.btnAdd.Enabled = false;
}
private void lstMemberChannels_SelectedValueChanged(object sender, EventArgs e)
{
ListBox listBox;
ListItem listItem;
listBox = sender as ListBox;
if (listBox != null)
{
if (listBox.SelectedItem != null)
{
listItem = listBox.SelectedItem as ListItem;
// A member keyed 254 cannot be removed; the button is disabled while it is selected.
if (listItem.Key != 254.ToString())
{
this.btnRemove.Enabled = true;
}
else
{
this.btnRemove.Enabled = false;
}
}
else
{
this.btnRemove.Enabled = false;
}
}
else
{
this.btnRemove.Enabled = false;
}
}
private void ScanSettingsPanel_Validated(object sender, EventArgs e)
{
this.SaveScan();
}
private void tableLayoutPanel_Click(object sender, EventArgs e)
{
// Selecting the panel takes focus from the child being edited; the name is then checked against
// the same blank and taken rules as SaveScan, without saving.
this.tableLayoutPanel.Select();
string failSafeGroupName = this.channelService.ConvertNTStringToGB2312String(this.scan.ucnName);
if (this.txtGroupName.Text.Trim() == string.Empty)
{
this.txtGroupName.Text = failSafeGroupName;
}
if (this.listBuilder.IsScanNameTaken(this.txtGroupName.Text.Trim(), this.scan.ucId, ((MainForm)this.ParentForm).DeviceConfig))
{
this.txtGroupName.Text = failSafeGroupName;
}
}
/// <summary>
/// Rebuilds the second-priority list from the chosen first key and restores secondPriorityKey if
/// still listed; when the first choice is the empty value, the second list is set to that value and
/// disabled.
/// </summary>
private void cmbFirstPriority_SelectedValueChanged(object sender, EventArgs e)
{
ListItem listItem;
if (this.isUpdatingSecondPriority)
{
return;
}
// Set before rebinding cmbSecondPriority, whose change event would otherwise rebuild this combo in
// turn.
this.isUpdatingFirstPriority = true;
listItem = this.cmbFirstPriority.SelectedItem as ListItem;
if (listItem != null)
{
this.firstPriorityKey = listItem.Key.ToString();
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
if (listItem.Key != 65535.ToString())
{
this.cmbSecondPriority.Enabled = true;
this.cmbSecondPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, ushort.Parse(listItem.Key), ((MainForm)this.ParentForm).DeviceConfig);
if (this.secondPriorityKey != string.Empty)
{
this.cmbSecondPriority.SelectedValue = this.secondPriorityKey;
}
}
else
{
this.cmbSecondPriority.DisplayMember = ResourceStrings.ResolveString(281338634);
this.cmbSecondPriority.ValueMember = ResourceStrings.ResolveString(281338678);
this.cmbSecondPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, 65535, ((MainForm)this.ParentForm).DeviceConfig);
this.cmbSecondPriority.SelectedValue = 65535.ToString();
this.cmbSecondPriority.Enabled = false;
}
}
else
{
if (listItem.Key != 255.ToString())
{
this.cmbSecondPriority.Enabled = true;
this.cmbSecondPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, ushort.Parse(listItem.Key), ((MainForm)this.ParentForm).DeviceConfig);
if (this.secondPriorityKey != string.Empty)
{
this.cmbSecondPriority.SelectedValue = this.secondPriorityKey;
}
}
else
{
this.cmbSecondPriority.DisplayMember = ResourceStrings.ResolveString(281338634);
this.cmbSecondPriority.ValueMember = ResourceStrings.ResolveString(281338678);
this.cmbSecondPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, 255, ((MainForm)this.ParentForm).DeviceConfig);
this.cmbSecondPriority.SelectedValue = 255.ToString();
this.cmbSecondPriority.Enabled = false;
}
}
}
this.isUpdatingFirstPriority = false;
}
/// <summary>
/// Rebuilds the first-priority list only when the second choice is not the empty value, and never
/// changes the first combo's enabled state.
/// </summary>
private void cmbSecondPriority_SelectedValueChanged(object sender, EventArgs e)
{
ListItem listItem;
if (this.isUpdatingFirstPriority)
{
return;
}
this.isUpdatingSecondPriority = true;
listItem = this.cmbSecondPriority.SelectedItem as ListItem;
if (listItem != null)
{
this.secondPriorityKey = listItem.Key;
if (this.model.ModelCode == ChannelService.StandardModel.ModelCode)
{
if (listItem.Key != 65535.ToString())
{
this.cmbFirstPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, ushort.Parse(listItem.Key), ((MainForm)this.ParentForm).DeviceConfig);
if (this.firstPriorityKey != string.Empty)
{
this.cmbFirstPriority.SelectedValue = this.firstPriorityKey;
}
}
}
else
{
if (listItem.Key != 255.ToString())
{
this.cmbFirstPriority.DataSource = this.listBuilder.BuildScanChannelItems(this.scan, CallKinds.ChannelKind.PriorityChannel2, this.channels, ushort.Parse(listItem.Key), ((MainForm)this.ParentForm).DeviceConfig);
if (this.firstPriorityKey != string.Empty)
{
this.cmbFirstPriority.SelectedValue = this.firstPriorityKey;
}
}
}
}
this.isUpdatingSecondPriority = false;
}
/// <summary>
/// Stores the key of cmbSecondPriority's current item in txChannelKey; RefreshLists only tests that
/// key for being non-empty.
/// </summary>
private void cmbTxChannel_SelectedIndexChanged(object sender, EventArgs e)
{
ListItem listItem;
listItem = this.cmbSecondPriority.SelectedItem as ListItem;
if (listItem != null)
{
this.txChannelKey = listItem.Key;
}
}
private void txtGroupName_TextChanged(object sender, EventArgs e)
{
}
protected override void Dispose(bool disposing)
{
// Disposes designer components, if any, before the base control is released.
if (disposing && (components != null))
{
components.Dispose();
}
base.Dispose(disposing);
}
}
