/*
 * Lets the user pick a radio model, an RF mode, a frequency range and a set of optional functions,
 * and reports those choices through two delegate chains. Choosing a model reloads the frequency
 * list and shows or hides the RF mode row and the option area. The final option visibility then
 * follows the RF mode combo or the model's HightVer flag. The option combo either applies a
 * preset, copying its GPS, Bluetooth and Power flags into locked checkboxes, or selects the custom
 * entry, which unlocks them for the user. The shared isLoading flag keeps selection notifications
 * quiet while handlers fire during setup, so a model change raises a single one at its end.
 * GetCopyType packs the checkbox states into a 3-bit value that feeds the notifications, the
 * option lookup and the caption code.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BFDX.Common;
using BFDX.IO;
using BFDX.Cryptography;
using BFDX.TcpUdpCommunication;
using BFDX.Windows.Forms;
using BFDX.PO.UIText;
using DM037_V2.Model;
using System.Threading;

/// <summary>
/// 软件主界面
/// </summary>
public sealed class ModelOptionsControl : UserControl
{
    /// <summary>
    /// Receives true when the option combo and checkboxes are shown and false when they are hidden.
    /// </summary>
    public delegate void OptionsChangedHandler(bool hasOptionFunction);
    /// <summary>
    /// Receives the selected model's code, the checkbox flag value from GetCopyType and the
    /// selected frequency range name.
    /// </summary>
    public delegate void SelectionChangedHandler(string modelCode, int optSetting, string softVer);

    /// <summary>
    /// Key of the custom entry that LoadOptionalFunction appends after the presets; when it is
    /// selected, the checkbox flags stand in for a preset code.
    /// </summary>
    private const int CUST_CODE = 67;
    /// <summary>
    /// Control width, with the heights used when the option area is shown (OpenHeight) or hidden
    /// (CloseHeight).
    /// </summary>
    private const int TheWidth = 310;
    private const int OpenHeight = 170;
    private const int CloseHeight = 70;

    /// <summary>
    /// Chain behind AddOptionsChanged and RemoveOptionsChanged, invoked from the load, hide and
    /// model-change paths.
    /// </summary>
    private OptionsChangedHandler _TrayStatusChanged;

    private RadioDataHelper modelSelector = new RadioDataHelper();
    private RadioProgrammer optFuncCvter = new RadioProgrammer();
    private OptionalFunctionFactory optFuncColl = new OptionalFunctionFactory();
    /// <summary>
    /// While true, the combo handlers skip raising SelectionChanged; it is set during Load and
    /// OnModelChanged.
    /// </summary>
    private bool isLoading;
    private Model targetModel;
    /// <summary>
    /// True while the custom entry is active and the checkboxes accept clicks; OnModeSetting uses
    /// it to lock them again when a preset is chosen.
    /// </summary>
    private bool isAutoSetting;
    /// <summary>
    /// Chain behind AddSelectionChanged and RemoveSelectionChanged.
    /// </summary>
    private SelectionChangedHandler _ModelChanged;

    private System.ComponentModel.IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lblModel;
    private Label lblSoftVer;
    private ComboBox cmbModel;
    private ComboBox cmbSoftVer;
    private Label lblModeSetting;
    private CheckBox chkBluetooth;
    private CheckBox chkGps;
    private ComboBox cmbModeSetting;
    private Label lblRFMode;
    private ComboBox cmbRFMode;
    private CheckBox chkPower;

    public ModelOptionsControl()
    {
        // Only builds the controls; the model list and labels are filled when the Load event runs
        // PluginForm_Load.
        InitializeComponent();
    }

    public void AddOptionsChanged(OptionsChangedHandler handle)
    {
        // Adds without a lock: it combines with the value just read and swaps that in only if the
        // field still holds it; if another thread changed the field meanwhile, CompareExchange
        // returns the newer chain and the loop retries with it.
        OptionsChangedHandler _tmp;
        OptionsChangedHandler tmp = _TrayStatusChanged;
        do
        {
            _tmp = tmp;
            OptionsChangedHandler combine = (OptionsChangedHandler)Delegate.Combine(_tmp, handle);
            tmp = System.Threading.Interlocked.CompareExchange(ref _TrayStatusChanged, combine, _tmp);
        } while ((object)tmp != (object)_tmp);
    }

    public void RemoveOptionsChanged(OptionsChangedHandler handle)
    {
        // Same compare-and-swap retry as AddOptionsChanged, removing the handler instead.
        OptionsChangedHandler _tmp;
        OptionsChangedHandler tmp = _TrayStatusChanged;
        do
        {
            _tmp = tmp;
            OptionsChangedHandler remove = (OptionsChangedHandler)Delegate.Remove(_tmp, handle);
            tmp = System.Threading.Interlocked.CompareExchange(ref _TrayStatusChanged, remove, _tmp);
        } while ((object)tmp != (object)_tmp);
    }

    public void AddSelectionChanged(SelectionChangedHandler handle)
    {
        // Same compare-and-swap retry loop, applied to the selection chain.
        SelectionChangedHandler _tmp;
        SelectionChangedHandler tmp = _ModelChanged;
        do
        {
            _tmp = tmp;
            SelectionChangedHandler combine = (SelectionChangedHandler)Delegate.Combine(_tmp, handle);
            tmp = System.Threading.Interlocked.CompareExchange(ref _ModelChanged, combine, _tmp);
        } while ((object)tmp != (object)_tmp);
    }

    public void RemoveSelectionChanged(SelectionChangedHandler handle)
    {
        // Same compare-and-swap retry loop, removing from the selection chain.
        SelectionChangedHandler _tmp;
        SelectionChangedHandler tmp = _ModelChanged;
        do
        {
            _tmp = tmp;
            SelectionChangedHandler remove = (SelectionChangedHandler)Delegate.Remove(_tmp, handle);
            tmp = System.Threading.Interlocked.CompareExchange(ref _ModelChanged, remove, _tmp);
        } while ((object)tmp != (object)_tmp);
    }

    /// <summary>
    /// 获取当前程序标题栏信息
    /// </summary>
    public string GetSelectionCode()
    {
        // Returns null when no frequency range is selected; see GetCaption for how the option
        // flags alter the code.
        return GetCaption();
    }

    /// <summary>
    /// 获取当前选择的型号
    /// </summary>
    /// <returns></returns>
    public Model GetSelectedModel()
    {
        Model target = cmbModel.SelectedItem as Model;

        if (!target.HasR7F)
        {
            return target;
        }

        // RF mode index 0 is the "Standard" item and 1 is "R7F"; only the R7F choice goes through
        // GetModelByCode, while models without R7F are returned as picked.
        if (cmbRFMode.SelectedIndex == 0)
            return target;

        return modelSelector.GetModelByCode(target.ModelCode);
    }

    /// <summary>
    /// 设置当前选择的型号
    /// </summary>
    /// <param name="model"></param>
    public void SelectModel(Model model)
    {
        if (null == model)
        {
            return;
        }

        // Yields at most one model, the first whose ProductName matches.
        List<Model> modelColl = GetModelColl(model.ProductName);

        cmbModel.DisplayMember = "ModelCode";
        cmbModel.ValueMember = "Self";
        cmbModel.DataSource = modelColl;

        // With a single entry, the combo is locked on it so the user can't change the model.
        if (modelColl.Count == 1)
        {
            //如果系统选择，将model下拉框禁用。
            cmbModel.Enabled = false;
            cmbModel.SelectedIndex = 0;
        }
        else
        {
            cmbModel.Enabled = true;
            cmbModel.SelectedValue = model.ModelCode;
        }
    }

    /// <summary>
    /// 获取当前选择的软件版本
    /// </summary>
    /// <returns></returns>
    public string GetSelectedSetting()
    {
        return (cmbSoftVer.SelectedItem) as string;
    }

    /// <summary>
    /// 设置当前选择的软件版本
    /// </summary>
    /// <param name="text"></param>
    public void SelectSetting(string text)
    {
        // FindString matches the first item that starts with the text, ignoring case, and returns
        // -1 when none does, which leaves the current selection in place.
        int pos = cmbSoftVer.FindString(text);

        if (pos != -1)
        {
            cmbSoftVer.SelectedIndex = pos;
        }
    }

    /// <summary>
    /// 获取当前选择的拷贝方式
    /// </summary>
    /// <returns></returns>
    public int GetFunctionFlags()
    {
        return GetCopyType();
    }

    /// <summary>
    /// 获取当前型号选项追加功能
    /// </summary>
    /// <returns></returns>
    public OptionalFunction GetSelectedOptionFunction()
    {
        // For models with options, the combo key is a preset code unless it is CUST_CODE, in which
        // case the checkbox flags are parsed instead (e.g. GPS and Power checked gives 1|4 = 5);
        // models without options get null.
        if (GetSelectedModel().HasOptionFunction)
        {
            int optFuncValue = (int)cmbModeSetting.SelectedValue;

            if (optFuncValue == CUST_CODE)
            {
                optFuncValue = GetCopyType();
            }

            return optFuncColl.ParseOptionalFunction(optFuncValue);
        }

        return null;
    }

    /// <summary>
    /// 获取当前软件版本索引
    /// </summary>
    /// <returns></returns>
    public int GetSettingIndex()
    {
        return cmbSoftVer.SelectedIndex;
    }

    /// <summary>
    /// 获取当前型号索引
    /// </summary>
    /// <returns></returns>
    public int GetModelIndex()
    {
        return cmbModel.SelectedIndex;
    }

    /// <summary>
    /// 获取指定型号
    /// </summary>
    /// <returns></returns>
    public bool IsSelectionValid()
    {
        return true;
    }

    /// <summary>
    /// 设置型号可选
    /// </summary>
    /// <param name="many"></param>
    public void SetEnabled(bool many)
    {
        // Applies to the model, frequency and option combos and to all three checkboxes, but not
        // to the RF mode combo.
        this.SetComboBoxEnabled(many);
    }

    /// <summary>
    /// 锁定型号选择
    /// </summary>
    /// <param name="locked"></param>
    public void SetModelLocked(bool locked)
    {
        cmbModel.Enabled = !locked;
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PluginForm_Load(object sender, EventArgs e)
    {
        try
        {
            // Suppresses SelectionChanged while the assignments below fire the combo handlers.
            isLoading = true;

            // Option entries are KeyValuePair<int,string>, so the key is the code and the value is
            // the text shown.
            cmbModeSetting.ValueMember = "Key";
            cmbModeSetting.DisplayMember = "Value";

            lblModel.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0036"]);
            lblRFMode.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0086"]);
            lblSoftVer.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0037"]);
            lblModeSetting.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0038"]);

            cmbModel.DisplayMember = "ModelCode";
            cmbModel.DataSource = modelSelector.GetDisplayedModels();
            // Selecting the first model runs OnModelChanged, which fills the frequency list and
            // the option area.
            cmbModel.SelectedIndex = 0;

            chkBluetooth.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0094"]);
            chkGps.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0095"]);
            chkPower.Text = string.Format("{0}:", RadioDataHelper.LabelTexts["W0096"]);

            // Syncs the option area with the RF mode; the checkboxes are then set to ignore clicks
            // until a custom entry is chosen.
            this.OnRFModeChanged(null, null);
            CheckBoxAutoCheck(false);
            isLoading = false;
        }
        catch { }
    }

    /// <summary>
    /// 根据产品名称获取型号
    /// </summary>
    /// <param name="productName"></param>
    /// <returns></returns>
    private List<Model> GetModelColl(string productName)
    {
        // Scans all models, not only the displayed ones; returns null when no product name
        // matches.
        foreach (Model model in modelSelector.GetAllModels())
        {
            if (productName.Equals(model.ProductName))
            {
                List<Model> targetModels = new List<Model>();
                targetModels.Add(model);
                return targetModels;
            }
        }
        return null;
    }

    /// <summary>
    /// 处理型号改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnModelChanged(object sender, EventArgs e)
    {
        Model plugInModel = cmbModel.SelectedItem as Model;

        if (plugInModel != null)
        {
            // Keeps the frequency, RF mode and option handlers that fire below from raising
            // SelectionChanged.
            isLoading = true;
            targetModel = plugInModel;
            //加载ver
            cmbSoftVer.DataSource = modelSelector.GetFrequencyRangeNames();

            // The frequency list does not depend on the model; if the new source leaves nothing
            // selected, the first entry is used.
            if (cmbSoftVer.SelectedItem == null)
            {
                cmbSoftVer.SelectedIndex = 0;
            }

            if (plugInModel.HasR7F)
            {
                cmbRFMode.Visible = lblRFMode.Visible = true;
                // R7F models start in the "R7F" mode (index 1).
                cmbRFMode.SelectedIndex = 1;
            }
            else
            {
                cmbRFMode.Visible = lblRFMode.Visible = false;
            }

            if (plugInModel.HasOptionFunction)
            {
                LoadOptionalFunction();
            }
            else
            {
                HideOptionalFunction();
            }

            // Reports the model's option flag directly, on top of the call made by
            // LoadOptionalFunction or HideOptionalFunction.
            if (_TrayStatusChanged != null)
            {
                _TrayStatusChanged(plugInModel.HasOptionFunction);
            }

            // The RF mode or HightVer flag then decides the final visibility and can override the
            // step above; e.g. a model without R7F whose HightVer is false ends with the options
            // hidden even when HasOptionFunction is true.
            OnRFModeChanged(null, null);
            isLoading = false;

            // Raises one notification for the whole model change, carrying the final model code,
            // flags and frequency range.
            if (isLoading == false && _ModelChanged != null)
            {
                _ModelChanged(plugInModel.ModelCode, GetCopyType(), GetSelectedSetting());
            }
        }
        else
        {
            // No model is selected, so the frequency list is cleared.
            cmbSoftVer.DataSource = null;
        }
    }

    /// <summary>
    /// 加载选项功能
    /// </summary>
    private void LoadOptionalFunction()
    {
        // Preset entries come first, in factory order, keyed by CodeNumber.
        List<KeyValuePair<int, string>> optFuncList = new List<KeyValuePair<int, string>>();

        for (int i = 0, j = OptionalFunctionFactory.optFuncList.Count; i < j; i++)
        {
            OptionalFunction optFun = OptionalFunctionFactory.optFuncList[i];
            optFuncList.Add(new KeyValuePair<int, string>(optFun.CodeNumber, optFun.Description));
        }

        optFuncList.Add(new KeyValuePair<int, string>(CUST_CODE, string.Format("{0}:", RadioDataHelper.LabelTexts["W0039"])));

        cmbModeSetting.DataSource = optFuncList;
        // Selects the default preset; if its code is not in the list, SelectedValue stays null and
        // the first entry is used instead.
        cmbModeSetting.SelectedValue = OptionalFunctionFactory.defaultOptFun.CodeNumber;

        if (cmbModeSetting.SelectedValue == null && cmbModeSetting.Items.Count > 0)
        {
            cmbModeSetting.SelectedIndex = 0;
        }

        lblModeSetting.Visible = cmbModeSetting.Visible = true;

        chkGps.Visible = chkBluetooth.Visible = chkPower.Visible = true;
        // Grows the control to show the option rows.
        this.Size = new System.Drawing.Size(TheWidth, OpenHeight);

        if (_TrayStatusChanged != null)
        {
            _TrayStatusChanged(true);
        }
    }

    /// <summary>
    /// 隐藏选项功能
    /// </summary>
    private void HideOptionalFunction()
    {
        lblModeSetting.Visible = cmbModeSetting.Visible = false;
        chkBluetooth.Visible = chkGps.Visible = chkPower.Visible = false;
        // Shrinks the control so only the model, RF mode and frequency rows show.
        this.Size = new System.Drawing.Size(TheWidth, CloseHeight);

        if (_TrayStatusChanged != null)
        {
            _TrayStatusChanged(false);
        }
    }

    /// <summary>
    /// 处理选项功能改变事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnModeSetting(object sender, EventArgs e)
    {
        // Leaving the custom entry: the checkboxes are locked again before a preset rewrites them.
        if (isAutoSetting)
        {
            isAutoSetting = false;
            CheckBoxAutoCheck(false);
        }

        object value = cmbModeSetting.SelectedValue;

        // With nothing selected, the first entry is used so that the cast below has a value.
        if (value == null)
        {
            cmbModeSetting.SelectedIndex = 0;
        }

        int optFuncValue = (int)cmbModeSetting.SelectedValue;
        bool isCustom = true;

        // A value matching any preset code copies that preset's flags into the checkboxes, and no
        // match means the custom entry. The loop does not stop at the first match, so with
        // duplicate codes the last preset's flags remain.
        for (int i = 0, j = OptionalFunctionFactory.optFuncList.Count; i < j; i++)
        {
            OptionalFunction of = OptionalFunctionFactory.optFuncList[i];

            if (optFuncValue == of.CodeNumber)
            {
                isCustom = false;
                DoAutoSetting(of);
            }
        }

        if (isCustom)
        {
            // Custom: the checkboxes are unlocked and cleared, so the flags start at 0.
            EnableCheckBoxs();
        }
        else
        {
            // Preset: the checkboxes show its flags but can't be edited.
            chkGps.Enabled = chkBluetooth.Enabled = chkPower.Enabled = false;
        }

        if (isLoading == false && _ModelChanged != null)
        {
            _ModelChanged(GetSelectedModel().ModelCode, GetCopyType(), GetSelectedSetting());
        }
    }

    /// <summary>
    /// 自动设置
    /// </summary>
    /// <param name="optFunc"></param>
    private void DoAutoSetting(OptionalFunction optFunc)
    {
        // Copies the preset's GPS, Bluetooth and Power flags, which GetCopyType later packs into
        // the values 1, 2 and 4.
        chkGps.Checked = optFunc.GPSFunction;
        chkBluetooth.Checked = optFunc.BluetoothFunction;
        chkPower.Checked = optFunc.MPowerFunction;
    }

    /// <summary>
    /// 启用自定义选项
    /// </summary>
    private void EnableCheckBoxs()
    {
        // Marks custom mode so that OnModeSetting locks the boxes again on the next preset.
        isAutoSetting = true;
        CheckBoxAutoCheck(true);

        chkPower.Enabled = true;
        chkGps.Enabled = chkBluetooth.Enabled = true;

        chkGps.Checked = chkBluetooth.Checked = chkPower.Checked = false;
    }

    /// <summary>
    /// 取消选择框checked不可用
    /// </summary>
    /// <param name="flag"></param>
    private void CheckBoxAutoCheck(bool flag)
    {
        // With AutoCheck false, a click no longer toggles the box, but code can still set Checked.
        chkBluetooth.AutoCheck = flag;
        chkGps.AutoCheck = flag;
        chkPower.AutoCheck = flag;
    }

    /// <summary>
    /// 设置某控件可选
    /// </summary>
    /// <param name="flag"></param>
    private void SetComboBoxEnabled(bool flag)
    {
        cmbModel.Enabled = flag;
        cmbSoftVer.Enabled = cmbModeSetting.Enabled = flag;
        chkGps.Enabled = flag;
        chkBluetooth.Enabled = flag;
        chkPower.Enabled = flag;
    }

    /// <summary>
    /// 获取程序标题
    /// </summary>
    /// <returns></returns>
    private string GetCaption()
    {
        Model model = cmbModel.SelectedItem as Model;

        // Requires a selected model, because the cast result is used without a check.
        string modelCode = model.ModelCode;

        string swVer = cmbSoftVer.SelectedItem as string;

        if (swVer != null)
        {
            // For models with options, the last character of the code is replaced by the single
            // ASCII character whose code equals the flag value; e.g. a 6-character code keeps its
            // first 5 characters.
            if (model.HasOptionFunction)
            {
                int optFuncValue = GetCopyType();
                var result = modelCode.Substring(0, modelCode.Length - 1) + Encoding.ASCII.GetString(new byte[] { (byte)optFuncValue });
                return result;
            }
            return modelCode;
        }
        return null;
    }

    private int GetCopyType()
    {
        // Packs the checkboxes as bit flags: GPS = 1, Bluetooth = 2, Power = 4. For example, GPS
        // and Bluetooth checked gives 3, all three give 7, and none gives 0.
        int copyType = 0;

        if (chkGps.Checked)
        {
            copyType |= 1;
        }
        if (chkBluetooth.Checked)
        {
            copyType |= 2;
        }
        if (chkPower.Checked)
        {
            copyType |= 4;
        }

        return copyType;
    }

    private void OnSoftVerChanged(object sender, EventArgs e)
    {
        Model model = cmbModel.SelectedItem as Model;

        // Raises SelectionChanged for a frequency change made outside loading.
        if (model != null)
        {
            if (isLoading == false && _ModelChanged != null)
            {
                _ModelChanged(GetSelectedModel().ModelCode, GetCopyType(), GetSelectedSetting());
            }
        }
    }

    /// <summary>
    /// 当射频模式更改时加载相应的选项
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnRFModeChanged(object sender, EventArgs e)
    {
        Model plugInModel = cmbModel.SelectedItem as Model;

        if (null != plugInModel)
        {
            // R7F models show options only in the "R7F" mode; other models show them when HightVer
            // is set.
            if (plugInModel.HasR7F)
            {
                if (cmbRFMode.SelectedIndex == 1)
                {
                    this.LoadOptionalFunction();
                    // Returning here skips the SelectionChanged raise at the end of this method.
                    return;
                }
                else
                {
                    this.HideOptionalFunction();
                }
            }
            else if (plugInModel.HightVer)
            {
                this.LoadOptionalFunction();
                return;
            }
            else
            {
                this.HideOptionalFunction();
            }

            if (isLoading == false && _ModelChanged != null)
            {
                _ModelChanged(GetSelectedModel().ModelCode, GetCopyType(), GetSelectedSetting());
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only on explicit disposal.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a two-column table with labels in column 0 and inputs in column 1; rows 0 to 6 hold
    /// model, RF mode, frequency range, options, GPS, Bluetooth and Power. It wires
    /// SelectedIndexChanged of the four combos to their handlers and Load to PluginForm_Load. The
    /// checkboxes get no handlers, so their flags are read on demand.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.lblModel = new System.Windows.Forms.Label();
        this.lblSoftVer = new System.Windows.Forms.Label();
        this.cmbModel = new System.Windows.Forms.ComboBox();
        this.cmbSoftVer = new System.Windows.Forms.ComboBox();
        this.lblModeSetting = new System.Windows.Forms.Label();
        this.chkBluetooth = new System.Windows.Forms.CheckBox();
        this.chkGps = new System.Windows.Forms.CheckBox();
        this.cmbModeSetting = new System.Windows.Forms.ComboBox();
        this.lblRFMode = new System.Windows.Forms.Label();
        this.cmbRFMode = new System.Windows.Forms.ComboBox();
        this.chkPower = new System.Windows.Forms.CheckBox();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.lblModel, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblSoftVer, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.cmbModel, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.cmbSoftVer, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblModeSetting, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.chkBluetooth, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.chkGps, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.cmbModeSetting, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.lblRFMode, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.cmbRFMode, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.chkPower, 1, 6);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 8;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 192);
        this.tableLayoutPanel1.TabIndex = 3;
        // 
        // lblModel
        // 
        this.lblModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblModel.AutoSize = true;
        this.lblModel.Location = new System.Drawing.Point(57, 7);
        this.lblModel.Name = "lblModel";
        this.lblModel.Size = new System.Drawing.Size(35, 12);
        this.lblModel.TabIndex = 0;
        this.lblModel.Text = "Model:";
        // 
        // lblSoftVer
        // 
        this.lblSoftVer.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblSoftVer.AutoSize = true;
        this.lblSoftVer.Location = new System.Drawing.Point(3, 59);
        this.lblSoftVer.Name = "lblSoftVer";
        this.lblSoftVer.Size = new System.Drawing.Size(89, 12);
        this.lblSoftVer.TabIndex = 1;
        this.lblSoftVer.Text = "Frequency range:";
        // 
        // cmbModel
        // 
        this.cmbModel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbModel.FormattingEnabled = true;
        this.cmbModel.Location = new System.Drawing.Point(98, 3);
        this.cmbModel.Name = "cmbModel";
        this.cmbModel.Size = new System.Drawing.Size(209, 20);
        this.cmbModel.TabIndex = 0;
        this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.OnModelChanged);
        // 
        // cmbSoftVer
        // 
        this.cmbSoftVer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbSoftVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbSoftVer.FormattingEnabled = true;
        this.cmbSoftVer.Location = new System.Drawing.Point(98, 55);
        this.cmbSoftVer.Name = "cmbSoftVer";
        this.cmbSoftVer.Size = new System.Drawing.Size(209, 20);
        this.cmbSoftVer.TabIndex = 1;
        this.cmbSoftVer.SelectedIndexChanged += new System.EventHandler(this.OnSoftVerChanged);
        // 
        // lblModeSetting
        // 
        this.lblModeSetting.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblModeSetting.AutoSize = true;
        this.lblModeSetting.Location = new System.Drawing.Point(33, 85);
        this.lblModeSetting.Name = "lblModeSetting";
        this.lblModeSetting.Size = new System.Drawing.Size(59, 12);
        this.lblModeSetting.TabIndex = 13;
        this.lblModeSetting.Text = "Options:";
        // 
        // chkBluetooth
        // 
        this.chkBluetooth.AutoSize = true;
        this.chkBluetooth.Location = new System.Drawing.Point(98, 129);
        this.chkBluetooth.Name = "chkBluetooth";
        this.chkBluetooth.Size = new System.Drawing.Size(48, 16);
        this.chkBluetooth.TabIndex = 17;
        this.chkBluetooth.Text = "Bluetooth";
        this.chkBluetooth.UseVisualStyleBackColor = true;
        // 
        // chkGps
        // 
        this.chkGps.AutoSize = true;
        this.chkGps.Location = new System.Drawing.Point(98, 107);
        this.chkGps.Name = "chkGps";
        this.chkGps.Size = new System.Drawing.Size(42, 16);
        this.chkGps.TabIndex = 17;
        this.chkGps.Text = "GPS";
        this.chkGps.UseVisualStyleBackColor = true;
        // 
        // cmbModeSetting
        // 
        this.cmbModeSetting.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbModeSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbModeSetting.FormattingEnabled = true;
        this.cmbModeSetting.Location = new System.Drawing.Point(98, 81);
        this.cmbModeSetting.Name = "cmbModeSetting";
        this.cmbModeSetting.Size = new System.Drawing.Size(209, 20);
        this.cmbModeSetting.TabIndex = 19;
        this.cmbModeSetting.SelectedIndexChanged += new System.EventHandler(this.OnModeSetting);
        // 
        // lblRFMode
        // 
        this.lblRFMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lblRFMode.AutoSize = true;
        this.lblRFMode.Location = new System.Drawing.Point(33, 33);
        this.lblRFMode.Name = "lblRFMode";
        this.lblRFMode.Size = new System.Drawing.Size(59, 12);
        this.lblRFMode.TabIndex = 0;
        this.lblRFMode.Text = "RF mode:";
        // 
        // cmbRFMode
        // 
        this.cmbRFMode.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbRFMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbRFMode.FormattingEnabled = true;
        this.cmbRFMode.Items.AddRange(new object[] {
            "Standard",
            "R7F"});
        this.cmbRFMode.Location = new System.Drawing.Point(98, 29);
        this.cmbRFMode.Name = "cmbRFMode";
        this.cmbRFMode.Size = new System.Drawing.Size(209, 20);
        this.cmbRFMode.TabIndex = 0;
        this.cmbRFMode.SelectedIndexChanged += new System.EventHandler(this.OnRFModeChanged);
        // 
        // chkPower
        // 
        this.chkPower.AutoSize = true;
        this.chkPower.Location = new System.Drawing.Point(98, 151);
        this.chkPower.Name = "chkPower";
        this.chkPower.Size = new System.Drawing.Size(60, 16);
        this.chkPower.TabIndex = 17;
        this.chkPower.Text = "Power";
        this.chkPower.UseVisualStyleBackColor = true;
        // 
        // ModelOptionsControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "ModelOptionsControl";
        this.Size = new System.Drawing.Size(310, 192);
        this.Load += new System.EventHandler(this.PluginForm_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
