// Replacement for the maker's BFDX.Windows.Forms.PasswordBox and PasswordTypes (library not available), written from their caller (DeviceSettingsPanel).
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    public enum PasswordTypes
    {
        Digits = 1
    }

    public class PasswordBox : TextBox
    {
        public bool PasswordFixedLength { get; set; }

        public PasswordTypes PasswordType { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PasswordType == PasswordTypes.Digits && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
