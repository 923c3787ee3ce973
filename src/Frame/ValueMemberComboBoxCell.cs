using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

// Mono's combo cell ignores ValueMember and DisplayMember: it shows its value as it is, its editor selects no item,
// and the editor's text becomes the value; a column's DataSource reaches only the cells made after it is set. This
// cell shows the text of the item whose ValueMember is its value and keeps the selected item's ValueMember.
public class ValueMemberComboBoxCell : DataGridViewComboBoxCell
{
    // Given to the combo columns of an editor's grids before the editor loads and makes its rows.
    internal static void Use(Control control)
    {
        DataGridView grid = control as DataGridView;
        if (grid != null)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column is DataGridViewComboBoxColumn)
                {
                    column.CellTemplate = new ValueMemberComboBoxCell();
                }
            }
        }
        foreach (Control child in control.Controls)
        {
            Use(child);
        }
    }

    // The cell's own list, else its column's.
    private DataGridViewComboBoxCell Source
    {
        get { return DataSource != null || OwningColumn == null ? this : (DataGridViewComboBoxCell)OwningColumn.CellTemplate; }
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
        DataGridViewComboBoxCell source = Source;
        if (value != null && source.DataSource != null)
        {
            foreach (object item in (IList)ListBindingHelper.GetList(source.DataSource))
            {
                if (Member(item, source.ValueMember) == value.ToString())
                {
                    return Member(item, source.DisplayMember);
                }
            }
        }
        return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
        base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
        DataGridViewComboBoxCell source = Source;
        if (source.DataSource != null)
        {
            ComboBox editor = (ComboBox)DataGridView.EditingControl;
            editor.DataSource = source.DataSource;
            editor.ValueMember = source.ValueMember;
            editor.DisplayMember = source.DisplayMember;
            editor.SelectedValue = Value;
        }
    }

    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
    {
        ComboBox editor = (ComboBox)DataGridView.EditingControl;
        return editor.SelectedValue == null ? Value : editor.SelectedValue.ToString();
    }

    // As in a ComboBox, no member is the item itself.
    private static string Member(object item, string member)
    {
        return string.IsNullOrEmpty(member) ? item.ToString() : TypeDescriptor.GetProperties(item)[member].GetValue(item).ToString();
    }
}
