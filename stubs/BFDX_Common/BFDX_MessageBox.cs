// Replacement for the maker's BFDX_Common.BFDX_MessageBox (library not available), written from its callers.
using System.Windows.Forms;

namespace BFDX_Common
{
    public static class BFDX_MessageBox
    {
        public static DialogResult ErrorMessage(Form owner, string message)
        {
            return MessageBox.Show(owner, message, owner != null ? owner.Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult DefaultMessage(Form owner, string message)
        {
            return MessageBox.Show(owner, message, owner != null ? owner.Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
