/*
 * Shows one kind of DMR encryption key list in a grid and lets the user append, insert, delete,
 * edit and regenerate keys. The constructor stores the codeplug, the settings and the shared key
 * list, and the Load event then runs the language refresh, which fills the grid through BindKeys.
 * The key kind comes from the first key's ucEncryptType. It sets the label, whether key numbers
 * can be edited, which characters the value column accepts, and which codeplug list gets the keys
 * back on Validating. Every change goes into the same list object and then rebinds the grid, and
 * DmrKeyHelper does the add, replace and delete work on that list.
 */
using System.Windows.Forms;
using DM037_V2.Model;
using System;
using System.Collections.Generic;
using BFDX_Common;
using System.ComponentModel;
using System.Drawing;

/// <summary>
/// 根据密钥加密类型显示并编辑DMR加密密钥列表
/// </summary>
public sealed class EncryptKeyEditor : UserControl
{
    private DM037_V2.Model.DBT_DMR_ENCRYPT_KEY _settings = new DBT_DMR_ENCRYPT_KEY();
    /// <summary>
    /// Used only to check whether a key is still referenced before it is deleted. Creating,
    /// deleting and saving keys use the parent MainForm's Codeplug instead.
    /// </summary>
    private RadioCodeplug _packet;

    /// <summary>
    /// Copied from the first key in BindKeys. Stays 0 until BindKeys gets a non-empty list.
    /// </summary>
    private byte _encryptType;
    private RadioDataHelper _radioDataHelper = new RadioDataHelper();

    private DmrKeyHelper _encryptKey = new DmrKeyHelper();
    /// <summary>
    /// The same list object is handed to DmrKeyHelper and to the codeplug, so changes made here are
    /// seen by every holder of the list.
    /// </summary>
    private IList<DBT_DMR_ENCRYPT_KEY_T> _dmrEncryptKeyBindingList = new List<DBT_DMR_ENCRYPT_KEY_T>();

    private IContainer components = null;
    private TableLayoutPanel tableLayoutPanel1;
    private DataGridView ZENDETIA_ENCRPT;
    private Label labelDMRXYMS;
    private Button buttonAdd;
    private Button buttonInsert;
    private Button buttonOrder;
    private DataGridViewTextBoxColumn ZENDETIA_ENCRPT_NUMBER;
    private DataGridViewTextBoxColumn ZENDETIA_ENCRPT_ALAIS;
    private DataGridViewTextBoxColumn ZENDETIA_ENCRPT_VALUE;
    private Button buttonShowHide;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="packet"></param>
    /// <param name="settings"></param>
    /// <param name="dmrEncryptKey"></param>
    public EncryptKeyEditor(RadioCodeplug packet, DBT_DMR_ENCRYPT_KEY settings, IList<DBT_DMR_ENCRYPT_KEY_T> dmrEncryptKey)
    {
        // These must be set before InitializeComponent wires Load, because the Load handler binds
        // these stored values.
        _packet = packet;
        _settings = settings;
        _dmrEncryptKeyBindingList = dmrEncryptKey;

        InitializeComponent();
    }

    /// <summary>
    /// 刷新语言
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnLanguagePackageRefreshed(object sender, EventArgs e)
    {
        // SetLanguage disables buttonAdd first, and BindKeys may then enable it again, so this
        // order decides the final button state.
        SetLanguage();

        /// 更新数据
        BindKeys(_settings, _dmrEncryptKeyBindingList);

        /// 更新警告
        InvokeWarningStatus();
    }

    private void InvokeWarningStatus()
    {
    }

    /// <summary>
    /// 根据语言包设置文字
    /// </summary>
    private void SetLanguage()
    {
        labelDMRXYMS.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450111282)];
        ZENDETIA_ENCRPT_NUMBER.HeaderText=RadioDataHelper.LabelTexts[StringTable.Get(-450111269)];
        ZENDETIA_ENCRPT_ALAIS.HeaderText = RadioDataHelper.LabelTexts[StringTable.Get(-450111276)];
        ZENDETIA_ENCRPT_VALUE.HeaderText = RadioDataHelper.LabelTexts[StringTable.Get(-450111263)];
        buttonOrder.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450113205)];
        buttonAdd.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450113212)];
        buttonInsert.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450111238)];
        buttonAdd.Enabled = false;
    }

    /// <summary>
    /// 根据给定的DBT_DMR_ENCRYPT_KEY和DBT_DMR_ENCRYPT_KEY_T更新视图
    /// </summary>
    /// <param name="settings">DMR的视图</param>
    /// <param name="dmrEncryptKeyBindingList">密钥类别</param>
    public void BindKeys(DBT_DMR_ENCRYPT_KEY settings, IList<DBT_DMR_ENCRYPT_KEY_T> dmrEncryptKeyBindingList)
    {
        // On an empty list the stored list, key type and column length keep their earlier values,
        // and only the panel's enabled state below changes.
        if (dmrEncryptKeyBindingList.Count > 0)
        {
            _dmrEncryptKeyBindingList = dmrEncryptKeyBindingList;
            _encryptType = dmrEncryptKeyBindingList[0].ucEncryptType;
            // The value column takes as many characters as the first key's length, replacing the
            // designer's limit of 10.
            ZENDETIA_ENCRPT_VALUE.MaxInputLength = dmrEncryptKeyBindingList[0].ucKeyLen;

            if (_encryptType == 6)//如果空中加密
            {
                labelDMRXYMS.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450117059)];
                ZENDETIA_ENCRPT_NUMBER.ReadOnly = false;
            }
            else if (_encryptType == 5)//如果原始加密
            {
                labelDMRXYMS.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450117088)];
                ZENDETIA_ENCRPT_NUMBER.ReadOnly = false;
            }
            else //如果出口加密
            {
                labelDMRXYMS.Text = RadioDataHelper.LabelTexts[StringTable.Get(-450111282)];
                ZENDETIA_ENCRPT_NUMBER.ReadOnly = true;
            }

            /// 绑定数据显示
            this.ZENDETIA_ENCRPT.DataSource = _dmrEncryptKeyBindingList;
            this.ZENDETIA_ENCRPT.AutoGenerateColumns = false;

            /// 设置按钮可用
            if (_dmrEncryptKeyBindingList.Count >= 32)
            {
                // 32 keys is the cap: at 32 or more, appending and inserting are both disabled.
                buttonOrder.Enabled = buttonInsert.Enabled = false;
            }
            else
            {
                buttonOrder.Enabled = buttonInsert.Enabled = true;
            }

            ///如果加密数组只有1或者删除的是最后一行
            if (_dmrEncryptKeyBindingList.Count == 1 || this.ZENDETIA_ENCRPT.CurrentRow == null)
            {
                // buttonAdd runs the delete handler, so it stays disabled when only one key is
                // left or no row is current.
                this.buttonAdd.Enabled = false;
            }
            else if (this.ZENDETIA_ENCRPT.CurrentRow != null)
            {
                this.buttonAdd.Enabled = true;
            }
        }

        // The whole panel, with grid and buttons, can be used only when ubEncryptEnable is exactly
        // 1.
        tableLayoutPanel1.Enabled = settings.ubEncryptEnable == 0X01;
    }

    /// <summary>
    /// 绘制行号并刷新行显示内容
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ZENDETIA_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        Rectangle rectangle = e.RowBounds;
        Point location = rectangle.Location;
        // The row-number area is the row header width minus 4 pixels, so the right-aligned number
        // keeps a small gap from the cell edge.
        rectangle = new Rectangle(location.X, location.Y, this.ZENDETIA_ENCRPT.RowHeadersWidth - 4, e.RowBounds.Height);//行号显示区域

        // Row numbers are 1-based, so row index 0 shows as "1".
        TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), this.ZENDETIA_ENCRPT.RowHeadersDefaultCellStyle.Font, rectangle, this.ZENDETIA_ENCRPT.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        DBT_DMR_ENCRYPT_KEY_T encryptKey = (DBT_DMR_ENCRYPT_KEY_T)ZENDETIA_ENCRPT.Rows[e.RowIndex].DataBoundItem;

        // Cells are rewritten from the bound key on every repaint, so the grid always shows the
        // list's stored values and not leftover edited text.
        ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[0].Value = encryptKey.ucKeyNumber.ToString();
        ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[1].Value = _radioDataHelper.DecodeUnicodeString(encryptKey.ucKeyAlias);

        if (encryptKey.ifHide)
        {
            ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[2].ReadOnly = true;
            string s = "";
            // A hidden value shows one asterisk per key character, for example ten for a key
            // length of 10, and the cell is made read-only so the mask cannot be saved as a value.
            ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[2].Value = (s.PadLeft(encryptKey.ucKeyLen, '*'));
        }
        else
        {
            ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[2].ReadOnly = false;
            ZENDETIA_ENCRPT.Rows[e.RowIndex].Cells[2].Value = _radioDataHelper.DecodeAsciiPadded(encryptKey.ucKeyValue);
        }
    }

    /// <summary>
    /// 增加加密密钥
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
        this.ZENDETIA_ENCRPT.EndEdit();
        // A new key is made for the current key type and appended at the end of the list. Any open
        // cell edit is committed first so it is not lost.
        DBT_DMR_ENCRYPT_KEY_T encryptKey = _encryptKey.CreateEncryptKey(((MainForm)this.ParentForm).Codeplug, _encryptType); 
        _dmrEncryptKeyBindingList.Add(encryptKey);

        // Setting DataSource to null and back makes the grid rebuild its rows from the changed
        // list.
        this.ZENDETIA_ENCRPT.DataSource = null;
        this.ZENDETIA_ENCRPT.DataSource = _dmrEncryptKeyBindingList;
        this.ZENDETIA_ENCRPT.AutoGenerateColumns = false;

        if (_dmrEncryptKeyBindingList.Count >= 32)
        {
            buttonOrder.Enabled = buttonInsert.Enabled = false;
        }
        else
        {
            buttonOrder.Enabled = buttonInsert.Enabled = true;
        }

        if (_dmrEncryptKeyBindingList.Count == 1 || this.ZENDETIA_ENCRPT.CurrentRow == null)
        {
            this.buttonAdd.Enabled = false;
        }
        else if (this.ZENDETIA_ENCRPT.CurrentRow != null)
        {
            this.buttonAdd.Enabled = true;
        }
    }
    private void ButtonInsert_Click(object sender,EventArgs e)
    {
        this.ZENDETIA_ENCRPT.EndEdit();
        // With no current row the new key goes to the end. Otherwise it is inserted before the
        // current row, for example at index 2, which moves the old row 2 down to 3.
        int index=this.ZENDETIA_ENCRPT.Rows.Count;
        if(this.ZENDETIA_ENCRPT.CurrentRow!=null)
        {
            index = this.ZENDETIA_ENCRPT.CurrentRow.Index;
        }
        DBT_DMR_ENCRYPT_KEY_T keyt=_encryptKey.CreateEncryptKey(((MainForm)this.ParentForm).Codeplug,_encryptType);
        _dmrEncryptKeyBindingList.Insert(index,keyt);
        this.ZENDETIA_ENCRPT.DataSource=null;
        this.ZENDETIA_ENCRPT.DataSource=_dmrEncryptKeyBindingList;
        this.ZENDETIA_ENCRPT.AutoGenerateColumns=false;

        if(_dmrEncryptKeyBindingList.Count>=32)
        {
            this.buttonOrder.Enabled=this.buttonInsert.Enabled=false;
        }
        else
        {
            this.buttonOrder.Enabled = this.buttonInsert.Enabled = true;
        }
        ///如果加密数组只有1或者删除的是最后一行
        if (_dmrEncryptKeyBindingList.Count == 1 || this.ZENDETIA_ENCRPT.CurrentRow == null)
        {
            this.buttonAdd.Enabled = false;
        }
        else if (this.ZENDETIA_ENCRPT.CurrentRow != null)
        {
            this.buttonAdd.Enabled = true;
        }

    }

    /// <summary>
    /// 删除加密密钥
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonDel_Click(object sender, EventArgs e)
    {
        if (this.ZENDETIA_ENCRPT.CurrentRow != null)
        {
            DBT_DMR_ENCRYPT_KEY_T encryptKey = (DBT_DMR_ENCRYPT_KEY_T)this.ZENDETIA_ENCRPT.CurrentRow.DataBoundItem;
            // A key still in use needs the user's OK. Cancel leaves the list unchanged.
            bool ifUsed = _encryptKey.IsEncryptKeyUsed(_packet, encryptKey.ucEncryptType, encryptKey.ucKeyId);

            if (ifUsed)
            {
                if (DialogResult.OK != MessageBox.Show(RadioDataHelper.LabelTexts[StringTable.Get(-450111241)], string.Empty, MessageBoxButtons.OKCancel))
                {
                    return;
                }
            }

            _encryptKey.DeleteEncryptKey(((MainForm)this.ParentForm).Codeplug, _dmrEncryptKeyBindingList, encryptKey.ucKeyId);

            this.ZENDETIA_ENCRPT.DataSource = null;
            this.ZENDETIA_ENCRPT.DataSource = _dmrEncryptKeyBindingList;
            this.ZENDETIA_ENCRPT.AutoGenerateColumns = false;

            // After a delete the count is below the cap again in most cases, so appending and
            // inserting are usually enabled again.
            if (_dmrEncryptKeyBindingList != null && _dmrEncryptKeyBindingList.Count >= 32)
            {
                buttonOrder.Enabled = buttonInsert.Enabled=false;
            }
            else
            {
                buttonOrder.Enabled =buttonInsert.Enabled= true;
            }

            ///如果加密数组只有1或者删除的是最后一行
            if (_dmrEncryptKeyBindingList.Count == 1 || this.ZENDETIA_ENCRPT.CurrentRow == null)
            {
                this.buttonAdd.Enabled = false;
            }
            else if (this.ZENDETIA_ENCRPT.CurrentRow != null)
            {
                this.buttonAdd.Enabled = true;
            }
        }
    }

    /// <summary>
    /// 有选中行且密钥数大于1时按钮可用
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ZENDETIA_ENCRPT_CellClick(object sender, DataGridViewCellEventArgs e)
    {

        // Deleting is allowed only when a row is current and more than one key exists, so the list
        // never drops to zero keys through this button.
        if (this.ZENDETIA_ENCRPT.CurrentRow != null)
        {
            if (_dmrEncryptKeyBindingList.Count > 1)
            {
                this.buttonAdd.Enabled = true;
            }
            else
            {
                buttonAdd.Enabled = false;
            }
        }
        else
        {
            buttonAdd.Enabled = false;
        }
    }

    /// <summary>
    /// 单元格编辑结束，校验并保存密钥
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ZENDETIA_ENCRPT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        int temp;

        bool changFlag = false;
        DBT_DMR_ENCRYPT_KEY_T encryptKey = (DBT_DMR_ENCRYPT_KEY_T)this.ZENDETIA_ENCRPT.Rows[e.RowIndex].DataBoundItem; 
        // The new key starts with the old key's id, length and type and is filled from the edited
        // cells. The old key is replaced only if something differs.
        DBT_DMR_ENCRYPT_KEY_T encryptKeyNew = new DBT_DMR_ENCRYPT_KEY_T()
        {
            ucReserve = new byte[2],
            ucEncryptType = _encryptType,
            ucKeyLen = encryptKey.ucKeyLen,
            ucKeyId = encryptKey.ucKeyId
        };

        int index = e.RowIndex;
        try
        {
            #region 修改按键序号
            if (ZENDETIA_ENCRPT[0, index].Value != null)
            {
                // The number must be between 1 and 255. Outside that range it falls back to the
                // old number. Text that cannot be parsed throws, and the empty catch then ends the
                // handler without saving.
                temp = int.Parse(ZENDETIA_ENCRPT[0, index].Value.ToString());
                if (temp <= 0 || temp > 255)//temp一定是数字
                {
                    temp = encryptKey.ucKeyNumber;
                }

                encryptKeyNew.ucKeyNumber = (byte)temp;
            }
            else
            {
                ZENDETIA_ENCRPT[0, index].Value = encryptKey.ucKeyNumber;
                encryptKeyNew.ucKeyNumber = encryptKey.ucKeyNumber;
            }
            #endregion

            //改按键别名显示
            if (ZENDETIA_ENCRPT[1, index].Value != null)
            {
                // The alias is encoded into a fixed field of 34 bytes.
                encryptKeyNew.ucKeyAlias = _radioDataHelper.EncodeUnicodeString(ZENDETIA_ENCRPT[1, index].Value.ToString(), 34);
            }
            else
            {
                ZENDETIA_ENCRPT[1, index].Value = _radioDataHelper.DecodeUnicodeString(encryptKey.ucKeyAlias);
                encryptKeyNew.ucKeyAlias = encryptKey.ucKeyAlias;
            }

            //改值
            if (ZENDETIA_ENCRPT[2, index].Value != null)
            {
                // A short value is padded with 'F' up to the key length. For example, "12AB" with
                // length 10 becomes "12ABFFFFFF".
                string val = ZENDETIA_ENCRPT[2, index].Value.ToString().PadRight(encryptKeyNew.ucKeyLen, 'F');
                // Values are upper-cased for every type except 0, whose value may hold any
                // letters.
                if (encryptKeyNew.ucEncryptType != 0x00)
                {
                    val = val.ToUpper();
                }

                // The stored array is one byte longer than the key length, and the encoded value
                // is copied in from index 0.
                encryptKeyNew.ucKeyValue = new byte[encryptKeyNew.ucKeyLen + 1];
                byte[] keyValue = _radioDataHelper.EncodeAsciiFixed(val,encryptKeyNew.ucKeyLen);
                keyValue.CopyTo(encryptKeyNew.ucKeyValue, 0);
            }
            else
            {
                ZENDETIA_ENCRPT[2, index].Value = _radioDataHelper.DecodeAsciiPadded(encryptKey.ucKeyValue);
                encryptKeyNew.ucKeyValue = encryptKey.ucKeyValue;
            }


            ///若改了号码，则判断是否已存在
            if (encryptKey.ucKeyNumber != encryptKeyNew.ucKeyNumber)
            {
                // A duplicate number resets only the number cell and returns, so any alias or
                // value change made in the same edit is also not saved.
                if (_encryptKey.IsKeyNumberUsed(_dmrEncryptKeyBindingList, encryptKeyNew.ucKeyNumber))
                {
                    BFDX_MessageBox.ErrorMessage(this.ParentForm, RadioDataHelper.LabelTexts[StringTable.Get(-450111360)]);
                    ZENDETIA_ENCRPT[0, index].Value = encryptKey.ucKeyNumber;
                    return;
                }
                changFlag = true;
            }

            //改了加密别名，判断是否存在
            if (_radioDataHelper.DecodeUnicodeString(encryptKey.ucKeyAlias) !=
                      _radioDataHelper.DecodeUnicodeString(encryptKeyNew.ucKeyAlias))
            {
                // Aliases are compared as decoded text, so two byte arrays that decode to the same
                // string count as unchanged.
                if (_encryptKey.IsKeyAliasUsed(_dmrEncryptKeyBindingList, encryptKeyNew.ucKeyAlias))
                {
                    BFDX_MessageBox.ErrorMessage(this.ParentForm, RadioDataHelper.LabelTexts[StringTable.Get(-450111331)]);
                    ZENDETIA_ENCRPT[1, index].Value = _radioDataHelper.DecodeUnicodeString(encryptKey.ucKeyAlias);
                    return;
                }
                changFlag = true;
            }

            //改加密数值
            if (_radioDataHelper.DecodeAsciiPadded(encryptKey.ucKeyValue) !=
                          _radioDataHelper.DecodeAsciiPadded(encryptKeyNew.ucKeyValue))
            {
                changFlag = true;
            }

            //如果发生改变
            if (changFlag)
            {
                // ReplaceEncryptKey puts the new key in the old key's place in the shared list.
                _encryptKey.ReplaceEncryptKey(encryptKey, encryptKeyNew, _dmrEncryptKeyBindingList);
            }
        }
        catch { }
    }

    private void ZENDETIA_ENCRPT_Click(object sender, EventArgs e)
    {
        // Wired to the panel's Click event. Selecting the panel takes focus away from the grid.
        this.tableLayoutPanel1.Select();
    }

    /// <summary>
    /// Writes the list back to the parent form's codeplug: type 0 goes to list A, type 5 to list B,
    /// and any other type, including 6, to list C.
    /// </summary>
    private void CurDmrEncrypt_Validating(object sender, CancelEventArgs e)
    {
        if (_encryptType == 0x00)
        {
          ((MainForm)this.ParentForm).Codeplug.SetDmrEncryptKeyListA(_dmrEncryptKeyBindingList);
        }
        else if(_encryptType==0x05)
        {
            ((MainForm)this.ParentForm).Codeplug.SetDmrEncryptKeyListB(_dmrEncryptKeyBindingList);
        }
        else {
            ((MainForm)this.ParentForm).Codeplug.SetDmrEncryptKeyListC(_dmrEncryptKeyBindingList);
        }
    }

    private void CurDmrEncrypt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        DataGridViewTextBoxEditingControl dataGridViewTextBoxEditingControl = null;
        // The grid reuses its editing control between cells, so the handler is removed first. This
        // stops it from being attached more than once, or staying on for the number and alias
        // columns.
        e.Control.KeyPress -= new KeyPressEventHandler(CurDmrEncrypt_KeyPress);

        //只对第3列做控制
        if (ZENDETIA_ENCRPT.CurrentCell.ColumnIndex == 0x02)
        {
            // Only the value column gets the key filter, and its text is selected so typing
            // replaces the whole value.
            dataGridViewTextBoxEditingControl = (DataGridViewTextBoxEditingControl)e.Control;
            dataGridViewTextBoxEditingControl.SelectAll();

            dataGridViewTextBoxEditingControl.KeyPress +=new  KeyPressEventHandler(CurDmrEncrypt_KeyPress);

        }
    }

    /// <summary>
    /// 判断编辑列的输入是否合法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CurDmrEncrypt_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Setting Handled to true drops the typed character. Type 0 allows digits, ASCII letters
        // and backspace, and every other type allows only hex digits and backspace.
        if (_encryptType == 0x00)//出口加密
        {
            //不是数字，不是字母，非退格
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') ||
                (e.KeyChar >= 'a' && e.KeyChar <= 'z' || e.KeyChar >= 'A' && e.KeyChar <= 'Z') || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        else//其他加密类型只允许十六进制
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar >= 'a' && e.KeyChar <= 'f'||e.KeyChar >= 'A' && e.KeyChar <= 'F') || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

    }

    /// <summary>
    /// 以新建的密钥值替换当前行密钥并取消隐藏
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonShowHide_Click(object sender, EventArgs e)
    {
        if (this.ZENDETIA_ENCRPT.CurrentRow == null)
        {
            return;
        }
        // The replacement keeps the old key's id, alias and number but gets the freshly created
        // key's value, so the hidden value is discarded rather than revealed.
        DBT_DMR_ENCRYPT_KEY_T keyOld = (DBT_DMR_ENCRYPT_KEY_T)this.ZENDETIA_ENCRPT.CurrentRow.DataBoundItem;
        DBT_DMR_ENCRYPT_KEY_T key = _encryptKey.CreateEncryptKey(((MainForm)this.ParentForm).Codeplug, _encryptType);

        key.ifHide = false;
        key.ucKeyId = keyOld.ucKeyId;
        key.ucKeyAlias = keyOld.ucKeyAlias;
        key.ucKeyNumber = keyOld.ucKeyNumber;

        _encryptKey.ReplaceEncryptKey(keyOld, key, _dmrEncryptKeyBindingList);

        this.ZENDETIA_ENCRPT.DataSource = null;
        this.ZENDETIA_ENCRPT.DataSource = _dmrEncryptKeyBindingList;
        this.ZENDETIA_ENCRPT.AutoGenerateColumns = false;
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
    /// Buttons sit in layout column 3. The Click wiring, not the names, sets their actions:
    /// buttonOrder appends, buttonInsert inserts, buttonAdd deletes and buttonShowHide regenerates
    /// the value. The Load event runs the language refresh and the Validating event saves the list.
    /// </summary>
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.labelDMRXYMS = new Label();
        this.ZENDETIA_ENCRPT = new DataGridView();
        this.ZENDETIA_ENCRPT_NUMBER = new DataGridViewTextBoxColumn();
        this.ZENDETIA_ENCRPT_ALAIS = new DataGridViewTextBoxColumn();
        this.ZENDETIA_ENCRPT_VALUE = new DataGridViewTextBoxColumn();
        this.buttonAdd = new Button();
        this.buttonInsert = new Button();
        this.buttonOrder = new Button();
        this.buttonShowHide = new Button();
        this.tableLayoutPanel1.SuspendLayout();
        ((ISupportInitialize)this.ZENDETIA_ENCRPT).BeginInit();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 5;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 34F));
        this.tableLayoutPanel1.Controls.Add(this.labelDMRXYMS, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.ZENDETIA_ENCRPT, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 3, 6);
        this.tableLayoutPanel1.Controls.Add(this.buttonInsert, 3, 5);
        this.tableLayoutPanel1.Controls.Add(this.buttonOrder, 3, 4);
        this.tableLayoutPanel1.Controls.Add(this.buttonShowHide, 3, 7);
        this.tableLayoutPanel1.Dock = DockStyle.Fill;
        this.tableLayoutPanel1.Location = new Point(0, 0);
        this.tableLayoutPanel1.Name = StringTable.Get(-450106994);
        this.tableLayoutPanel1.RowCount = 5;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new Size(983, 418);
        this.tableLayoutPanel1.TabIndex = 0;
        this.tableLayoutPanel1.Click += new EventHandler(this.ZENDETIA_ENCRPT_Click);
        // 
        // labelDMRXYMS
        // 
        this.labelDMRXYMS.AutoSize = true;
        this.labelDMRXYMS.BackColor = SystemColors.ActiveBorder;
        this.tableLayoutPanel1.SetColumnSpan(this.labelDMRXYMS, 3);
        this.labelDMRXYMS.Dock = DockStyle.Fill;
        this.labelDMRXYMS.Font = new Font(StringTable.Get(-450105471), 15.75F, FontStyle.Bold);
        this.labelDMRXYMS.Location = new Point(20, 0);
        this.labelDMRXYMS.Margin = new Padding(0);
        this.labelDMRXYMS.Name = StringTable.Get(-450111189);
        this.labelDMRXYMS.Size = new Size(928, 30);
        this.labelDMRXYMS.TabIndex = 59;
        this.labelDMRXYMS.Text = StringTable.Get(-450113760);
        this.labelDMRXYMS.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ZENDETIA_ENCRPT
        // 
        this.ZENDETIA_ENCRPT.AllowUserToAddRows = false;
        this.ZENDETIA_ENCRPT.AllowUserToDeleteRows = false;
        this.ZENDETIA_ENCRPT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.ZENDETIA_ENCRPT.Columns.AddRange(new DataGridViewColumn[] {
            this.ZENDETIA_ENCRPT_NUMBER,
            this.ZENDETIA_ENCRPT_ALAIS,
            this.ZENDETIA_ENCRPT_VALUE});
        this.tableLayoutPanel1.SetColumnSpan(this.ZENDETIA_ENCRPT, 2);
        this.ZENDETIA_ENCRPT.Dock = DockStyle.Fill;
        this.ZENDETIA_ENCRPT.Location = new Point(23, 53);
        this.ZENDETIA_ENCRPT.MultiSelect = false;
        this.ZENDETIA_ENCRPT.Name = StringTable.Get(-450111338);
        this.tableLayoutPanel1.SetRowSpan(this.ZENDETIA_ENCRPT, 7);
        this.ZENDETIA_ENCRPT.RowTemplate.Height = 25;
        this.ZENDETIA_ENCRPT.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.ZENDETIA_ENCRPT.Size = new Size(830, 362);
        this.ZENDETIA_ENCRPT.TabIndex = 3;
        this.ZENDETIA_ENCRPT.CellClick += new DataGridViewCellEventHandler(this.ZENDETIA_ENCRPT_CellClick);
        this.ZENDETIA_ENCRPT.CellEndEdit += new DataGridViewCellEventHandler(this.ZENDETIA_ENCRPT_CellEndEdit);
        this.ZENDETIA_ENCRPT.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.CurDmrEncrypt_EditingControlShowing);
        this.ZENDETIA_ENCRPT.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.ZENDETIA_RowPostPaint);
        // 
        // ZENDETIA_ENCRPT_NUMBER
        // 
        this.ZENDETIA_ENCRPT_NUMBER.DataPropertyName = StringTable.Get(-450111300);
        this.ZENDETIA_ENCRPT_NUMBER.HeaderText = StringTable.Get(-450111414);
        this.ZENDETIA_ENCRPT_NUMBER.MaxInputLength = 16;
        this.ZENDETIA_ENCRPT_NUMBER.Name = StringTable.Get(-450111419);
        this.ZENDETIA_ENCRPT_NUMBER.ReadOnly = true;
        this.ZENDETIA_ENCRPT_NUMBER.Width = 80;
        // 
        // ZENDETIA_ENCRPT_ALAIS
        // 
        this.ZENDETIA_ENCRPT_ALAIS.HeaderText = StringTable.Get(-450111401);
        this.ZENDETIA_ENCRPT_ALAIS.MaxInputLength = 16;
        this.ZENDETIA_ENCRPT_ALAIS.Name = StringTable.Get(-450111388);
        this.ZENDETIA_ENCRPT_ALAIS.Resizable = DataGridViewTriState.True;
        this.ZENDETIA_ENCRPT_ALAIS.Width = 200;
        // 
        // ZENDETIA_ENCRPT_VALUE
        // 
        dataGridViewCellStyle1.Font = new Font(StringTable.Get(-450111477), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        this.ZENDETIA_ENCRPT_VALUE.DefaultCellStyle = dataGridViewCellStyle1;
        this.ZENDETIA_ENCRPT_VALUE.HeaderText = StringTable.Get(-450111464);
        this.ZENDETIA_ENCRPT_VALUE.MaxInputLength = 10;
        this.ZENDETIA_ENCRPT_VALUE.Name = StringTable.Get(-450111465);
        this.ZENDETIA_ENCRPT_VALUE.Width = 500;
        // 
        // buttonAdd
        // 
        this.buttonAdd.Anchor = AnchorStyles.Top;
        this.buttonAdd.Location = new Point(864, 151);
        this.buttonAdd.Name = StringTable.Get(-450111430);
        this.buttonAdd.Size = new Size(75, 23);
        this.buttonAdd.TabIndex = 121;
        this.buttonAdd.Text = StringTable.Get(-450113425);
        this.buttonAdd.UseVisualStyleBackColor = true;
        this.buttonAdd.Click += new EventHandler(this.buttonDel_Click);
        // 
        // buttonInsert
        // 
        this.buttonInsert.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.buttonInsert.Location = new Point(864, 122);
        this.buttonInsert.Name = StringTable.Get(-450123827);
        this.buttonInsert.Size = new Size(75, 23);
        this.buttonInsert.TabIndex = 120;
        this.buttonInsert.Text = StringTable.Get(-450123812);
        this.buttonInsert.UseVisualStyleBackColor = true;
        this.buttonInsert.Click += new EventHandler(this.ButtonInsert_Click);
        // 
        // buttonOrder
        // 
        this.buttonOrder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
        this.buttonOrder.Location = new Point(864, 93);
        this.buttonOrder.Name = StringTable.Get(-450123799);
        this.buttonOrder.Size = new Size(75, 23);
        this.buttonOrder.TabIndex = 119;
        this.buttonOrder.Text = StringTable.Get(-450123801);
        this.buttonOrder.UseVisualStyleBackColor = true;
        this.buttonOrder.Click += new EventHandler(this.buttonAdd_Click);
        // 
        // buttonShowHide
        // 
        this.buttonShowHide.Anchor = AnchorStyles.Top;
        this.buttonShowHide.Location = new Point(864, 180);
        this.buttonShowHide.Name = StringTable.Get(-450123792);
        this.buttonShowHide.Size = new Size(75, 23);
        this.buttonShowHide.TabIndex = 121;
        this.buttonShowHide.Text = StringTable.Get(-450123903);
        this.buttonShowHide.UseVisualStyleBackColor = true;
        this.buttonShowHide.Click += new EventHandler(this.buttonShowHide_Click);
        // 
        // EncryptKeyEditor
        // 
        this.AutoScaleDimensions = new SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = StringTable.Get(-450123878);
        this.Size = new Size(983, 418);
        this.Load += new EventHandler(this.OnLanguagePackageRefreshed);
        this.Validating += new CancelEventHandler(this.CurDmrEncrypt_Validating);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        ((ISupportInitialize)this.ZENDETIA_ENCRPT).EndInit();
        this.ResumeLayout(false);
    }
}
