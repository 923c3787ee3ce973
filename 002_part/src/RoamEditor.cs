/*
 * Edits one roam entry. The left list shows the available IP-site channels and the right list
 * shows the channels in the roam's usnChArray, where the value 0xFFFF marks an empty slot. Add
 * writes the selected channel into the first empty slot, and Delete sets the matching slot to
 * 0xFFFF. After either one, LoadData rebuilds both lists from the codeplug and the array. When the
 * control is validated, Save writes the name, RSSI threshold and channel count back, then adds the
 * roam to the codeplug's roam list or replaces the entry with the same id. Every data access casts
 * ParentForm to MainForm, so the control only works once it is hosted in that form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DM037_V2.Model;
using BFDX_Common;
using BFDX.Windows.Forms;

public sealed partial class RoamEditor : UserControl
{

    RadioDataHelper _strings = new RadioDataHelper();
    /// <summary>
    /// The roam being edited. Add and Delete change its usnChArray, and Save puts it back into the
    /// codeplug list.
    /// </summary>
    DBT_ROAM _comboChannels;
    RoamHelper _dbTools = new RoamHelper();
    IList<DBT_CHANNEL> channels = new List<DBT_CHANNEL>();
    /// <summary>
    /// Only the roam is stored here. The lists are filled in Load, because ParentForm, which gives
    /// access to the codeplug, is not set until the control is placed on a form.
    /// </summary>
    public RoamEditor(DBT_ROAM comboChannels)
    {
        this._comboChannels = comboChannels;
        InitializeComponent();
    }

    private void RoamEditor_Load(object sender, EventArgs e)
    {

        // Labels are set first. SetRoam then fills both lists, and ShowRoam fills the name and
        // threshold fields.
        LoadLanguageTexts();
        SetRoam(_comboChannels);
        ShowRoam(_comboChannels);
    }

    private void LoadLanguageTexts()
    {
        labCompPara.Text = RadioDataHelper.LabelTexts[StringIndexNet.seRoamPara];
        labComboChannel.Text = RadioDataHelper.LabelTexts[StringIndexNet.seRoamChannel];
        labComboName.Text = RadioDataHelper.LabelTexts[StringIndexNet.seRoamTb];
        labRoamChannels.Text = RadioDataHelper.LabelTexts[StringIndexNet.seRoamList]; ;
        labeRssiThreshold.Text = RadioDataHelper.LabelTexts[StringIndexNet.seRoamlow];

        btnDelete.Text = RadioDataHelper.LabelTexts[StringIndexNet.seDelete];
        btnAddToGroup.Text = RadioDataHelper.LabelTexts[StringIndexNet.seAdd];
    }

    //加载数据并选中第一个组合
    public void SetRoam(DBT_ROAM comboChannels)
    {
        _comboChannels = comboChannels;
        LoadData(null, 0, false);
    }

    /// <summary>
    /// bDelete is true when called after an add (from addListBox) and false after a removal or the
    /// first load. listitem and selectIndex describe the item that just moved, so selection can
    /// follow it.
    /// </summary>
    private void LoadData(ListItem listitem, int selectIndex, bool bDelete)
    {
        listBox_All.DisplayMember = "Text";
        listBox_All.ValueMember = "Key";

        // The channel list is fetched again on every reload, so codeplug changes made elsewhere
        // show up.
        channels = _strings.GetIpSiteChannels(((MainForm)this.ParentForm).Codeplug, true);

        listBox_All.DataSource = _dbTools.ConvertListItem(((MainForm)this.ParentForm).Codeplug, _comboChannels, channels);
        if (!bDelete)
        {
            if (null != listitem)
            {
                listBox_All.SelectedValue = listitem.Key;
            }
        }
        else if (bDelete)
        {
            // Keeps the same position in the left list after an add. For example, with 5 items and
            // index 1 chosen, 4 remain and index 1 is the next item. If the last item was chosen,
            // the selection moves to the new last item. If the list is empty, the index becomes
            // -1.
            if (listBox_All.Items.Count > selectIndex + 1)
            {
                listBox_All.SelectedIndex = selectIndex;//还是原来的index
            }
            else
            {
                listBox_All.SelectedIndex = listBox_All.Items.Count - 1;
            }
        }


        // Add is enabled whenever the left list has any item. addListBox checks the 16-entry cap
        // again afterwards.
        if (listBox_All.Items.Count == 0)
        {
            btnAddToGroup.Enabled = false;
        }
        else
        {
            btnAddToGroup.Enabled = true;
        }

        listBoxCurrent.DisplayMember = "Text";
        listBoxCurrent.ValueMember = "Key";

        listBoxCurrent.DataSource = _dbTools.ConvertListItem(_comboChannels, channels, 0xFFFF);
        if (bDelete && null != listitem)
        {
            listBoxCurrent.SelectedValue = listitem.Key;
        }
        else if (!bDelete)
        {
            // On the first load selectIndex is 0, so the first entry is selected, or -1 when the
            // right list is empty.
            if (listBoxCurrent.Items.Count > selectIndex + 1)
            {
                listBoxCurrent.SelectedIndex = selectIndex;//还是原来的index
            }
            else
            {
                listBoxCurrent.SelectedIndex = listBoxCurrent.Items.Count - 1;
            }

        }
        // The array goes through CompactUShorts and is stored back after every reload.
        _comboChannels.usnChArray = _strings.CompactUShorts(_comboChannels.usnChArray);
    }

    //显示组合名称、信道
    public void ShowRoam(DBT_ROAM comboChannels)
    {
        _comboChannels = comboChannels;

        // The stored byte is the threshold plus 120. For example, 40 is shown as -80. The
        // control's range runs from -120 to -80.
        numUpDownThreshold.Value = _comboChannels.ucRssiThreshold - 120;
        textBox_ComboName.Text = _strings.DecodeUnicodeString(_comboChannels.strName);
    }

    //右添加
    private void btnAddTo_Click(object sender, EventArgs e)
    {
        // The right list holds at most 16 channels. Otherwise an error message is shown and
        // nothing is added.
        if (listBoxCurrent.Items.Count < 16)//最大16个
        {
            addListBox();
        }
        else
        {
            BFDX_MessageBox.ErrorMessage(ParentForm, RadioDataHelper.LabelTexts[StringIndexNet.seRoamListLimit]);
        }

    }

    private void addListBox()
    {
        ListItem selectedItem;
        int index;
        index = listBox_All.SelectedIndex;
        selectedItem = listBox_All.SelectedItem as ListItem;
        // Only the first 0xFFFF slot takes the new channel. If there is none, the array is left
        // unchanged.
        for (int index2 = 0; index2 < _comboChannels.usnChArray.Length; index2++)
        {
            if (_comboChannels.usnChArray[index2] == 0xFFFF)
            {
                _comboChannels.usnChArray[index2] = ushort.Parse(selectedItem.Key);
                break;
            }
        }
        LoadData(selectedItem, index, true);
        // Checked again after LoadData, because LoadData enables Add without looking at the
        // 16-entry cap.
        if (listBoxCurrent.Items.Count < 16)
        {
            if (listBox_All.SelectedItem != null)
            {
                btnAddToGroup.Enabled = true;
            }
            else
            {
                btnAddToGroup.Enabled = false;
            }
        }
        else
        {
            btnAddToGroup.Enabled = false;
        }
    }

    //左删除
    private void btnDelete_Click(object sender, EventArgs e)
    {
        RemoveListBox();
    }
    private void RemoveListBox()
    {
        ListItem selectItem;
        int selectIndex;
        selectIndex = listBoxCurrent.SelectedIndex;
        selectItem = listBoxCurrent.SelectedItem as ListItem;
        // Only the first slot that holds the selected key is cleared, then the array is compacted.
        for (int index2 = 0; index2 < _comboChannels.usnChArray.Length; index2++)
        {
            if (_comboChannels.usnChArray[index2] == ushort.Parse(selectItem.Key))
            {
                _comboChannels.usnChArray[index2] = 0xFFFF;
                _comboChannels.usnChArray = _strings.CompactUShorts(_comboChannels.usnChArray);
                break;
            }
        }
        LoadData(selectItem, selectIndex, false);
    }

    private void listBox_All_SelectedValueChanged(object sender, EventArgs e)
    {
        ListBox lstBox = sender as ListBox;
        if (lstBox != null && null != lstBox.SelectedItem)
        {
            btnAddToGroup.Enabled = true;
        }
        else
        {
            btnAddToGroup.Enabled = false;
        }
    }



    private void listBoxCurrent_SelectedValueChanged(object sender, EventArgs e)
    {
        ListBox lstBox = sender as ListBox;
        if (lstBox != null)
        {
            if (null != lstBox.SelectedItem)
            {
                string key = (lstBox.SelectedItem as ListItem).Key;
                // An entry whose key is 65534 keeps Delete disabled.
                if (key != 65534.ToString())
                {
                    btnDelete.Enabled = true;
                }
                else
                {
                    btnDelete.Enabled = false;
                }
                return;
            }
        }
        btnDelete.Enabled = false;
    }

    //保存
    private void Save()
    {
        string fixedName = _strings.DecodeUnicodeString(_comboChannels.strName);
        // An empty name, or one another roam already uses (FindNameIsRepeat), is reset to the
        // roam's stored name before saving.
        if (textBox_ComboName.Text.Trim() == string.Empty)
        {
            textBox_ComboName.Text = fixedName;
        }
        if (_dbTools.FindNameIsRepeat(textBox_ComboName.Text.Trim(), _comboChannels.ucRoamId, ((MainForm)this.ParentForm).Codeplug))
        {
            textBox_ComboName.Text = fixedName;
        }
        // The trimmed name is stored with EncodeUnicodeString and the length argument 34.
        this._comboChannels.strName = _strings.EncodeUnicodeString(textBox_ComboName.Text.Trim(), 34);
        // Reverses the display offset. For example, -80 + 120 gives 40.
        this._comboChannels.ucRssiThreshold = (byte)Math.Abs((numUpDownThreshold.Value + new decimal(120)));
        _comboChannels.ucChNum = (byte)_strings.CountUsedUShorts(_comboChannels.usnChArray);
        // An id of 0xFF marks a new roam, which gets an id from GetListMaxId and is appended. An
        // existing roam replaces the list entry with the same id, and if none matches, nothing is
        // stored.
        if (_comboChannels.ucRoamId == 0xFF)
        {
            _comboChannels.ucRoamId = _dbTools.GetListMaxId(((MainForm)this.ParentForm).Codeplug);
            ((MainForm)this.ParentForm).Codeplug.GetRoams().Add(_comboChannels);
        }
        else
        {
            for (int i = 0; i < ((MainForm)this.ParentForm).Codeplug.GetRoams().Count; i++)
            {
                if (_comboChannels.ucRoamId == ((MainForm)this.ParentForm).Codeplug.GetRoams()[i].ucRoamId)
                {
                    ((MainForm)this.ParentForm).Codeplug.GetRoams()[i] = _comboChannels;
                    break;
                }
            }
        }
        ((MainForm)this.ParentForm).RefreshTabPage3Tree(textBox_ComboName.Text.Trim(), StringIdNet.seRoamTable + _comboChannels.ucRoamId.ToString(), _comboChannels);
    }

    /// <summary>
    /// Changes are saved only here, when focus leaves the control and validation succeeds.
    /// </summary>
    private void RoamEditor_Validated(object sender, EventArgs e)
    {
        Save();
    }

    /// <summary>
    /// Clicking the empty panel takes focus away from the name box and applies the same name rules
    /// as Save straight away, without saving.
    /// </summary>
    private void panelCompPara_Click(object sender, EventArgs e)
    {
        panelCompPara.Select();
        string fixedName = _strings.DecodeUnicodeString(_comboChannels.strName);
        if (textBox_ComboName.Text.Trim() == string.Empty)
        {
            textBox_ComboName.Text = fixedName;
        }
        if (_dbTools.FindNameIsRepeat(textBox_ComboName.Text.Trim(), _comboChannels.ucRoamId, ((MainForm)this.ParentForm).Codeplug))
        {
            textBox_ComboName.Text = fixedName;
        }
    }

}
