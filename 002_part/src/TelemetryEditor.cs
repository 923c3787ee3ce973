/*
 * Shows and edits the nine telemetry entries of a DBT_TELEMETRY in a DataGridView, with one row
 * per feature number. On Load the grid gets nine rows, each with its fixed label and its combo
 * lists, and LoadTelemetry then copies each element into the row given by its ucFeature. Choosing
 * an action, while loading or when the user commits a pick in the Action column, runs
 * FeatureChanged_Action, which resets the dependent cells and locks or unlocks them. When the
 * control is validated, every row is read back into a new element at the same index in
 * Telemetry.Telemetrys, and the whole object goes to the parent MainForm's Codeplug.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;

/// <summary>
/// Must be hosted in a MainForm: Load and Validated both cast ParentForm to MainForm and use its
/// Codeplug, so a different or missing parent form makes them throw.
/// </summary>
public sealed class TelemetryEditor : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private DataGridView dataGridViewTelemetry;
    private DataGridViewTextBoxColumn dgvFeatureObject;
    private DataGridViewComboBoxColumn dgvFeatureAction;
    private DataGridViewTextBoxColumn dgvFeatureName;
    private DataGridViewComboBoxColumn dgvFeaturePluse;
    private DataGridViewComboBoxColumn dgvFeatureDigital;
    private DataGridViewComboBoxColumn dgvFeatureInputPoint;
    private DataGridViewComboBoxColumn dgvFeatureQuick;

    private RadioDataHelper PublicFunction = new RadioDataHelper();
    private LookupSources c = new LookupSources();
    /// <summary>
    /// Object that rows are loaded from and saved into; LoadTelemetry replaces it, and saving
    /// writes new elements into its Telemetrys list.
    /// </summary>
    private DBT_TELEMETRY Telemetry = default(DBT_TELEMETRY);

    public TelemetryEditor(DBT_TELEMETRY p_Telemetry)
    {
        Telemetry = p_Telemetry;
        InitializeComponent();
    }
    #region 畫面處理
    private void DataGridViewTelemetry_Load(object sender, EventArgs e)
    {
        LanguageText();
        // Rows must exist before the per-row setup below; with AllowUserToAddRows false there is
        // no extra new-row line, so Rows.Count stays 9 when saving.
        dataGridViewTelemetry.RowCount = 9;
        for (int i = 0; i < 9; i++)
        {
            FeatureForeground(i);
            cboFeature(i);
            cboPulse(i);
            cboTime(i);
            cboInputPoint(i);
            cboQuick(i);
        }
        // Runs after every combo cell has its DataSource, so the values assigned while loading can
        // match items in those lists.
        LoadTelemetry(Telemetry);
    }
    /// <summary>設定DataGridView資訊</summary>
    /// <param name="p_Telemetry"></param>
    public void LoadTelemetry(DBT_TELEMETRY p_Telemetry)
    {
        // Later saves write into this object, so the caller's instance is what gets updated.
        Telemetry = p_Telemetry;
        foreach (DBT_TELEMETRY_ELEMENT item in Telemetry.Telemetrys)
        {
            ShowDataGridView(item);
        }
    }
    /// <summary>顯示DataGridView</summary>
    /// <param name="item"></param>
    private void ShowDataGridView(DBT_TELEMETRY_ELEMENT item)
    {
        // Rows are zero-based and ucFeature one-based, so ucFeature 3 goes to row 2; a ucFeature
        // of 0 or above 9 indexes outside the nine rows.
        int RowID = (item.ucFeature - 1);
        DataGridViewComboBoxCell cboxFeature = dataGridViewTelemetry.Rows[RowID].Cells["cboxFeature"] as DataGridViewComboBoxCell;
        cboxFeature.Value = c.ActionKey(item.ucAction);
        // Runs before the stored values are assigned, so those values overwrite the defaults it
        // writes while its ReadOnly flags stay; for chinesePulse the digital cell is first set to
        // 65535 and then replaced by item.usDigitalCall.
        FeatureChanged_Action(c.ActionKey(item.ucAction), RowID);
        // The stored description is decoded and stripped of special characters before it is shown.
        dataGridViewTelemetry.Rows[RowID].Cells["txtName"].Value = PublicFunction.RemoveSpecialChars(PublicFunction.DecodeUnicodeString(item.strDescription));

        DataGridViewComboBoxCell cboxPluseTime = dataGridViewTelemetry.Rows[RowID].Cells["cboxPluseTime"] as DataGridViewComboBoxCell;
        cboxPluseTime.Value = item.usPulseTime.ToString();
        DataGridViewComboBoxCell cboxDigitalTime = dataGridViewTelemetry.Rows[RowID].Cells["cboxDigitalTime"] as DataGridViewComboBoxCell;
        cboxDigitalTime.Value = item.usDigitalCall.ToString();
        DataGridViewComboBoxCell cboxInputPoint = dataGridViewTelemetry.Rows[RowID].Cells["cboxInputPoint"] as DataGridViewComboBoxCell;
        cboxInputPoint.Value = item.ucTargetVio.ToString();
        DataGridViewComboBoxCell cboxQuickMessage = dataGridViewTelemetry.Rows[RowID].Cells["cboxQuickMessage"] as DataGridViewComboBoxCell;
        cboxQuickMessage.Value = item.ucQuickText.ToString();
    }
    /// <summary>語言處理</summary>
    private void LanguageText()
    {
        // Replaces the designer header texts with entries from RadioDataHelper.LabelTexts; a
        // missing key makes the dictionary lookup throw.
        dgvFeatureObject.HeaderText = RadioDataHelper.LabelTexts["strDefault"];
        dgvFeatureAction.HeaderText = RadioDataHelper.LabelTexts["EnglishUS"];
        dgvFeatureName.HeaderText = RadioDataHelper.LabelTexts["strExt1"];
        dgvFeaturePluse.HeaderText = RadioDataHelper.LabelTexts["strExt2"];
        dgvFeatureDigital.HeaderText = RadioDataHelper.LabelTexts["strExt3"];
        dgvFeatureInputPoint.HeaderText = RadioDataHelper.LabelTexts["chineseAAV"];
        dgvFeatureQuick.HeaderText = RadioDataHelper.LabelTexts["chineseLegacy"];
    }
    #endregion
    #region 當DataGridView驗證收到變更時>執行對應事件
    /// <summary>
    /// Validated fires when focus leaves the whole control, and it is the only point here where
    /// grid edits are written back to the model.
    /// </summary>
    private void DataGridViewTelemetry_Validated(object sender, EventArgs e)
    {
        DataGridViewSeveral_CellChange();
    }
    /// <summary>執行DataGridView驗證收到變更 數值處理</summary>
    private void DataGridViewSeveral_CellChange()
    {
        DBT_TELEMETRY_ELEMENT item;
        DataGridViewComboBoxCell combCell;
        for (int i = 0; i < dataGridViewTelemetry.Rows.Count; i++)
        {
            item = new DBT_TELEMETRY_ELEMENT();
            // The feature number comes from the row position, mirroring the ucFeature - 1 mapping
            // used when loading.
            item.ucFeature = (byte)(i + 1);
            combCell = dataGridViewTelemetry.Rows[i].Cells["cboxFeature"] as DataGridViewComboBoxCell;
            // Every cell read in this loop must hold a value: an empty cell gives a null Value and
            // ToString throws.
            item.ucAction = c.ActionNumber(combCell.Value.ToString());
            // Turns the name back into the stored form; the name column accepts at most 16
            // characters (MaxInputLength).
            item.strDescription = PublicFunction.EncodeUnicodeString(dataGridViewTelemetry.Rows[i].Cells["txtName"].Value.ToString(), 34);

            combCell = dataGridViewTelemetry.Rows[i].Cells["cboxPluseTime"] as DataGridViewComboBoxCell;
            // "---" marks a locked pulse cell, so the previous usPulseTime at the same index is
            // kept instead of being parsed; otherwise, when chinesePulse is chosen, the entered
            // number is used.
            item.usPulseTime = combCell.Value.ToString() == "---" ? Telemetry.Telemetrys[i].usPulseTime : ushort.Parse(combCell.Value.ToString());
            combCell = dataGridViewTelemetry.Rows[i].Cells["cboxDigitalTime"] as DataGridViewComboBoxCell;
            item.usDigitalCall = ushort.Parse(combCell.Value.ToString());
            combCell = dataGridViewTelemetry.Rows[i].Cells["cboxInputPoint"] as DataGridViewComboBoxCell;
            item.ucTargetVio = (byte)int.Parse(combCell.Value.ToString());
            combCell = dataGridViewTelemetry.Rows[i].Cells["cboxQuickMessage"] as DataGridViewComboBoxCell;
            item.ucQuickText = (byte)int.Parse(combCell.Value.ToString());
            // The reserve bytes are always written as zero; whatever the previous element held
            // there is not kept.
            item.ucReserve = new byte[2] { 0, 0 };
            // Writes by row index, so Telemetrys must already hold at least as many elements as
            // the grid has rows.
            Telemetry.Telemetrys[i] = item;
        }
        (ParentForm as MainForm).Codeplug.SetTelemetry(Telemetry);
    }
    #endregion
    #region 動態表格

    /// <summary>
    /// Fills the first column (the column named "dgvFeatureName") with a fixed label for rows 0 to
    /// 8; any other row index is left unchanged.
    /// </summary>
    private void FeatureForeground(int RowID)
    {
        if (RowID == 0)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chinesePreVio"];
            return;
        }
        if (RowID == 1)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseLearn"];
            return;
        }
        if (RowID == 2)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseUpIns"];
            return;
        }
        if (RowID == 3)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseIns"];
            return;
        }
        if (RowID == 4)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseLog"];
            return;
        }
        if (RowID == 5)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseAGBpass"];
            return;
        }
        if (RowID == 6)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chineseFirstBackpack"];
            return;
        }
        if (RowID == 7)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chinese2ndBackpack"];
            return;
        }
        if (RowID == 8)
        {
            dataGridViewTelemetry.Rows[RowID].Cells["dgvFeatureName"].Value = RadioDataHelper.LabelTexts["chinese3rdBackpack"];
            return;
        }
    }
    /// <summary>
    /// Feature
    /// </summary>
    /// <param name="RowID"></param>
    private void cboFeature(int RowID)
    {
        DataGridViewComboBoxCell FeatureCombCell = dataGridViewTelemetry.Rows[RowID].Cells["cboxFeature"] as DataGridViewComboBoxCell;
        FeatureCombCell.DisplayMember = "Text";
        FeatureCombCell.ValueMember = "Value";
        // The list depends on the one-based feature number, so each row can offer its own action
        // choices.
        FeatureCombCell.DataSource = c.ListControlFeature((byte)(RowID + 1));
    }
    /// <summary>
    /// Pluse Time
    /// </summary>
    /// <param name="RowID"></param>
    private void cboPulse(int RowID)
    {
        DataGridViewComboBoxCell FeatureCombCell = dataGridViewTelemetry.Rows[RowID].Cells["cboxPluseTime"] as DataGridViewComboBoxCell;
        FeatureCombCell.DisplayMember = "Text";
        FeatureCombCell.ValueMember = "Value";
        FeatureCombCell.DataSource = c.ListControlPulse();
    }
    /// <summary>
    /// Time
    /// </summary>
    /// <param name="RowID"></param>
    private void cboTime(int RowID)
    {
        DataGridViewComboBoxCell FeatureCombCell = dataGridViewTelemetry.Rows[RowID].Cells["cboxDigitalTime"] as DataGridViewComboBoxCell;
        FeatureCombCell.DisplayMember = "Text";
        FeatureCombCell.ValueMember = "Value";
        // The digital time choices are built from the parent MainForm's Codeplug, so this runs
        // only after the control is on that form.
        FeatureCombCell.DataSource = c.ListControlDigital((ParentForm as MainForm).Codeplug);
    }
    /// <summary>
    /// Target (Input Point)
    /// </summary>
    /// <param name="RowID"></param>
    private void cboInputPoint(int RowID)
    {
        DataGridViewComboBoxCell FeatureCombCell = dataGridViewTelemetry.Rows[RowID].Cells["cboxInputPoint"] as DataGridViewComboBoxCell;
        FeatureCombCell.DisplayMember = "Text";
        FeatureCombCell.ValueMember = "Value";
        FeatureCombCell.DataSource = c.ListControlInputPoint();
    }
    /// <summary>
    /// Quick Message
    /// </summary>
    /// <param name="RowID"></param>
    private void cboQuick(int RowID)
    {
        DataGridViewComboBoxCell FeatureCombCell = dataGridViewTelemetry.Rows[RowID].Cells["cboxQuickMessage"] as DataGridViewComboBoxCell;
        FeatureCombCell.DisplayMember = "Text";
        FeatureCombCell.ValueMember = "Value";
        // Like the digital list, the quick message choices come from the parent MainForm's
        // Codeplug.
        FeatureCombCell.DataSource = c.ListControlTelemetryQuick((ParentForm as MainForm).Codeplug);
    }
    #endregion
    #region 連動顯示
    /// <summary> 當Feature改變時 </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dataGridViewTelemetry_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        DataGridView dataGridView = sender as DataGridView;
        if (dataGridView != null)
        {
            // Column 1 is the Action column (named "cboxFeature") because of the order the columns
            // are added in InitializeComponent.
            if (dataGridView.CurrentCell.ColumnIndex == 1)
            {
                if (e.Control is DataGridViewComboBoxEditingControl)
                {
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        // The grid reuses its editing control each time a cell is edited, so
                        // removing the handler first keeps a single subscription rather than one
                        // more per edit.
                        combo.SelectionChangeCommitted -= FeatureChanged;
                        combo.SelectionChangeCommitted += FeatureChanged;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 當Feature事件狀態改變
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FeatureChanged(object sender, EventArgs e)
    {
        // The handler stays on the reused combo editing control while other combo columns are
        // edited, so only picks in the Action column are passed on.
        if (dataGridViewTelemetry.CurrentCell.ColumnIndex == 1)
        {
            DataGridViewComboBoxEditingControl gridcombobox = sender as DataGridViewComboBoxEditingControl;
            if (gridcombobox == null)
            {
                return;
            }
            int RowIndex = gridcombobox.EditingControlRowIndex;
            ComboBox combox = sender as ComboBox;
            if (combox != null)
            {
                // SelectedValue is the item's Value member, which is the action key that
                // FeatureChanged_Action compares against.
                if (combox.SelectedValue != null)
                {
                    string ENText = combox.SelectedValue.ToString();
                    FeatureChanged_Action(ENText, RowIndex);

                }
            }
        }
    }
    /// <summary>當Feature事件改變時改變「Pluse Time, Time, Target, Digital」參數</summary>
    /// <param name="ENText"></param>
    /// <param name="RowIndex"></param>
    private void FeatureChanged_Action(string ENText, int RowIndex)
    {
        // An action key equal to "255" locks every dependent cell at its maximum value, 65535 for
        // the time and 255 for the other two, and greys the target and quick message cells.
        if (ENText == Byte.MaxValue.ToString())
        {
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].Value = "---";
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].Value = UInt16.MaxValue.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].Value = Byte.MaxValue.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].ReadOnly = true;
            // The grey background is set only in this branch; the other branches change only Value
            // and ReadOnly.
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].Style.BackColor = System.Drawing.Color.Gray;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].Value = Byte.MaxValue.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].Style.BackColor = System.Drawing.Color.Gray;
            return;
        }
        else if (ENText != "chinesePulse" &&
            ENText != "chineseCycle" &&
            ENText != "chineseIntAlarm" &&
            ENText != "chineseTempAlarm")
        {
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].Value = "---";
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].Value = 0xFFFF.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].ReadOnly = false;
            // These three actions fix the target at 255 and lock it; any other action here leaves
            // the target editable with its current value.
            if (ENText == "chinesePasswordAlarm" ||
                ENText == "chineseDualAlarm" ||
                ENText == "chineseThinDual")
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].Value = 255.ToString();
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].ReadOnly = true;
            }
            else
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].ReadOnly = false;
            }
            // Only chineseThinDual keeps the quick message editable and its current value; every
            // other action in this branch resets it to 255 and locks it.
            if (ENText != "chineseThinDual")
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].Value = 255.ToString();
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].ReadOnly = true;
                return;
            }
            else
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].ReadOnly = false;
                return;
            }
        }
        else if (ENText == "chineseTempAlarm")
        {
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].Value = "---";
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].Value = 65535.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].ReadOnly = false;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].Value = 255.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].ReadOnly = false;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].Value = 255.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].ReadOnly = false;
            return;
        }
        else
        {
            // The remaining cases are chinesePulse, chineseCycle and chineseIntAlarm; only
            // chinesePulse unlocks pulse time and keeps its current value, and the other two lock
            // it at "---".
            if (ENText == "chinesePulse")
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].ReadOnly = false;
            }
            else
            {
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].Value = "---";
                dataGridViewTelemetry.Rows[RowIndex].Cells["cboxPluseTime"].ReadOnly = true;
            }
            // For these three actions the time, target and quick message are always reset to their
            // maximums and locked.
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].Value = 65535.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxDigitalTime"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].Value = 255.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxInputPoint"].ReadOnly = true;
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].Value = 255.ToString();
            dataGridViewTelemetry.Rows[RowIndex].Cells["cboxQuickMessage"].ReadOnly = true;
        }
    }
    #endregion

    /// <summary>
    /// Releases the designer components container only when disposing is true, then lets
    /// UserControl release the grid and the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Column Name values differ from the field names, and cells are looked up by Name:
    /// dgvFeatureObject is "dgvFeatureName", dgvFeatureAction is "cboxFeature", dgvFeatureName is
    /// "txtName", and the others use their "cbox" names; this method also wires the Load, Validated
    /// and EditingControlShowing handlers.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        this.dataGridViewTelemetry = new DataGridView();
        this.dgvFeatureObject = new DataGridViewTextBoxColumn();
        this.dgvFeatureAction = new DataGridViewComboBoxColumn();
        this.dgvFeatureName = new DataGridViewTextBoxColumn();
        this.dgvFeaturePluse = new DataGridViewComboBoxColumn();
        this.dgvFeatureDigital = new DataGridViewComboBoxColumn();
        this.dgvFeatureInputPoint = new DataGridViewComboBoxColumn();
        this.dgvFeatureQuick = new DataGridViewComboBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTelemetry)).BeginInit();
        this.SuspendLayout();
        // 
        // dataGridViewTelemetry
        // 
        this.dataGridViewTelemetry.AllowUserToAddRows = false;
        this.dataGridViewTelemetry.AllowUserToDeleteRows = false;
        this.dataGridViewTelemetry.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewTelemetry.Columns.AddRange(new DataGridViewColumn[] {
            this.dgvFeatureObject,
            this.dgvFeatureAction,
            this.dgvFeatureName,
            this.dgvFeaturePluse,
            this.dgvFeatureDigital,
            this.dgvFeatureInputPoint,
            this.dgvFeatureQuick});
        this.dataGridViewTelemetry.Dock = DockStyle.Fill;
        this.dataGridViewTelemetry.Location = new System.Drawing.Point(0, 0);
        this.dataGridViewTelemetry.MultiSelect = false;
        this.dataGridViewTelemetry.Name = "dataGridViewTelemetry";
        this.dataGridViewTelemetry.RowTemplate.Height = 25;
        this.dataGridViewTelemetry.Size = new System.Drawing.Size(953, 441);
        this.dataGridViewTelemetry.TabIndex = 0;
        this.dataGridViewTelemetry.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewTelemetry_EditingControlShowing);
        // 
        // dgvFeatureObject
        // 
        this.dgvFeatureObject.HeaderText = "Object";
        this.dgvFeatureObject.Name = "dgvFeatureName";
        // 
        // dgvFeatureAction
        // 
        this.dgvFeatureAction.HeaderText = "Action";
        this.dgvFeatureAction.Name = "cboxFeature";
        this.dgvFeatureAction.Resizable = DataGridViewTriState.True;
        this.dgvFeatureAction.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dgvFeatureName
        // 
        this.dgvFeatureName.HeaderText = "Name";
        this.dgvFeatureName.MaxInputLength = 16;
        this.dgvFeatureName.Name = "txtName";
        this.dgvFeatureName.Width = 200;
        // 
        // dgvFeaturePluse
        // 
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.dgvFeaturePluse.DefaultCellStyle = dataGridViewCellStyle1;
        this.dgvFeaturePluse.HeaderText = "Pluse Time";
        this.dgvFeaturePluse.Name = "cboxPluseTime";
        this.dgvFeaturePluse.Resizable = DataGridViewTriState.True;
        this.dgvFeaturePluse.SortMode = DataGridViewColumnSortMode.Automatic;
        // 
        // dgvFeatureDigital
        // 
        this.dgvFeatureDigital.HeaderText = "Time";
        this.dgvFeatureDigital.Name = "cboxDigitalTime";
        // 
        // dgvFeatureInputPoint
        // 
        this.dgvFeatureInputPoint.HeaderText = "Target (Input Point)";
        this.dgvFeatureInputPoint.Name = "cboxInputPoint";
        // 
        // dgvFeatureQuick
        // 
        this.dgvFeatureQuick.HeaderText = "Quick Message";
        this.dgvFeatureQuick.Name = "cboxQuickMessage";
        this.dgvFeatureQuick.Width = 200;
        // 
        // TelemetryEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.dataGridViewTelemetry);
        this.Name = "TelemetryEditor";
        this.Size = new System.Drawing.Size(953, 441);
        this.Load += new EventHandler(this.DataGridViewTelemetry_Load);
        this.Validated += new EventHandler(this.DataGridViewTelemetry_Validated);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTelemetry)).EndInit();
        this.ResumeLayout(false);
    }
}
