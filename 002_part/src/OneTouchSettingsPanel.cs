/*
 * Edits a radio codeplug's button settings: long-press and emergency-exit durations, default
 * keypad input, short and long press assignments for keys F1 to F5 and the confirm, backward, dial
 * and handoff keys, and a grid of one-touch call entries. On Load it reads model capabilities,
 * fills every combo list, hides rows the model lacks, copies the codeplug's DBT_BUTTON into the
 * controls and then builds the grid rows. The isChanged flag keeps the paired short/long selection
 * handlers idle while lists and stored values are loaded. When the control is validated, Apply
 * builds a new DBT_BUTTON from the controls, hands it to the codeplug, then writes each grid row
 * back into the codeplug's one-touch table. Grid cells use 255 (byte max) and 65535 (ushort max)
 * keys as their "none" entries, and committing a cell's selection rebuilds the dependent cells to
 * its right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BFDX.Windows.Forms;
using BFDX_Common;
using DM037_V2;
using DM037_V2.Model;

/// <summary>버튼 및 원터치 호출 설정 UserControl 클래스 구현.</summary>
public sealed class OneTouchSettingsPanel : UserControl
{
    /// <summary>콤보박스 이벤트 처리 억제 여부.</summary>
    private bool isChanged;
    /// <summary>버튼 설정 데이터가 저장될 DBT_BUTTON 구조체.</summary>
    private DBT_BUTTON button;

    /// <summary>GPS 기능 지원 여부.</summary>
    private bool hasGps;
    /// <summary>블루투스 기능 지원 여부.</summary>
    private bool hasBluetooth;

    /// <summary>설정 대상 코드플러그.</summary>
    private RadioCodeplug codeplug;

    /// <summary>버튼 설정 기능 옵션이 담긴 구조체.</summary>
    private ModelFunctionX modelFunction;
    /// <summary>1Touch_Access_Number_TAB 개수.</summary>
    private int maxCount;

    /// <summary>
    /// Designer-managed container disposed in Dispose; the controls below are created and placed by
    /// InitializeComponent.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tlpMain;
    private Label lbExecuteTime;
    private Label lbLongPress;
    private Label lbShortPress;
    private Label lbTouchCallF1;
    private ComboBox ucTouchCallF1SPress;
    private ComboBox ucTouchCallF1LPress;
    private Label lbTouchCallF2;
    private ComboBox ucTouchCallF2SPress;
    private ComboBox ucTouchCallF2LPress;
    private Label lbTouchCallF5;
    private ComboBox ucTouchCallF5LPress;
    private Label lbFKey;
    private DataGridView dgv1TouchCall;
    private Label lbTitle;
    private ExNumericUpDown ucBtnLongPress;
    private Label lbTouchCallF4;
    private ComboBox ucTouchCallF4SPress;
    private ComboBox ucTouchCallF4LPress;
    private Label lbTouchCallF3;
    private ComboBox ucTouchCallF3LPress;
    private ComboBox ucTouchCallF3SPress;
    private ComboBox ucTouchCallF5SPress;
    /// <summary>
    /// Grid column 0 (cell name "oneTouchCallingModeFiled"): per-row calling mode, keys "255" for
    /// none and "0" for contact call; editing it is handled by TypeChanageDstDCIdCalledHV.
    /// </summary>
    private DataGridViewComboBoxColumn oneTouchCallingModeFiled;
    /// <summary>
    /// Grid column 1 (cell name "tnOneTouch"): the destination contact id, with 65535 as the
    /// unassigned key; editing it is handled by TypeChanageDstDCIdCalled.
    /// </summary>
    private DataGridViewComboBoxColumn tnOneTouch;
    /// <summary>
    /// Grid column 2 (cell name "oneTouchCallingModeList"): the call type built by
    /// BuildCallTypeItems; editing it is handled by TypeChanageCalled.
    /// </summary>
    private DataGridViewComboBoxColumn oneTouchCallingModeList;
    /// <summary>
    /// Grid column 3, whose Name is "callMode" rather than the field name, so code looks its cells
    /// up as Cells["callMode"]; it holds the preset SMS id.
    /// </summary>
    private DataGridViewComboBoxColumn callModeColumn;
    private Label lbExitDuration;
    private Label lbKeypadInput;
    private ExNumericUpDown ucBtnEmerExitLongPress;
    private ComboBox ucBtnKeypadInput;
    private Label lbConfirm;
    private ComboBox ucConfirmKeyShortPress;
    private ComboBox ucConfirmKeyLongPress;
    private ComboBox ucBtnBackgoverLong;
    private ComboBox ucBtnDialLong;
    private ComboBox ucBtnHandoffLong;
    private ComboBox ucBtnBackgoverShort;
    private ComboBox ucBtnDialShort;
    private ComboBox ucBtnHandoffShort;
    private Label lbBackward;
    private Label lbDial;
    private Label lbHandoff;

    /// <summary>
    /// Supplies the GPS and Bluetooth capability checks and SetComboSelection, which selects a
    /// combo entry by its key string.
    /// </summary>
    private RadioDataHelper helper = new RadioDataHelper();
    /// <summary>
    /// Builds the ListItem lists (key/text pairs) used as data sources for every combo box and grid
    /// combo cell.
    /// </summary>
    private ComboListBuilder listBuilder = new ComboListBuilder();

    /// <summary>Constructor : 버튼 설정</summary>
    /// <param name="codeplug">설정 대상 코드플러그.</param>
    public OneTouchSettingsPanel(RadioCodeplug codeplug) {
        // Must run first so every control field exists before Load touches it; the codeplug passed
        // here is used only in the Load handler, while the other methods reach the codeplug
        // through the parent MainForm.
        InitializeComponent();
        this.codeplug = codeplug;
    }

    /// <summary>컨트롤 로드 시 설정 정보 표시.</summary>
    /// <param name="sender">이벤트 전송 object</param>
    /// <param name="e">이벤트 arguments</param>
    private void OneTouchSettingsPanel_Load(object sender, EventArgs e) {
        // Capability values are read before InitCtrl because every GetItemsForSource call there
        // takes hasGps and hasBluetooth, and ItemEvtHandler reads modelFunction.
        modelFunction = codeplug.GetModel().ModelFunction;
        hasGps = helper.HasGpsFunction(codeplug.GetModel(), codeplug.GetOptionalFunction());
        hasBluetooth = helper.HasBluetoothFunction(codeplug.GetModel(), codeplug.GetModel().ModelFunction.ButtonSetting.Bluetooth, codeplug.GetOptionalFunction());
        // The order matters: lists are filled first, visibility is set from the model, and only
        // then does SetDataToCtrl select stored values, which needs the lists already bound.
        InitCtrl();
        ItemEvtHandler();
        SetDataToCtrl();
    }

    /// <summary>데이터 항목에 따른 UI Setting.</summary>
    private void ItemEvtHandler() {
        // The emergency-exit duration row appears only when the model's ButtonSetting.Alarm flag
        // is set; its value is still read and saved by Apply when hidden.
        ucBtnEmerExitLongPress.Visible = modelFunction.ButtonSetting.Alarm;
        lbExitDuration.Visible = modelFunction.ButtonSetting.Alarm;

        // The default keypad input row follows the DefaultInput flag.
        ucBtnKeypadInput.Visible = modelFunction.ButtonSetting.DefaultInput;
        lbKeypadInput.Visible = modelFunction.ButtonSetting.DefaultInput;

        // Chained assignment: the label and both combos of the confirm row all take the ConfigKey
        // value; the next three statements apply the same flag to the backward, dial and handoff
        // rows.
        lbConfirm.Visible = ucConfirmKeyLongPress.Visible = ucConfirmKeyShortPress.Visible
            = modelFunction.ButtonSetting.ConfigKey;
        lbBackward.Visible = ucBtnBackgoverShort.Visible = ucBtnBackgoverLong.Visible
            = modelFunction.ButtonSetting.ConfigKey;
        lbDial.Visible = ucBtnDialLong.Visible = ucBtnDialShort.Visible
            = modelFunction.ButtonSetting.ConfigKey;
        lbHandoff.Visible = ucBtnHandoffLong.Visible = ucBtnHandoffShort.Visible
            = modelFunction.ButtonSetting.ConfigKey;
    }

    /// <summary>컨트롤 초기화.</summary>
    private void InitCtrl() {
        // Casts ParentForm to MainForm, so the panel must already be hosted inside a MainForm when
        // Load fires; isHV and isR7F pick which entries the list builder returns.
        bool isHV = ((MainForm)ParentForm).Codeplug.GetModel().HightVer;
        bool isR7F = ((MainForm)ParentForm).Codeplug.GetModel().IsR7F;

        // Assigning a DataSource raises SelectedIndexChanged on the combo; with isChanged true the
        // pairing handlers return at once instead of reading half-filled partner combos.
        isChanged = true;
        lbTitle.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_BUTTON_SETTING];
        lbExecuteTime.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_LONG_PRESS_DUR];
        lbShortPress.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_SHORT_PRESS];
        lbLongPress.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_LONG_PRESS];
        lbExitDuration.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_EMER_EXIT_DUR];
        lbKeypadInput.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_DEF_KEYPAD_INPUT];

        // Three fixed choices keyed "0", "1" and "2"; Apply turns the selected key back into a
        // byte with Byte.Parse.
        ucBtnKeypadInput.DataSource = new List<ListItem>
        {
            new ListItem("0", RadioDataHelper.LabelTexts[DicKey.R_SET_EN_RANGE0_500KM]),
            new ListItem("1", RadioDataHelper.LabelTexts[DicKey.R_CALL_NUM]),
            new ListItem("2", RadioDataHelper.LabelTexts[DicKey.R_SET_EN_RANGE2000_2999KM])
        };
        // DisplayMember and ValueMember point at ListItem's Text and Key properties; the same pair
        // is set on every combo and grid cell below.
        ucBtnKeypadInput.DisplayMember = "Text";
        ucBtnKeypadInput.ValueMember = "Key";

        lbFKey.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_F_KEY];
        tnOneTouch.HeaderText = RadioDataHelper.LabelTexts[DicKey.R_SET_LIST_OF_TN_NUM];
        oneTouchCallingModeFiled.HeaderText = RadioDataHelper.LabelTexts[DicKey.R_SET_ONE_TOUCH_CALLING_MODE];
        oneTouchCallingModeList.HeaderText = RadioDataHelper.LabelTexts[DicKey.R_SET_CALL_TYPE];
        callModeColumn.HeaderText = RadioDataHelper.LabelTexts[DicKey.R_SET_PRESET_SMS];

        // Each F-key label is the one-touch call text followed directly by the key name, with no
        // separator.
        lbTouchCallF1.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_CALL] + RadioDataHelper.LabelTexts[DicKey.R_SET_F1];
        // F1 to F4 each get their own short-press and long-press list kinds, while F5 and the
        // confirm, backward, dial and handoff keys all use the generic KeyShortPress and
        // KeyLongPress kinds.
        ucTouchCallF1SPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F1ShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF1SPress.DisplayMember = "Text";
        ucTouchCallF1SPress.ValueMember = "Key";
        ucTouchCallF1LPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F1LongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF1LPress.DisplayMember = "Text";
        ucTouchCallF1LPress.ValueMember = "Key";

        lbTouchCallF2.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_CALL] + RadioDataHelper.LabelTexts[DicKey.R_SET_F2];
        ucTouchCallF2SPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F2ShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF2SPress.DisplayMember = "Text";
        ucTouchCallF2SPress.ValueMember = "Key";
        ucTouchCallF2LPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F2LongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF2LPress.DisplayMember = "Text";
        ucTouchCallF2LPress.ValueMember = "Key";

        lbTouchCallF3.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_CALL] + RadioDataHelper.LabelTexts[DicKey.R_SET_F3];
        ucTouchCallF3SPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F3ShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF3SPress.DisplayMember = "Text";
        ucTouchCallF3SPress.ValueMember = "Key";
        ucTouchCallF3LPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F3LongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF3LPress.DisplayMember = "Text";
        ucTouchCallF3LPress.ValueMember = "Key";

        lbTouchCallF4.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_CALL] + RadioDataHelper.LabelTexts[DicKey.R_SET_F4];
        ucTouchCallF4SPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F4ShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF4SPress.DisplayMember = "Text";
        ucTouchCallF4SPress.ValueMember = "Key";
        ucTouchCallF4LPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.F4LongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF4LPress.DisplayMember = "Text";
        ucTouchCallF4LPress.ValueMember = "Key";

        lbTouchCallF5.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_CALL] + RadioDataHelper.LabelTexts[DicKey.R_SET_F5];
        // F5 shares the generic key lists rather than an F5-specific list kind.
        ucTouchCallF5SPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF5SPress.DisplayMember = "Text";
        ucTouchCallF5SPress.ValueMember = "Key";
        ucTouchCallF5LPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyLongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucTouchCallF5LPress.DisplayMember = "Text";
        ucTouchCallF5LPress.ValueMember = "Key";

        // The confirm, backward, dial and handoff rows are filled even when ConfigKey hides them,
        // because Apply reads SelectedValue from all of them.
        lbConfirm.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_CONFIRM];
        ucConfirmKeyShortPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucConfirmKeyShortPress.DisplayMember = "Text";
        ucConfirmKeyShortPress.ValueMember = "Key";
        ucConfirmKeyLongPress.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyLongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucConfirmKeyLongPress.DisplayMember = "Text";
        ucConfirmKeyLongPress.ValueMember = "Key";

        lbBackward.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_BACKWARD];
        ucBtnBackgoverShort.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnBackgoverShort.DisplayMember = "Text";
        ucBtnBackgoverShort.ValueMember = "Key";
        ucBtnBackgoverLong.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyLongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnBackgoverLong.DisplayMember = "Text";
        ucBtnBackgoverLong.ValueMember = "Key";

        lbDial.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_DIAL];
        ucBtnDialShort.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnDialShort.DisplayMember = "Text";
        ucBtnDialShort.ValueMember = "Key";
        ucBtnDialLong.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyLongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnDialLong.DisplayMember = "Text";
        ucBtnDialLong.ValueMember = "Key";

        lbHandoff.Text = RadioDataHelper.LabelTexts[DicKey.R_SET_HANDOFF];
        ucBtnHandoffShort.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyShortPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnHandoffShort.DisplayMember = "Text";
        ucBtnHandoffShort.ValueMember = "Key";
        ucBtnHandoffLong.DataSource = listBuilder.GetItemsForSource(ListOptions.ListKind.KeyLongPress, isHV, isR7F, hasGps, hasBluetooth);
        ucBtnHandoffLong.DisplayMember = "Text";
        ucBtnHandoffLong.ValueMember = "Key";

        // Releases the pairing handlers; from here on a selection change can rewrite its partner
        // combo.
        isChanged = false;
    }

    /// <summary>ModelFunction에 따라 행 개수 및 행 이름 설정</summary>
    private void MakeDataGridViewColumn(ModelFunctionX modelFunction) {
        // Row count of the one-touch grid: 5 numbered rows by default, or 17 when OneCallMore is
        // set (5 call numbers, 9 numbered one-touch rows, then 3 suffixed rows).
        // RefreshOneTouchRows loops to this count.
        maxCount = 5;
        List<string> listCntName = new List<String>();
        for (int i = 0; i < 5; i++) {
            // Labels run "<call number text> 1" to "<call number text> 5", matching the first five
            // rows.
            listCntName.Add(string.Format("{0} {1}", RadioDataHelper.LabelTexts[DicKey.R_CALL_NUM], (i + 1)));
        }
        if (modelFunction.ButtonSetting.OneCallMore) {
            maxCount = 17;
            for (int i = 0; i < 9; i++) {
                listCntName.Add(string.Format("{0} {1}", RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_NUM], (i + 1)));
            }
            // The last three labels join the one-touch text and a suffix with no space, unlike the
            // numbered labels above.
            listCntName.Add(string.Format("{0}{1}", RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_NUM], RadioDataHelper.LabelTexts[DicKey.R_SET_SAT]));
            listCntName.Add(string.Format("{0}{1}", RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_NUM], RadioDataHelper.LabelTexts[DicKey.R_SET_CALL]));
            listCntName.Add(string.Format("{0}{1}", RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_NUM], RadioDataHelper.LabelTexts[DicKey.R_SET_1TOUCH_TRANS]));
        }
        // Setting RowCount creates the rows; AllowUserToAddRows is false, so there is no extra new
        // row and every row gets a header.
        dgv1TouchCall.RowCount = maxCount;
        int idx = 1;
        foreach (DataGridViewRow row in dgv1TouchCall.Rows) {
            if (!row.IsNewRow) {
                // idx starts at 1 and advances only for real rows, so row k takes label k; the
                // list always has exactly maxCount entries, matching RowCount.
                row.HeaderCell.Value = listCntName.ToArray()[idx - 1];
                idx++;
            }
        }

        // Widens the header column to fit the longest label, then lets the preset SMS column fill
        // the remaining width.
        dgv1TouchCall.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
        callModeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    }

    /// <summary>버튼 설정.</summary>
    private void SetDataToCtrl() {
        // Reads the stored button settings through the parent MainForm; the grid is built right
        // after so RefreshOneTouchRows has rows to fill.
        button = ((MainForm)ParentForm).Codeplug.GetButton();
        MakeDataGridViewColumn(modelFunction);

        // The two durations are set before isChanged is raised; these are numeric controls and are
        // not tied to the pairing handlers.
        ucBtnLongPress.Value = button.usLongPressDuration;
        ucBtnEmerExitLongPress.Value = button.usEmerExitDuration;
        // Suppresses the pairing handlers while stored keys are selected, so loading one combo
        // does not overwrite the value its partner is about to receive.
        isChanged = true;

        // Each stored byte is turned into its decimal string and matched against the combo's Key
        // values by SetComboSelection.
        helper.SetComboSelection(ucBtnKeypadInput, button.ucDefKeyPadInput.ToString());
        helper.SetComboSelection(ucTouchCallF1SPress, button.ucF1ShortPress.ToString());
        helper.SetComboSelection(ucTouchCallF1LPress, button.ucF1LongPress.ToString());
        helper.SetComboSelection(ucTouchCallF2SPress, button.ucF2ShortPress.ToString());
        helper.SetComboSelection(ucTouchCallF2LPress, button.ucF2LongPress.ToString());
        helper.SetComboSelection(ucTouchCallF3SPress, button.ucF3ShortPress.ToString());
        helper.SetComboSelection(ucTouchCallF3LPress, button.ucF3LongPress.ToString());
        helper.SetComboSelection(ucTouchCallF4SPress, button.ucF4ShortPress.ToString());
        helper.SetComboSelection(ucTouchCallF4LPress, button.ucF4LongPress.ToString());
        helper.SetComboSelection(ucTouchCallF5SPress, button.ucF5ShortPress.ToString());
        helper.SetComboSelection(ucTouchCallF5LPress, button.ucF5LongPress.ToString());

        helper.SetComboSelection(ucConfirmKeyLongPress, button.ucConfirmKeyLongPress.ToString());
        helper.SetComboSelection(ucConfirmKeyShortPress, button.ucConfirmKeyShortPress.ToString());
        helper.SetComboSelection(ucBtnBackgoverLong, button.ucBackwardKeyLongPress.ToString());
        helper.SetComboSelection(ucBtnBackgoverShort, button.ucBackwardKeyShortPress.ToString());
        helper.SetComboSelection(ucBtnDialLong, button.ucDialKeyLongPress.ToString());
        helper.SetComboSelection(ucBtnDialShort, button.ucDialKeyShortPress.ToString());
        helper.SetComboSelection(ucBtnHandoffLong, button.ucHandoffKeyLongPress.ToString());
        helper.SetComboSelection(ucBtnHandoffShort, button.ucHandoffKeyShortPress.ToString());

        // Cleared before the explicit handler calls below, otherwise they would return
        // immediately.
        isChanged = false;

        // Widens the F-key drop-down lists to 170 pixels without changing the combo boxes' own
        // width.
        ucTouchCallF1SPress.DropDownWidth = 170;
        ucTouchCallF1LPress.DropDownWidth = 170;
        ucTouchCallF2SPress.DropDownWidth = 170;
        ucTouchCallF2LPress.DropDownWidth = 170;
        ucTouchCallF3SPress.DropDownWidth = 170;
        ucTouchCallF3LPress.DropDownWidth = 170;
        ucTouchCallF4SPress.DropDownWidth = 170;
        ucTouchCallF4LPress.DropDownWidth = 170;
        ucTouchCallF5SPress.DropDownWidth = 170;
        ucTouchCallF5LPress.DropDownWidth = 170;

        // Runs each pairing rule once on the loaded values with null arguments, which the handlers
        // ignore; a handler that changes its partner's SelectedValue also fires that partner's
        // handler through SelectedIndexChanged.
        ucTouchCallF1SPress_SelectedIndexChanged(null, null);
        ucTouchCallF1LPress_SelectedIndexChanged(null, null);
        ucTouchCallF2SPress_SelectedIndexChanged(null, null);
        ucTouchCallF2LPress_SelectedIndexChanged(null, null);
        ucTouchCallF3SPress_SelectedIndexChanged(null, null);
        ucTouchCallF3LPress_SelectedIndexChanged(null, null);
        ucTouchCallF4SPress_SelectedIndexChanged(null, null);
        ucTouchCallF4LPress_SelectedIndexChanged(null, null);
        ucTouchCallF5SPress_SelectedIndexChanged(null, null);
        ucTouchCallF5LPress_SelectedIndexChanged(null, null);

        // Grid contents are built last, after the rows exist.
        RefreshOneTouchRows();
    }

    /// <summary>1Touch_Access_Number_TAB Preset Multi Form 정보 설정.</summary>
    public void RefreshOneTouchRows() {
        // Public so the grid can be rebuilt from outside; it re-reads the button from the codeplug
        // rather than relying on the copy loaded earlier.
        button = ((MainForm)ParentForm).Codeplug.GetButton();
        IList<ListItem> modeSource = new List<ListItem>();
        // Mode column choices: key "255" (byte max) for none and "0" for a contact call; row
        // values are matched against these keys as strings.
        modeSource.Add(new ListItem(byte.MaxValue.ToString(), RadioDataHelper.LabelTexts[DicKey.R_COMMON_NONE]));
        modeSource.Add(new ListItem("0", RadioDataHelper.LabelTexts[DicKey.R_SET_DC_CALL]));
        oneTouchCallingModeFiled.DisplayMember = "Text";
        oneTouchCallingModeFiled.ValueMember = "Key";
        oneTouchCallingModeFiled.DataSource = modeSource;
        // The preset SMS column gets a data source only when the codeplug has at least one preset
        // SMS; otherwise cells receive the single-entry none list further down.
        if (listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug).Count > 0) {
            callModeColumn.DisplayMember = "Text";
            callModeColumn.ValueMember = "Key";
            callModeColumn.DataSource = listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug);
        }

        DataGridViewComboBoxCell cell;
        // Reads tnOneTouch[i] for each row up to maxCount, so the stored array needs at least that
        // many entries (17 with OneCallMore).
        for (int i = 0; i < maxCount; i++) {
            DB_ONE_TOUCH_ACCESS_NUM model = button.tnOneTouch[i];
            // Any calling mode other than 0 or 255 is reset to none with every field set to its
            // none value; for example, a stored mode of 3 becomes 255 and the row then takes the
            // all-disabled branch at the bottom of the loop.
            if (model.ucCallMode != 0 && model.ucCallMode != 255) {
                model.ucCallMode = 255;
                model.ucCallType = 255;
                model.ucPresetSmsId = 255;
                model.usDstDContackId = 65535;
            }
            cell = dgv1TouchCall.Rows[i].Cells["oneTouchCallingModeFiled"] as DataGridViewComboBoxCell;
            // Drop-down widths are set per cell: 110 for the mode cell and 210 for the contact
            // cell.
            cell.DropDownWidth = 110;

            DataGridViewComboBoxCell dstDContackId = dgv1TouchCall.Rows[i].Cells["tnOneTouch"] as DataGridViewComboBoxCell;
            dstDContackId.DropDownWidth = 210;
            DataGridViewComboBoxCell dstDCMark = dgv1TouchCall.Rows[i].Cells["oneTouchCallingModeList"] as DataGridViewComboBoxCell;
            DataGridViewComboBoxCell callMode = dgv1TouchCall.Rows[i].Cells["callMode"] as DataGridViewComboBoxCell;
            // Cell values are the key strings of their lists, so mode 0 becomes "0" and none
            // becomes "255".
            cell.Value = model.ucCallMode.ToString();
            if (model.ucCallMode != 255)
            {
                dstDContackId.DisplayMember = "Text";
                dstDContackId.ValueMember = "Key";
                // Mode 0 lists the codeplug's contacts; the other branch lists slot items.
                if (model.ucCallMode == 0)
                {
                    dstDContackId.DataSource = listBuilder.GetContactItems(((MainForm)ParentForm).Codeplug);
                }
                else
                {
                    dstDContackId.DataSource = listBuilder.GetSlotItems();
                }

                // The contact cell shows the stored id as text; 65535 is the unassigned value and
                // is handled in the else branch below.
                dstDContackId.Value = model.usDstDContackId.ToString();
                dstDContackId.ReadOnly = false;
                if (model.usDstDContackId != 65535)
                {
                    int mode = 0;
                    // mode is filled by BuildCallTypeItems from the contact's caller ID; 1 and 2
                    // pick different call-type lists and defaults, and any other value leaves an
                    // empty list.
                    modeSource = BuildCallTypeItems(model.usDstDContackId, ref mode);
                    dstDCMark.DisplayMember = "Text";
                    dstDCMark.ValueMember = "Key";
                    dstDCMark.DataSource = modeSource;
                    dstDCMark.Value = model.ucCallType.ToString();
                    // With no preset SMS at all, the call type is forced to a default: mode 1
                    // gives "0", mode 2 keeps "3" when stored as 3 and otherwise gives "1"; the
                    // preset column becomes a read-only none cell.
                    if (listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug).Count == 0)
                    {
                        if (mode == 1)
                        {
                            dstDCMark.Value = "0";
                        }
                        else if (mode == 2)
                        {
                            if (model.ucCallType == 3)
                            {
                                dstDCMark.Value = "3";
                            }
                            else
                            {
                                dstDCMark.Value = "1";
                            }
                        }

                        dstDCMark.ReadOnly = false;
                        // Replacing the DataSource before setting Value keeps the cell value
                        // within its list, which holds only the "255" entry.
                        callMode.DataSource = BuildNoneItemList();
                        callMode.Value = byte.MaxValue.ToString();
                        callMode.ReadOnly = true;
                    }
                    else
                    {
                        // Only call type 2 uses a preset SMS; the stored preset id is shown and
                        // the preset column is left editable in the inner else below.
                        if (model.ucCallType == 2)
                        {
                            callMode.Value = model.ucPresetSmsId.ToString();
                            if ("FF" == callMode.Value.ToString())
                            {
                                // Inside this branch the call type falls back to "0" for mode 1
                                // and "1" for mode 2, and the preset column becomes a read-only
                                // none cell.
                                if (mode == 1)
                                {
                                    dstDCMark.Value = "0";
                                }
                                else if (mode == 2)
                                {
                                    dstDCMark.Value = "1";
                                }

                                dstDCMark.ReadOnly = false;
                                callMode.DataSource = BuildNoneItemList();
                                callMode.Value = byte.MaxValue.ToString();
                                callMode.ReadOnly = true;
                            }
                            else
                            {
                                callMode.ReadOnly = false;
                            }
                        }
                        else
                        {
                            // Call types other than 2 carry no preset SMS, so the preset column
                            // shows none and is locked.
                            callMode.DataSource = BuildNoneItemList();
                            callMode.Value = byte.MaxValue.ToString();
                            callMode.ReadOnly = true;
                        }
                    }
                }
                else
                {
                    // A mode is set but no contact is chosen: columns 2 and 3 are addressed by
                    // index and both reset to none and locked, while the contact cell stays
                    // editable.
                    DataGridViewComboBoxCell callType = dgv1TouchCall.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                    callType.DisplayMember = "Text";
                    callType.ValueMember = "Key";
                    callType.DataSource = BuildNoneItemList();
                    callType.Value = byte.MaxValue.ToString();
                    callType = dgv1TouchCall.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                    callType.DisplayMember = "Text";
                    callType.ValueMember = "Key";
                    callType.DataSource = BuildNoneItemList();
                    callType.Value = byte.MaxValue.ToString();
                    dgv1TouchCall.Rows[i].Cells[2].ReadOnly = true;
                    dgv1TouchCall.Rows[i].Cells[3].ReadOnly = true;
                }
            }
            else
            {
                // Mode none: the contact, call type and preset columns are all given the byte-max
                // none list and made read-only, leaving only the mode cell editable.
                DataGridViewComboBoxCell callType = dgv1TouchCall.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                callType.DisplayMember = "Text";
                callType.ValueMember = "Key";
                callType.DataSource = BuildNoneItemList();
                callType.Value = byte.MaxValue.ToString();
                callType = dgv1TouchCall.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                callType.DisplayMember = "Text";
                callType.ValueMember = "Key";
                callType.DataSource = BuildNoneItemList();
                callType.Value = byte.MaxValue.ToString();
                callType = dgv1TouchCall.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                callType.DisplayMember = "Text";
                callType.ValueMember = "Key";
                callType.DataSource = BuildNoneItemList();
                callType.Value = byte.MaxValue.ToString();
                dgv1TouchCall.Rows[i].Cells[1].ReadOnly = true;
                dgv1TouchCall.Rows[i].Cells[2].ReadOnly = true;
                dgv1TouchCall.Rows[i].Cells[3].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Looks up the contact by id, splits its caller ID into mode and speed, and returns the call
    /// types that mode allows. Mode 1 yields key "0", plus "2" when preset SMS exist; mode 2 yields
    /// "1", then "2" when preset SMS exist, then "3". Example: mode 2 with two presets gives keys
    /// 1, 2, 3; mode 2 with none gives 1, 3. Any other mode returns an empty list. The caller reads
    /// mode back through the ref parameter.
    /// </summary>
    public IList<ListItem> BuildCallTypeItems(ushort dstDContackId, ref int mode) {
        ContactDirectory sendData = new ContactDirectory();
        IList<ListItem> callMode = new List<ListItem>();
        DBT_DCONTACT contentInfo = sendData.GetDContactInfoModel(dstDContackId, ((MainForm)ParentForm).Codeplug);

        int speed = 0;
        // speed is filled by SplitCallerId but not used here; the model's HightVer flag is passed
        // through to the split.
        sendData.SplitCallerId(contentInfo.ulCallerId, ref mode, ref speed, ((MainForm)ParentForm).Codeplug.GetModel().HightVer);
        if (mode == 1) {
            callMode.Add(new ListItem("0", RadioDataHelper.LabelTexts[DicKey.R_CALL_GPSCALL]));
            if (listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug).Count > 0) {
                callMode.Add(new ListItem("2", RadioDataHelper.LabelTexts[DicKey.R_CALL_NOGPSCALL]));
            }
        } else if (mode == 2) {
            callMode.Add(new ListItem("1", RadioDataHelper.LabelTexts[DicKey.R_CALL_GPSCALLSAT]));
            if (listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug).Count > 0) {
                callMode.Add(new ListItem("2", RadioDataHelper.LabelTexts[DicKey.R_CALL_NOGPSCALL]));
            }
            callMode.Add(new ListItem("3", RadioDataHelper.LabelTexts[DicKey.R_CALL_NOTRANS]));
        }
        return callMode;
    }

    /// <summary>변경 사항 적용.</summary>
    private void OneTouchSettingsPanel_Validated(object sender, EventArgs e) {
        // Saving happens on Validated, when focus leaves the panel, not on each edit.
        Apply();
    }

    private void Apply() {
        // A new struct is filled rather than the loaded one edited, so any DBT_BUTTON field not
        // assigned below keeps its default value.
        DBT_BUTTON settings = new DBT_BUTTON();

        // The numeric controls hold values from 500 to 5000 in steps of 500 (set in
        // InitializeComponent), which fits in a ushort.
        settings.usLongPressDuration = (ushort)ucBtnLongPress.Value;
        settings.usEmerExitDuration = (ushort)ucBtnEmerExitLongPress.Value;
        // Each combo needs a current selection here: SelectedValue is converted to text and parsed
        // as a byte, and a null selection cannot be converted.
        settings.ucDefKeyPadInput = Byte.Parse(ucBtnKeypadInput.SelectedValue.ToString());
        settings.ucF1ShortPress = Byte.Parse(ucTouchCallF1SPress.SelectedValue.ToString());
        settings.ucF1LongPress = Byte.Parse(ucTouchCallF1LPress.SelectedValue.ToString());
        settings.ucF2ShortPress = Byte.Parse(ucTouchCallF2SPress.SelectedValue.ToString());
        settings.ucF2LongPress = Byte.Parse(ucTouchCallF2LPress.SelectedValue.ToString());
        settings.ucF3ShortPress = Byte.Parse(ucTouchCallF3SPress.SelectedValue.ToString());
        settings.ucF3LongPress = Byte.Parse(ucTouchCallF3LPress.SelectedValue.ToString());
        settings.ucF4ShortPress = Byte.Parse(ucTouchCallF4SPress.SelectedValue.ToString());
        settings.ucF4LongPress = Byte.Parse(ucTouchCallF4LPress.SelectedValue.ToString());
        settings.ucF5ShortPress = Byte.Parse(ucTouchCallF5SPress.SelectedValue.ToString());
        settings.ucF5LongPress = Byte.Parse(ucTouchCallF5LPress.SelectedValue.ToString());

        settings.ucConfirmKeyLongPress = Byte.Parse(ucConfirmKeyLongPress.SelectedValue.ToString());
        settings.ucConfirmKeyShortPress = Byte.Parse(ucConfirmKeyShortPress.SelectedValue.ToString());
        settings.ucBackwardKeyLongPress = Byte.Parse(ucBtnBackgoverLong.SelectedValue.ToString());
        settings.ucBackwardKeyShortPress = Byte.Parse(ucBtnBackgoverShort.SelectedValue.ToString());
        settings.ucDialKeyLongPress = Byte.Parse(ucBtnDialLong.SelectedValue.ToString());
        settings.ucDialKeyShortPress = Byte.Parse(ucBtnDialShort.SelectedValue.ToString());
        settings.ucHandoffKeyLongPress = Byte.Parse(ucBtnHandoffLong.SelectedValue.ToString());
        settings.ucHandoffKeyShortPress = Byte.Parse(ucBtnHandoffShort.SelectedValue.ToString());

        // Default one-touch entry copied into every slot before the grid values are written: mode
        // 0, destination 0xFF, call type 0, preset 0xFF and three reserve bytes.
        DB_ONE_TOUCH_ACCESS_NUM modelOneTouch = new DB_ONE_TOUCH_ACCESS_NUM
        {
            ucCallMode = 0,
            usDstDContackId = 0xFF,
            ucCallType = 0,
            ucPresetSmsId = 0xFF,
            ucReserve = new byte[3]
        };

        // Always 17 slots, the largest grid size, regardless of how many rows the grid shows.
        settings.tnOneTouch = new DB_ONE_TOUCH_ACCESS_NUM[17];

        for (int j = 0; j < 17; j++)
        {
            // A ref local writes the template straight into the array element, so each of the 17
            // slots receives it.
            ref var otam = ref settings.tnOneTouch[j];

            otam = modelOneTouch;
        }

        ((MainForm)ParentForm).Codeplug.SetButton(settings);
        // Runs after SetButton and writes each grid row's values into the button object returned
        // by GetButton.
        SaveOneTouchRows();
    }

    /// <summary>1touch 표의 설정값을 버튼 설정에 저장.</summary>
    private void SaveOneTouchRows() {
        // Walks every grid row in order. A "255" mode stops the row after the mode is stored; a
        // contact of "255" or a mode of "1" sets preset 255 and stops; a call type other than "2"
        // stops after the type. Example: mode "0", contact "12", type "2", preset "3" stores 0,
        // 12, 2 and 3 in tnOneTouch[i].
        for (int i = 0; i < dgv1TouchCall.Rows.Count; i++) {
            DataGridViewComboBoxCell cell = dgv1TouchCall.Rows[i].Cells["oneTouchCallingModeFiled"] as DataGridViewComboBoxCell;
            ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].ucCallMode = (byte)int.Parse(cell.Value.ToString());
            // The mode text is kept for the mode "1" check after the contact is stored.
            string mode = cell.Value.ToString();
            if ((byte)int.Parse(cell.Value.ToString()) == 255) {
                continue;
            }

            cell = dgv1TouchCall.Rows[i].Cells["tnOneTouch"] as DataGridViewComboBoxCell;
            ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].usDstDContackId = ushort.Parse(cell.Value.ToString());
            if (cell.Value.ToString() == byte.MaxValue.ToString() || mode == "1") {
                ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].ucPresetSmsId = 255;
                continue;
            }

            cell = dgv1TouchCall.Rows[i].Cells["oneTouchCallingModeList"] as DataGridViewComboBoxCell;
            ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].ucCallType = (byte)int.Parse(cell.Value.ToString());
            // Only call type "2" goes on to read the preset SMS cell.
            if (cell.Value.ToString() != "2") {
                continue;
            }

            cell = dgv1TouchCall.Rows[i].Cells["callMode"] as DataGridViewComboBoxCell;
            // An empty preset cell is stored as 255.
            if (cell.Value == null) {
                ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].ucPresetSmsId = 255;
            } else {
                ((MainForm)ParentForm).Codeplug.GetButton().tnOneTouch[i].ucPresetSmsId = (byte)int.Parse(cell.Value.ToString());
            }
        }
    }

    /// <summary>
    /// Attaching a handler, even an empty one, stops the grid from showing its default error dialog
    /// when a cell value is not in its combo list.
    /// </summary>
    private void OneTouchCalling_DataError(object sender, DataGridViewDataErrorEventArgs e) {
    }

    /// <summary>1touch 설정값과 listBox 텍스트 변경</summary>
    private void OneTouchCalling_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
        // Hooks SelectionChangeCommitted by column: 0 goes to TypeChanageDstDCIdCalledHV, 1 to
        // TypeChanageDstDCIdCalled and 2 to TypeChanageCalled; column 3 gets no handler.
        DataGridView dgv = sender as DataGridView;
        if (dgv != null && dgv.CurrentCell.ColumnIndex == 1
            && e.Control is DataGridViewComboBoxEditingControl) {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null) {
                // The grid reuses its editing control, so the handler is removed before being
                // added to avoid duplicate subscriptions firing once per earlier edit.
                combo.SelectionChangeCommitted -= TypeChanageDstDCIdCalled;
                combo.SelectionChangeCommitted += TypeChanageDstDCIdCalled;
            }
        } else if (dgv != null && dgv.CurrentCell.ColumnIndex == 0
            && e.Control is DataGridViewComboBoxEditingControl) {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null) {
                combo.SelectionChangeCommitted -= TypeChanageDstDCIdCalledHV;
                combo.SelectionChangeCommitted += TypeChanageDstDCIdCalledHV;
            }

        } else if (dgv != null && dgv.CurrentCell.ColumnIndex == 2
            && e.Control is DataGridViewComboBoxEditingControl) {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null) {
                combo.SelectionChangeCommitted -= TypeChanageCalled;
                combo.SelectionChangeCommitted += TypeChanageCalled;
            }
        }
    }

    /// <summary>
    /// Runs when a call type is committed in column 2. Choosing "2" unlocks column 3, binds the
    /// preset SMS list and selects its first entry; any other choice resets column 3 to a locked
    /// none cell.
    /// </summary>
    private void TypeChanageCalled(object sender, EventArgs e) {
        if (dgv1TouchCall.CurrentCell.ColumnIndex == 2) {
            var cell = sender as DataGridViewComboBoxEditingControl;
            if (cell == null) {
                return;
            }
            // The row comes from the editing control rather than CurrentCell so the handler
            // updates the row being edited.
            int rowIndex = cell.EditingControlRowIndex;
            var combo = sender as ComboBox;
            if (combo != null && combo.SelectedValue != null) {
                switch (combo.SelectedValue.ToString()) {
                    case "2":
                        dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = false;
                        var dstContact = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells["callMode"];
                        dstContact.DisplayMember = "Text";
                        dstContact.ValueMember = "Key";
                        var callMode = listBuilder.GetPresetSmsItems(((MainForm)ParentForm).Codeplug);
                        dstContact.DataSource = callMode;
                        // Indexes the first preset, so this path assumes at least one preset SMS
                        // exists; BuildCallTypeItems offers key "2" only in that case.
                        dgv1TouchCall.Rows[rowIndex].Cells[3].Value = callMode[0].Key.ToString();
                        break;
                    default:
                        var callMode3 = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells["callMode"];
                        callMode3.DisplayMember = "Text";
                        callMode3.ValueMember = "Key";
                        callMode3.DataSource = BuildNoneItemList();
                        callMode3.Value = byte.MaxValue.ToString();
                        dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = true;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Runs when a contact is committed in column 1. Choosing 65535 resets and locks columns 2 and
    /// 3; any other contact rebuilds the call-type list from its caller ID and defaults it to "0"
    /// (mode 1) or "1" (mode 2).
    /// </summary>
    private void TypeChanageDstDCIdCalled(object sender, EventArgs e) {
        if (dgv1TouchCall.CurrentCell.ColumnIndex == 1) {
            var cell = sender as DataGridViewComboBoxEditingControl;
            if (cell == null) {
                return;
            }
            int rowIndex = cell.EditingControlRowIndex;
            var combo = sender as ComboBox;

            DataGridViewComboBoxCell item;
            if (combo != null && combo.SelectedValue != null) {
                string type = combo.SelectedValue.ToString();
                // The unassigned contact key is the ushort maximum, 65535, unlike the byte-max
                // none keys used elsewhere.
                if (type == ushort.MaxValue.ToString()) {
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[2];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();
                    dgv1TouchCall.Rows[rowIndex].Cells[2].ReadOnly = true;
                    dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = true;
                    return;
                }
                int mode = 0;
                item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[2];
                // The selected key string is parsed to an int and cast to ushort before the
                // lookup.
                IList<ListItem> modeSource = BuildCallTypeItems((ushort)int.Parse(type), ref mode);

                item.DisplayMember = "Text";
                item.ValueMember = "Key";
                item.DataSource = modeSource;
                if (mode == 1) {
                    dgv1TouchCall.Rows[rowIndex].Cells[2].Value = "0";
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    // For both modes the preset column is reset to none, since the new default
                    // call type is never "2".
                    item.DataSource = BuildNoneItemList();
                    dgv1TouchCall.Rows[rowIndex].Cells[3].Value = byte.MaxValue.ToString();
                } else if (mode == 2) {
                    dgv1TouchCall.Rows[rowIndex].Cells[2].Value = "1";
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    dgv1TouchCall.Rows[rowIndex].Cells[3].Value = byte.MaxValue.ToString();
                }
                // The call type stays editable and the preset column stays locked until
                // TypeChanageCalled unlocks it.
                dgv1TouchCall.Rows[rowIndex].Cells[2].ReadOnly = false;
                dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Runs when a calling mode is committed in column 0. Choosing "255" gives the contact column
    /// the unassigned list and resets all three dependent cells to locked none values; "0" unlocks
    /// them and binds the contact list with 65535 selected; any other mode keeps the contact
    /// editable but locks the call type and preset cells.
    /// </summary>
    private void TypeChanageDstDCIdCalledHV(object sender, EventArgs e) {
        if (dgv1TouchCall.CurrentCell.ColumnIndex == 0) {
            var cell = sender as DataGridViewComboBoxEditingControl;
            if (cell == null) {
                return;
            }
            int rowIndex = cell.EditingControlRowIndex;
            var combo = sender as ComboBox;

            if (combo != null && combo.SelectedValue != null) {
                string type = combo.SelectedValue.ToString();
                DataGridViewComboBoxCell item;
                if (type == byte.MaxValue.ToString()) {
                    // Caller ID
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[1];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildUnassignedItemList();
                    item.Value = ushort.MaxValue.ToString();

                    //callType
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[2];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();

                    //callMode
                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();

                    dgv1TouchCall.Rows[rowIndex].Cells[1].ReadOnly = true;
                    dgv1TouchCall.Rows[rowIndex].Cells[2].ReadOnly = true;
                    dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = true;
                    return;
                }

                // All three cells are unlocked first; the non-"0" path below locks columns 2 and 3
                // again.
                dgv1TouchCall.Rows[rowIndex].Cells[1].ReadOnly = false;
                dgv1TouchCall.Rows[rowIndex].Cells[2].ReadOnly = false;
                dgv1TouchCall.Rows[rowIndex].Cells[3].ReadOnly = false;
                item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[1];
                if (type == "0") {
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = listBuilder.GetContactItems(((MainForm)ParentForm).Codeplug);
                    // A fresh contact list starts at the unassigned key so the user must pick a
                    // contact before call types are offered.
                    item.Value = ushort.MaxValue.ToString();

                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[2];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();

                    item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                    item.DisplayMember = "Text";
                    item.ValueMember = "Key";
                    item.DataSource = BuildNoneItemList();
                    item.Value = byte.MaxValue.ToString();
                    return;
                }

                item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[2];
                item.DisplayMember = "Text";
                item.ValueMember = "Key";
                item.DataSource = BuildNoneItemList();
                item.Value = byte.MaxValue.ToString();
                item.ReadOnly = true;

                item = (DataGridViewComboBoxCell)dgv1TouchCall.Rows[rowIndex].Cells[3];
                item.DisplayMember = "Text";
                item.ValueMember = "Key";
                item.DataSource = BuildNoneItemList();
                item.Value = byte.MaxValue.ToString();
                item.ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Single-entry list whose key is "255", the none value for the mode, call type and preset
    /// cells.
    /// </summary>
    public IList<ListItem> BuildNoneItemList() {
        byte key = byte.MaxValue;
        IList<ListItem> preName = new List<ListItem> { new ListItem(key.ToString(), RadioDataHelper.LabelTexts[DicKey.R_COMMON_NONE]) };
        return preName;
    }

    /// <summary>
    /// Single-entry list whose key is "65535", the unassigned value of the contact cell; it uses
    /// the same none label text.
    /// </summary>
    public IList<ListItem> BuildUnassignedItemList() {
        ushort key = ushort.MaxValue;
        IList<ListItem> preName = new List<ListItem> { new ListItem(key.ToString(), RadioDataHelper.LabelTexts[DicKey.R_COMMON_NONE]) };
        return preName;
    }

    private void tlpMain_Click(object sender, EventArgs e) {
        // Clicking empty space moves focus to the layout panel, away from the control being
        // edited.
        tlpMain.Select();
    }

    /// <summary>
    /// Shared by both duration fields. Once the text reaches 10 characters only backspace
    /// (character code 8) is accepted; below that, any key except '-' is accepted, so negative
    /// input is blocked.
    /// </summary>
    private void UcBtnStandardLong_KeyPress(object sender, KeyPressEventArgs e) {
        ExNumericUpDown numeric = sender as ExNumericUpDown;
        if (numeric != null && numeric.Text.Length >= 10) {
            if (e.KeyChar != (char)8) {
                e.Handled = true;
                return;
            }
        } else if (e.KeyChar == '-') {
            e.Handled = true;
            return;
        }
        e.Handled = false;
    }

    /// <summary>
    /// Pairing rule for F1 driven by the short-press combo; the same shape repeats below for every
    /// key. A short of ZERO_STR forces long "43", HANDOFF_STR forces long "44", "1" forces long "2"
    /// and "2" forces long "1"; any other short clears a long that still holds one of those paired
    /// values back to "0".
    /// </summary>
    private void ucTouchCallF1SPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        // Assumes the short combo has a selection; the SelectedValue is converted to text for each
        // comparison.
        if (DBConstants.ZERO_STR == ucTouchCallF1SPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF1LPress.SelectedValue.ToString()) {
                // Setting the partner's SelectedValue fires the partner's SelectedIndexChanged
                // handler, which applies the mirror rule from the long side.
                ucTouchCallF1LPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF1SPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF1LPress.SelectedValue.ToString()) {
                ucTouchCallF1LPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF1SPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF1LPress.SelectedValue.ToString()) {
                ucTouchCallF1LPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF1SPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF1LPress.SelectedValue.ToString()) {
                ucTouchCallF1LPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF1LPress.SelectedValue != null) {
            // The final null test can never match, because this branch is only reached when the
            // long value is not null.
            if (DBConstants.HANDOFF_STR == ucTouchCallF1LPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF1LPress.SelectedValue.ToString() || "2" == ucTouchCallF1LPress.SelectedValue.ToString() || "1" == ucTouchCallF1LPress.SelectedValue.ToString() || ucTouchCallF1LPress.SelectedValue == null) {
                ucTouchCallF1LPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// Mirror of the F1 short rule, driven by the long-press combo: long ZERO_STR forces short
    /// "43", HANDOFF_STR forces short "44", "1" forces short "2", "2" forces short "1", and any
    /// other long clears a paired short back to "0". The designer also wires the keypad input combo
    /// here, and the handler reads only the F1 combos whatever the sender.
    /// </summary>
    private void ucTouchCallF1LPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        // Reads the long combo's selection first; the short combo is checked against it only when
        // the long value is one of the paired keys.
        if (DBConstants.ZERO_STR == ucTouchCallF1LPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF1SPress.SelectedValue.ToString()) {
                ucTouchCallF1SPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF1LPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF1SPress.SelectedValue.ToString()) {
                ucTouchCallF1SPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF1LPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF1SPress.SelectedValue.ToString()) {
                ucTouchCallF1SPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF1LPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF1SPress.SelectedValue.ToString()) {
                ucTouchCallF1SPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF1SPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF1SPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF1SPress.SelectedValue.ToString() || "2" == ucTouchCallF1SPress.SelectedValue.ToString() || "1" == ucTouchCallF1SPress.SelectedValue.ToString() || ucTouchCallF1SPress.SelectedValue == null) {
                // Resetting the short combo to "0" fires the short handler, which leaves the long
                // value unchanged unless "0" is itself one of its paired keys.
                ucTouchCallF1SPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F2 short-press pairing, the same rule as F1: ZERO_STR to "43", HANDOFF_STR to "44", "1" to
    /// "2", "2" to "1", otherwise a paired long value falls back to "0".
    /// </summary>
    private void ucTouchCallF2SPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF2SPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF2LPress.SelectedValue.ToString()) {
                // Changing the long combo here fires the F2 long handler in turn.
                ucTouchCallF2LPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF2SPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF2LPress.SelectedValue.ToString()) {
                ucTouchCallF2LPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF2SPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF2LPress.SelectedValue.ToString()) {
                ucTouchCallF2LPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF2SPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF2LPress.SelectedValue.ToString()) {
                ucTouchCallF2LPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF2LPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF2LPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF2LPress.SelectedValue.ToString() || "2" == ucTouchCallF2LPress.SelectedValue.ToString() || "1" == ucTouchCallF2LPress.SelectedValue.ToString() || ucTouchCallF2LPress.SelectedValue == null) {
                ucTouchCallF2LPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F2 long-press pairing, mirroring the F2 short rule onto the short combo.
    /// </summary>
    private void ucTouchCallF2LPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF2LPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF2SPress.SelectedValue.ToString()) {
                // The short combo receives the paired key, which raises its own
                // SelectedIndexChanged.
                ucTouchCallF2SPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF2LPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF2SPress.SelectedValue.ToString()) {
                ucTouchCallF2SPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF2LPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF2SPress.SelectedValue.ToString()) {
                ucTouchCallF2SPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF2LPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF2SPress.SelectedValue.ToString()) {
                ucTouchCallF2SPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF2SPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF2SPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF2SPress.SelectedValue.ToString() || "2" == ucTouchCallF2SPress.SelectedValue.ToString() || "1" == ucTouchCallF2SPress.SelectedValue.ToString() || ucTouchCallF2SPress.SelectedValue == null) {
                ucTouchCallF2SPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F3 short-press pairing with the same key pairs as F1, applied to the F3 combos.
    /// </summary>
    private void ucTouchCallF3SPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF3SPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF3LPress.SelectedValue.ToString()) {
                // Writes the long-side partner key, triggering the F3 long handler.
                ucTouchCallF3LPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF3SPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF3LPress.SelectedValue.ToString()) {
                ucTouchCallF3LPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF3SPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF3LPress.SelectedValue.ToString()) {
                ucTouchCallF3LPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF3SPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF3LPress.SelectedValue.ToString()) {
                ucTouchCallF3LPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF3LPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF3LPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF3LPress.SelectedValue.ToString() || "2" == ucTouchCallF3LPress.SelectedValue.ToString() || "1" == ucTouchCallF3LPress.SelectedValue.ToString() || ucTouchCallF3LPress.SelectedValue == null) {
                ucTouchCallF3LPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F3 long-press pairing, mirroring the F3 short rule.
    /// </summary>
    private void ucTouchCallF3LPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF3LPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF3SPress.SelectedValue.ToString()) {
                // The short combo gets the paired key, triggering the F3 short handler.
                ucTouchCallF3SPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF3LPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF3SPress.SelectedValue.ToString()) {
                ucTouchCallF3SPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF3LPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF3SPress.SelectedValue.ToString()) {
                ucTouchCallF3SPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF3LPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF3SPress.SelectedValue.ToString()) {
                ucTouchCallF3SPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF3SPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF3SPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF3SPress.SelectedValue.ToString() || "2" == ucTouchCallF3SPress.SelectedValue.ToString() || "1" == ucTouchCallF3SPress.SelectedValue.ToString() || ucTouchCallF3SPress.SelectedValue == null) {
                ucTouchCallF3SPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F4 short-press pairing with the same key pairs, applied to the F4 combos.
    /// </summary>
    private void ucTouchCallF4SPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF4SPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF4LPress.SelectedValue.ToString()) {
                // Writes the long-side partner key, triggering the F4 long handler.
                ucTouchCallF4LPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF4SPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF4LPress.SelectedValue.ToString()) {
                ucTouchCallF4LPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF4SPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF4LPress.SelectedValue.ToString()) {
                ucTouchCallF4LPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF4SPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF4LPress.SelectedValue.ToString()) {
                ucTouchCallF4LPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF4LPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF4LPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF4LPress.SelectedValue.ToString() || "2" == ucTouchCallF4LPress.SelectedValue.ToString() || "1" == ucTouchCallF4LPress.SelectedValue.ToString() || ucTouchCallF4LPress.SelectedValue == null) {
                ucTouchCallF4LPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F4 long-press pairing, mirroring the F4 short rule.
    /// </summary>
    private void ucTouchCallF4LPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF4LPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF4SPress.SelectedValue.ToString()) {
                // The short combo gets the paired key, triggering the F4 short handler.
                ucTouchCallF4SPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF4LPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF4SPress.SelectedValue.ToString()) {
                ucTouchCallF4SPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF4LPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF4SPress.SelectedValue.ToString()) {
                ucTouchCallF4SPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF4LPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF4SPress.SelectedValue.ToString()) {
                ucTouchCallF4SPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF4SPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF4SPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF4SPress.SelectedValue.ToString() || "2" == ucTouchCallF4SPress.SelectedValue.ToString() || "1" == ucTouchCallF4SPress.SelectedValue.ToString() || ucTouchCallF4SPress.SelectedValue == null) {
                ucTouchCallF4SPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F5 short-press pairing. The designer also wires the confirm, backward, dial and handoff
    /// short-press combos to this handler; it ignores sender, so a change in any of them re-checks
    /// only the F5 pair.
    /// </summary>
    private void ucTouchCallF5SPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF5SPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF5LPress.SelectedValue.ToString()) {
                // Writes the long-side partner key, triggering the F5 long handler.
                ucTouchCallF5LPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF5SPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF5LPress.SelectedValue.ToString()) {
                ucTouchCallF5LPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF5SPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF5LPress.SelectedValue.ToString()) {
                ucTouchCallF5LPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF5SPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF5LPress.SelectedValue.ToString()) {
                ucTouchCallF5LPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF5LPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF5LPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF5LPress.SelectedValue.ToString() || "2" == ucTouchCallF5LPress.SelectedValue.ToString() || "1" == ucTouchCallF5LPress.SelectedValue.ToString() || ucTouchCallF5LPress.SelectedValue == null) {
                ucTouchCallF5LPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// F5 long-press pairing, mirroring the F5 short rule; the confirm, backward, dial and handoff
    /// long-press combos are wired here too and likewise re-check only the F5 pair.
    /// </summary>
    private void ucTouchCallF5LPress_SelectedIndexChanged(object sender, EventArgs e) {
        if (isChanged) {
            return;
        }

        if (DBConstants.ZERO_STR == ucTouchCallF5LPress.SelectedValue.ToString()) {
            if (DBConstants.ZERO_STR != ucTouchCallF5SPress.SelectedValue.ToString()) {
                // The short combo gets the paired key, triggering the F5 short handler.
                ucTouchCallF5SPress.SelectedValue = "43";

                return;
            }
        } else if (DBConstants.HANDOFF_STR == ucTouchCallF5LPress.SelectedValue.ToString()) {
            if (DBConstants.HANDOFF_STR != ucTouchCallF5SPress.SelectedValue.ToString()) {
                ucTouchCallF5SPress.SelectedValue = "44";

                return;
            }
        } else if ("1" == ucTouchCallF5LPress.SelectedValue.ToString()) {
            if ("2" != ucTouchCallF5SPress.SelectedValue.ToString()) {
                ucTouchCallF5SPress.SelectedValue = "2";

                return;
            }
        } else if ("2" == ucTouchCallF5LPress.SelectedValue.ToString()) {
            if ("1" != ucTouchCallF5SPress.SelectedValue.ToString()) {
                ucTouchCallF5SPress.SelectedValue = "1";

                return;
            }
        } else if (ucTouchCallF5SPress.SelectedValue != null) {
            if (DBConstants.HANDOFF_STR == ucTouchCallF5SPress.SelectedValue.ToString() || DBConstants.ZERO_STR == ucTouchCallF5SPress.SelectedValue.ToString() || "2" == ucTouchCallF5SPress.SelectedValue.ToString() || "1" == ucTouchCallF5SPress.SelectedValue.ToString() || ucTouchCallF5SPress.SelectedValue == null) {
                ucTouchCallF5SPress.SelectedValue = "0";
            }
        }
    }

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base class
    /// release the child controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a 7-column, 28-row table whose two 50% outer columns center the content,
    /// with the F-key rows at rows 11 to 19 and the grid at row 26 spanning 5 columns. It sets the
    /// duration controls to 500 to 5000 in steps of 500 (default 2000) and wires the Load,
    /// Validated, grid and combo events used above.
    /// </summary>
    private void InitializeComponent() {
        this.tlpMain = new TableLayoutPanel();
        this.ucTouchCallF5SPress = new ComboBox();
        this.lbTouchCallF3 = new Label();
        this.lbTitle = new Label();
        this.ucTouchCallF4SPress = new ComboBox();
        this.ucTouchCallF4LPress = new ComboBox();
        this.lbTouchCallF5 = new Label();
        this.ucTouchCallF5LPress = new ComboBox();
        this.lbFKey = new Label();
        this.dgv1TouchCall = new DataGridView();
        this.oneTouchCallingModeFiled = new DataGridViewComboBoxColumn();
        this.tnOneTouch = new DataGridViewComboBoxColumn();
        this.oneTouchCallingModeList = new DataGridViewComboBoxColumn();
        this.callModeColumn = new DataGridViewComboBoxColumn();
        this.lbShortPress = new Label();
        this.lbLongPress = new Label();
        this.lbTouchCallF1 = new Label();
        this.ucTouchCallF1SPress = new ComboBox();
        this.ucTouchCallF1LPress = new ComboBox();
        this.lbTouchCallF2 = new Label();
        this.ucTouchCallF2LPress = new ComboBox();
        this.ucBtnLongPress = new ExNumericUpDown();
        this.lbExecuteTime = new Label();
        this.lbTouchCallF4 = new Label();
        this.ucTouchCallF2SPress = new ComboBox();
        this.ucTouchCallF3SPress = new ComboBox();
        this.ucTouchCallF3LPress = new ComboBox();
        this.lbExitDuration = new Label();
        this.lbKeypadInput = new Label();
        this.ucBtnEmerExitLongPress = new ExNumericUpDown();
        this.ucBtnKeypadInput = new ComboBox();
        this.lbConfirm = new Label();
        this.ucConfirmKeyShortPress = new ComboBox();
        this.ucConfirmKeyLongPress = new ComboBox();
        this.ucBtnBackgoverLong = new ComboBox();
        this.ucBtnDialLong = new ComboBox();
        this.ucBtnHandoffLong = new ComboBox();
        this.ucBtnBackgoverShort = new ComboBox();
        this.ucBtnDialShort = new ComboBox();
        this.ucBtnHandoffShort = new ComboBox();
        this.lbBackward = new Label();
        this.lbDial = new Label();
        this.lbHandoff = new Label();
        this.tlpMain.SuspendLayout();
        ((ISupportInitialize)this.dgv1TouchCall).BeginInit();
        ((ISupportInitialize)this.ucBtnLongPress).BeginInit();
        ((ISupportInitialize)this.ucBtnEmerExitLongPress).BeginInit();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        this.tlpMain.ColumnCount = 7;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle());
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpMain.Controls.Add(this.ucTouchCallF5SPress, 3, 15);
        this.tlpMain.Controls.Add(this.lbTouchCallF3, 2, 13);
        this.tlpMain.Controls.Add(this.lbTitle, 0, 0);
        this.tlpMain.Controls.Add(this.ucTouchCallF4SPress, 3, 14);
        this.tlpMain.Controls.Add(this.ucTouchCallF4LPress, 4, 14);
        this.tlpMain.Controls.Add(this.lbTouchCallF5, 2, 15);
        this.tlpMain.Controls.Add(this.ucTouchCallF5LPress, 4, 15);
        this.tlpMain.Controls.Add(this.lbFKey, 2, 25);
        this.tlpMain.Controls.Add(this.dgv1TouchCall, 1, 26);
        this.tlpMain.Controls.Add(this.lbShortPress, 3, 9);
        this.tlpMain.Controls.Add(this.lbLongPress, 4, 9);
        this.tlpMain.Controls.Add(this.lbTouchCallF1, 2, 11);
        this.tlpMain.Controls.Add(this.ucTouchCallF1SPress, 3, 11);
        this.tlpMain.Controls.Add(this.ucTouchCallF1LPress, 4, 11);
        this.tlpMain.Controls.Add(this.lbTouchCallF2, 2, 12);
        this.tlpMain.Controls.Add(this.ucTouchCallF2LPress, 4, 12);
        this.tlpMain.Controls.Add(this.ucBtnLongPress, 4, 2);
        this.tlpMain.Controls.Add(this.lbExecuteTime, 2, 2);
        this.tlpMain.Controls.Add(this.lbTouchCallF4, 2, 14);
        this.tlpMain.Controls.Add(this.ucTouchCallF2SPress, 3, 12);
        this.tlpMain.Controls.Add(this.ucTouchCallF3SPress, 3, 13);
        this.tlpMain.Controls.Add(this.ucTouchCallF3LPress, 4, 13);
        this.tlpMain.Controls.Add(this.lbExitDuration, 3, 6);
        this.tlpMain.Controls.Add(this.lbKeypadInput, 3, 7);
        this.tlpMain.Controls.Add(this.ucBtnEmerExitLongPress, 4, 6);
        this.tlpMain.Controls.Add(this.ucBtnKeypadInput, 4, 7);
        this.tlpMain.Controls.Add(this.lbConfirm, 2, 16);
        this.tlpMain.Controls.Add(this.ucConfirmKeyShortPress, 3, 16);
        this.tlpMain.Controls.Add(this.ucConfirmKeyLongPress, 4, 16);
        this.tlpMain.Controls.Add(this.ucBtnBackgoverLong, 4, 17);
        this.tlpMain.Controls.Add(this.ucBtnDialLong, 4, 18);
        this.tlpMain.Controls.Add(this.ucBtnHandoffLong, 4, 19);
        this.tlpMain.Controls.Add(this.ucBtnBackgoverShort, 3, 17);
        this.tlpMain.Controls.Add(this.ucBtnDialShort, 3, 18);
        this.tlpMain.Controls.Add(this.ucBtnHandoffShort, 3, 19);
        this.tlpMain.Controls.Add(this.lbBackward, 2, 17);
        this.tlpMain.Controls.Add(this.lbDial, 2, 18);
        this.tlpMain.Controls.Add(this.lbHandoff, 2, 19);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new Point(0, 0);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 28;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 155f));
        this.tlpMain.RowStyles.Add(new RowStyle());
        this.tlpMain.Size = new Size(905, 772);
        this.tlpMain.TabIndex = 0;
        this.tlpMain.Click += new EventHandler(this.tlpMain_Click);
        // 
        // ucTouchCallF5SPress
        // 
        this.ucTouchCallF5SPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF5SPress.FormattingEnabled = true;
        this.ucTouchCallF5SPress.Location = new Point(292, 272);
        this.ucTouchCallF5SPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF5SPress.Name = "ucTouchCallF5SPress";
        this.ucTouchCallF5SPress.Size = new Size(183, 20);
        this.ucTouchCallF5SPress.TabIndex = 85;
        this.ucTouchCallF5SPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5SPress_SelectedIndexChanged);
        // 
        // lbTouchCallF3
        // 
        this.lbTouchCallF3.Anchor = AnchorStyles.Right;
        this.lbTouchCallF3.AutoSize = true;
        this.lbTouchCallF3.Location = new Point(237, 224);
        this.lbTouchCallF3.Name = "lbTouchCallF3";
        this.lbTouchCallF3.Size = new Size(47, 12);
        this.lbTouchCallF3.TabIndex = 82;
        this.lbTouchCallF3.Text = "lbTouchCallF3";
        // 
        // lbTitle
        // 
        this.lbTitle.AutoSize = true;
        this.lbTitle.BackColor = SystemColors.ActiveBorder;
        this.tlpMain.SetColumnSpan(this.lbTitle, 7);
        this.lbTitle.Dock = DockStyle.Fill;
        this.lbTitle.Font = new Font(this.Font.FontFamily, 15.75f, FontStyle.Bold);
        this.lbTitle.Location = new Point(0, 0);
        this.lbTitle.Margin = new Padding(0);
        this.lbTitle.Name = "lbTitle";
        this.lbTitle.Size = new Size(905, 25);
        this.lbTitle.TabIndex = 58;
        this.lbTitle.Text = "lbTitle";
        this.lbTitle.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ucTouchCallF4SPress
        // 
        this.ucTouchCallF4SPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF4SPress.Location = new Point(292, 246);
        this.ucTouchCallF4SPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF4SPress.Name = "ucTouchCallF4SPress";
        this.ucTouchCallF4SPress.Size = new Size(183, 20);
        this.ucTouchCallF4SPress.TabIndex = 86;
        this.ucTouchCallF4SPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF4SPress_SelectedIndexChanged);
        // 
        // ucTouchCallF4LPress
        // 
        this.ucTouchCallF4LPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF4LPress.Location = new Point(483, 246);
        this.ucTouchCallF4LPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF4LPress.Name = "ucTouchCallF4LPress";
        this.ucTouchCallF4LPress.Size = new Size(183, 20);
        this.ucTouchCallF4LPress.TabIndex = 87;
        this.ucTouchCallF4LPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF4LPress_SelectedIndexChanged);
        // 
        // lbTouchCallF5
        // 
        this.lbTouchCallF5.Anchor = AnchorStyles.Right;
        this.lbTouchCallF5.AutoSize = true;
        this.lbTouchCallF5.Location = new Point(237, 276);
        this.lbTouchCallF5.Name = "lbTouchCallF5";
        this.lbTouchCallF5.Size = new Size(47, 12);
        this.lbTouchCallF5.TabIndex = 16;
        this.lbTouchCallF5.Text = "lbTouchCallF5";
        // 
        // ucTouchCallF5LPress
        // 
        this.ucTouchCallF5LPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF5LPress.Location = new Point(483, 272);
        this.ucTouchCallF5LPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF5LPress.Name = "ucTouchCallF5LPress";
        this.ucTouchCallF5LPress.Size = new Size(183, 20);
        this.ucTouchCallF5LPress.TabIndex = 88;
        this.ucTouchCallF5LPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5LPress_SelectedIndexChanged);
        // 
        // lbFKey
        // 
        this.lbFKey.AutoSize = true;
        this.lbFKey.BackColor = SystemColors.ActiveBorder;
        this.tlpMain.SetColumnSpan(this.lbFKey, 3);
        this.lbFKey.Dock = DockStyle.Fill;
        this.lbFKey.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
        this.lbFKey.Location = new Point(234, 419);
        this.lbFKey.Margin = new Padding(0);
        this.lbFKey.Name = "lbFKey";
        this.lbFKey.Size = new Size(435, 30);
        this.lbFKey.TabIndex = 19;
        this.lbFKey.Text = "lbFKey";
        this.lbFKey.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // dgv1TouchCall
        // 
        this.dgv1TouchCall.AllowUserToAddRows = false;
        this.dgv1TouchCall.AllowUserToDeleteRows = false;
        this.dgv1TouchCall.AllowUserToResizeColumns = false;
        this.dgv1TouchCall.AllowUserToResizeRows = false;
        this.dgv1TouchCall.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgv1TouchCall.Columns.AddRange(new DataGridViewColumn[] {
            this.oneTouchCallingModeFiled,
            this.tnOneTouch,
            this.oneTouchCallingModeList,
            this.callModeColumn});
        this.tlpMain.SetColumnSpan(this.dgv1TouchCall, 5);
        this.dgv1TouchCall.Dock = DockStyle.Fill;
        this.dgv1TouchCall.EditMode = DataGridViewEditMode.EditOnEnter;
        this.dgv1TouchCall.ImeMode = ImeMode.Disable;
        this.dgv1TouchCall.Location = new Point(80, 449);
        this.dgv1TouchCall.Margin = new Padding(0);
        this.dgv1TouchCall.MultiSelect = false;
        this.dgv1TouchCall.Name = "dgv1TouchCall";
        this.dgv1TouchCall.RowTemplate.Height = 23;
        this.dgv1TouchCall.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.dgv1TouchCall.Size = new Size(744, 155);
        this.dgv1TouchCall.TabIndex = 20;
        this.dgv1TouchCall.DataError += new DataGridViewDataErrorEventHandler(this.OneTouchCalling_DataError);
        this.dgv1TouchCall.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.OneTouchCalling_EditingControlShowing);
        // 
        // oneTouchCallingModeFiled
        // 
        this.oneTouchCallingModeFiled.HeaderText = "oneTouchCallingModeFiled";
        this.oneTouchCallingModeFiled.Name = "oneTouchCallingModeFiled";
        this.oneTouchCallingModeFiled.Width = 80;
        // 
        // tnOneTouch
        // 
        this.tnOneTouch.HeaderText = "tnOneTouch";
        this.tnOneTouch.Name = "tnOneTouch";
        // 
        // oneTouchCallingModeList
        // 
        this.oneTouchCallingModeList.HeaderText = "oneTouchCallingModeList";
        this.oneTouchCallingModeList.Name = "oneTouchCallingModeList";
        this.oneTouchCallingModeList.Width = 80;
        // 
        // callModeColumn
        // 
        this.callModeColumn.DropDownWidth = 400;
        this.callModeColumn.HeaderText = "callMode";
        this.callModeColumn.Name = "callMode";
        this.callModeColumn.Width = 400;
        // 
        // lbShortPress
        // 
        this.lbShortPress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.lbShortPress.AutoSize = true;
        this.lbShortPress.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
        this.lbShortPress.Location = new Point(290, 145);
        this.lbShortPress.Name = "lbShortPress";
        this.lbShortPress.Size = new Size(42, 20);
        this.lbShortPress.TabIndex = 2;
        this.lbShortPress.Text = "lbShortPress";
        // 
        // lbLongPress
        // 
        this.lbLongPress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        this.lbLongPress.AutoSize = true;
        this.lbLongPress.Font = new Font(this.Font.FontFamily, 12f, FontStyle.Bold);
        this.lbLongPress.Location = new Point(481, 145);
        this.lbLongPress.Name = "lbLongPress";
        this.lbLongPress.Size = new Size(42, 20);
        this.lbLongPress.TabIndex = 3;
        this.lbLongPress.Text = "lbLongPress";
        // 
        // lbTouchCallF1
        // 
        this.lbTouchCallF1.Anchor = AnchorStyles.Right;
        this.lbTouchCallF1.AutoSize = true;
        this.lbTouchCallF1.Location = new Point(237, 172);
        this.lbTouchCallF1.Name = "lbTouchCallF1";
        this.lbTouchCallF1.Size = new Size(47, 12);
        this.lbTouchCallF1.TabIndex = 7;
        this.lbTouchCallF1.Text = "lbTouchCallF1";
        // 
        // ucTouchCallF1SPress
        // 
        this.ucTouchCallF1SPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF1SPress.Location = new Point(292, 168);
        this.ucTouchCallF1SPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF1SPress.Name = "ucTouchCallF1SPress";
        this.ucTouchCallF1SPress.Size = new Size(183, 20);
        this.ucTouchCallF1SPress.TabIndex = 89;
        this.ucTouchCallF1SPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF1SPress_SelectedIndexChanged);
        // 
        // ucTouchCallF1LPress
        // 
        this.ucTouchCallF1LPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF1LPress.Location = new Point(483, 168);
        this.ucTouchCallF1LPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF1LPress.Name = "ucTouchCallF1LPress";
        this.ucTouchCallF1LPress.Size = new Size(183, 20);
        this.ucTouchCallF1LPress.TabIndex = 90;
        this.ucTouchCallF1LPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF1LPress_SelectedIndexChanged);
        // 
        // lbTouchCallF2
        // 
        this.lbTouchCallF2.Anchor = AnchorStyles.Right;
        this.lbTouchCallF2.AutoSize = true;
        this.lbTouchCallF2.Location = new Point(237, 198);
        this.lbTouchCallF2.Name = "lbTouchCallF2";
        this.lbTouchCallF2.Size = new Size(47, 12);
        this.lbTouchCallF2.TabIndex = 10;
        this.lbTouchCallF2.Text = "lbTouchCallF2";
        // 
        // ucTouchCallF2LPress
        // 
        this.ucTouchCallF2LPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF2LPress.DropDownWidth = 170;
        this.ucTouchCallF2LPress.Location = new Point(483, 194);
        this.ucTouchCallF2LPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF2LPress.Name = "ucTouchCallF2LPress";
        this.ucTouchCallF2LPress.Size = new Size(183, 20);
        this.ucTouchCallF2LPress.TabIndex = 91;
        this.ucTouchCallF2LPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF2LPress_SelectedIndexChanged);
        // 
        // ucBtnLongPress
        // 
        this.ucBtnLongPress.Arithmetic = true;
        this.ucBtnLongPress.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.ucBtnLongPress.Location = new Point(483, 48);
        this.ucBtnLongPress.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnLongPress.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        this.ucBtnLongPress.MaximumText = null;
        this.ucBtnLongPress.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
        this.ucBtnLongPress.MinimumText = string.Empty;
        this.ucBtnLongPress.Name = "ucBtnLongPress";
        this.ucBtnLongPress.Size = new Size(121, 21);
        this.ucBtnLongPress.TabIndex = 59;
        this.ucBtnLongPress.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        this.ucBtnLongPress.KeyPress += new KeyPressEventHandler(this.UcBtnStandardLong_KeyPress);
        // 
        // lbExecuteTime
        // 
        this.lbExecuteTime.Anchor = AnchorStyles.Right;
        this.lbExecuteTime.AutoSize = true;
        this.tlpMain.SetColumnSpan(this.lbExecuteTime, 2);
        this.lbExecuteTime.Location = new Point(338, 52);
        this.lbExecuteTime.Name = "lbExecuteTime";
        this.lbExecuteTime.Size = new Size(137, 12);
        this.lbExecuteTime.TabIndex = 0;
        this.lbExecuteTime.Text = "lbExecuteTime";
        // 
        // lbTouchCallF4
        // 
        this.lbTouchCallF4.Anchor = AnchorStyles.Right;
        this.lbTouchCallF4.AutoSize = true;
        this.lbTouchCallF4.Location = new Point(237, 250);
        this.lbTouchCallF4.Name = "lbTouchCallF4";
        this.lbTouchCallF4.Size = new Size(47, 12);
        this.lbTouchCallF4.TabIndex = 13;
        this.lbTouchCallF4.Text = "lbTouchCallF4";
        // 
        // ucTouchCallF2SPress
        // 
        this.ucTouchCallF2SPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF2SPress.Location = new Point(292, 194);
        this.ucTouchCallF2SPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF2SPress.Name = "ucTouchCallF2SPress";
        this.ucTouchCallF2SPress.Size = new Size(183, 20);
        this.ucTouchCallF2SPress.TabIndex = 92;
        this.ucTouchCallF2SPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF2SPress_SelectedIndexChanged);
        // 
        // ucTouchCallF3SPress
        // 
        this.ucTouchCallF3SPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF3SPress.FormattingEnabled = true;
        this.ucTouchCallF3SPress.Location = new Point(292, 220);
        this.ucTouchCallF3SPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF3SPress.Name = "ucTouchCallF3SPress";
        this.ucTouchCallF3SPress.Size = new Size(183, 20);
        this.ucTouchCallF3SPress.TabIndex = 83;
        this.ucTouchCallF3SPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF3SPress_SelectedIndexChanged);
        // 
        // ucTouchCallF3LPress
        // 
        this.ucTouchCallF3LPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucTouchCallF3LPress.FormattingEnabled = true;
        this.ucTouchCallF3LPress.Location = new Point(483, 220);
        this.ucTouchCallF3LPress.Margin = new Padding(5, 3, 3, 3);
        this.ucTouchCallF3LPress.Name = "ucTouchCallF3LPress";
        this.ucTouchCallF3LPress.Size = new Size(183, 20);
        this.ucTouchCallF3LPress.TabIndex = 84;
        this.ucTouchCallF3LPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF3LPress_SelectedIndexChanged);
        // 
        // lbExitDuration
        // 
        this.lbExitDuration.Anchor = AnchorStyles.Right;
        this.lbExitDuration.AutoSize = true;
        this.lbExitDuration.Location = new Point(290, 79);
        this.lbExitDuration.Name = "lbExitDuration";
        this.lbExitDuration.Size = new Size(185, 12);
        this.lbExitDuration.TabIndex = 0;
        this.lbExitDuration.Text = "lbExitDuration";
        // 
        // lbKeypadInput
        // 
        this.lbKeypadInput.Anchor = AnchorStyles.Right;
        this.lbKeypadInput.AutoSize = true;
        this.lbKeypadInput.Location = new Point(398, 106);
        this.lbKeypadInput.Name = "lbKeypadInput";
        this.lbKeypadInput.Size = new Size(77, 12);
        this.lbKeypadInput.TabIndex = 0;
        this.lbKeypadInput.Text = "lbKeypadInput";
        // 
        // ucBtnEmerExitLongPress
        // 
        this.ucBtnEmerExitLongPress.Arithmetic = true;
        this.ucBtnEmerExitLongPress.Increment = new decimal(new int[] { 500, 0, 0, 0 });
        this.ucBtnEmerExitLongPress.Location = new Point(483, 75);
        this.ucBtnEmerExitLongPress.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnEmerExitLongPress.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
        this.ucBtnEmerExitLongPress.MaximumText = null;
        this.ucBtnEmerExitLongPress.Minimum = new decimal(new int[] { 500, 0, 0, 0 });
        this.ucBtnEmerExitLongPress.MinimumText = string.Empty;
        this.ucBtnEmerExitLongPress.Name = "ucBtnEmerExitLongPress";
        this.ucBtnEmerExitLongPress.Size = new Size(121, 21);
        this.ucBtnEmerExitLongPress.TabIndex = 59;
        this.ucBtnEmerExitLongPress.Value = new decimal(new int[] { 2000, 0, 0, 0 });
        this.ucBtnEmerExitLongPress.KeyPress += new KeyPressEventHandler(this.UcBtnStandardLong_KeyPress);
        // 
        // ucBtnKeypadInput
        // 
        this.ucBtnKeypadInput.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnKeypadInput.Location = new Point(483, 102);
        this.ucBtnKeypadInput.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnKeypadInput.Name = "ucBtnKeypadInput";
        this.ucBtnKeypadInput.Size = new Size(126, 20);
        this.ucBtnKeypadInput.TabIndex = 90;
        this.ucBtnKeypadInput.SelectedIndexChanged += new EventHandler(this.ucTouchCallF1LPress_SelectedIndexChanged);
        // 
        // lbConfirm
        // 
        this.lbConfirm.Anchor = AnchorStyles.Right;
        this.lbConfirm.AutoSize = true;
        this.lbConfirm.Location = new Point(255, 302);
        this.lbConfirm.Name = "lbConfirm";
        this.lbConfirm.Size = new Size(29, 12);
        this.lbConfirm.TabIndex = 16;
        this.lbConfirm.Text = "lbConfirm";
        // 
        // ucConfirmKeyShortPress
        // 
        this.ucConfirmKeyShortPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucConfirmKeyShortPress.FormattingEnabled = true;
        this.ucConfirmKeyShortPress.Location = new Point(292, 298);
        this.ucConfirmKeyShortPress.Margin = new Padding(5, 3, 3, 3);
        this.ucConfirmKeyShortPress.Name = "ucConfirmKeyShortPress";
        this.ucConfirmKeyShortPress.Size = new Size(183, 20);
        this.ucConfirmKeyShortPress.TabIndex = 85;
        this.ucConfirmKeyShortPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5SPress_SelectedIndexChanged);
        // 
        // ucConfirmKeyLongPress
        // 
        this.ucConfirmKeyLongPress.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucConfirmKeyLongPress.Location = new Point(483, 298);
        this.ucConfirmKeyLongPress.Margin = new Padding(5, 3, 3, 3);
        this.ucConfirmKeyLongPress.Name = "ucConfirmKeyLongPress";
        this.ucConfirmKeyLongPress.Size = new Size(183, 20);
        this.ucConfirmKeyLongPress.TabIndex = 88;
        this.ucConfirmKeyLongPress.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5LPress_SelectedIndexChanged);
        // 
        // ucBtnBackgoverLong
        // 
        this.ucBtnBackgoverLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnBackgoverLong.Location = new Point(483, 324);
        this.ucBtnBackgoverLong.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnBackgoverLong.Name = "ucBtnBackgoverLong";
        this.ucBtnBackgoverLong.Size = new Size(183, 20);
        this.ucBtnBackgoverLong.TabIndex = 88;
        this.ucBtnBackgoverLong.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5LPress_SelectedIndexChanged);
        // 
        // ucBtnDialLong
        // 
        this.ucBtnDialLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnDialLong.Location = new Point(483, 350);
        this.ucBtnDialLong.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnDialLong.Name = "ucBtnDialLong";
        this.ucBtnDialLong.Size = new Size(183, 20);
        this.ucBtnDialLong.TabIndex = 88;
        this.ucBtnDialLong.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5LPress_SelectedIndexChanged);
        // 
        // ucBtnHandoffLong
        // 
        this.ucBtnHandoffLong.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnHandoffLong.Location = new Point(483, 376);
        this.ucBtnHandoffLong.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnHandoffLong.Name = "ucBtnHandoffLong";
        this.ucBtnHandoffLong.Size = new Size(183, 20);
        this.ucBtnHandoffLong.TabIndex = 88;
        this.ucBtnHandoffLong.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5LPress_SelectedIndexChanged);
        // 
        // ucBtnBackgoverShort
        // 
        this.ucBtnBackgoverShort.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnBackgoverShort.FormattingEnabled = true;
        this.ucBtnBackgoverShort.Location = new Point(292, 324);
        this.ucBtnBackgoverShort.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnBackgoverShort.Name = "ucBtnBackgoverShort";
        this.ucBtnBackgoverShort.Size = new Size(183, 20);
        this.ucBtnBackgoverShort.TabIndex = 85;
        this.ucBtnBackgoverShort.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5SPress_SelectedIndexChanged);
        // 
        // ucBtnDialShort
        // 
        this.ucBtnDialShort.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnDialShort.FormattingEnabled = true;
        this.ucBtnDialShort.Location = new Point(292, 350);
        this.ucBtnDialShort.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnDialShort.Name = "ucBtnDialShort";
        this.ucBtnDialShort.Size = new Size(183, 20);
        this.ucBtnDialShort.TabIndex = 85;
        this.ucBtnDialShort.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5SPress_SelectedIndexChanged);
        // 
        // ucBtnHandoffShort
        // 
        this.ucBtnHandoffShort.DropDownStyle = ComboBoxStyle.DropDownList;
        this.ucBtnHandoffShort.FormattingEnabled = true;
        this.ucBtnHandoffShort.Location = new Point(292, 376);
        this.ucBtnHandoffShort.Margin = new Padding(5, 3, 3, 3);
        this.ucBtnHandoffShort.Name = "ucBtnHandoffShort";
        this.ucBtnHandoffShort.Size = new Size(183, 20);
        this.ucBtnHandoffShort.TabIndex = 85;
        this.ucBtnHandoffShort.SelectedIndexChanged += new EventHandler(this.ucTouchCallF5SPress_SelectedIndexChanged);
        // 
        // lbBackward
        // 
        this.lbBackward.Anchor = AnchorStyles.Right;
        this.lbBackward.AutoSize = true;
        this.lbBackward.Location = new Point(255, 328);
        this.lbBackward.Name = "lbBackward";
        this.lbBackward.Size = new Size(29, 12);
        this.lbBackward.TabIndex = 16;
        this.lbBackward.Text = "lbBackward";
        // 
        // lbDial
        // 
        this.lbDial.Anchor = AnchorStyles.Right;
        this.lbDial.AutoSize = true;
        this.lbDial.Location = new Point(267, 354);
        this.lbDial.Name = "lbDial";
        this.lbDial.Size = new Size(17, 12);
        this.lbDial.TabIndex = 16;
        this.lbDial.Text = "lbDial";
        // 
        // lbHandoff
        // 
        this.lbHandoff.Anchor = AnchorStyles.Right;
        this.lbHandoff.AutoSize = true;
        this.lbHandoff.Location = new Point(267, 380);
        this.lbHandoff.Name = "lbHandoff";
        this.lbHandoff.Size = new Size(17, 12);
        this.lbHandoff.TabIndex = 16;
        this.lbHandoff.Text = "lbHandoff";
        // 
        // OneTouchSettingsPanel
        // 
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tlpMain);
        this.Name = "OneTouchSettingsPanel";
        this.Size = new Size(905, 772);
        this.Load += new EventHandler(this.OneTouchSettingsPanel_Load);
        this.Validated += new EventHandler(this.OneTouchSettingsPanel_Validated);
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        ((ISupportInitialize)this.dgv1TouchCall).EndInit();
        ((ISupportInitialize)this.ucBtnLongPress).EndInit();
        ((ISupportInitialize)this.ucBtnEmerExitLongPress).EndInit();
        this.ResumeLayout(false);
    }
}
