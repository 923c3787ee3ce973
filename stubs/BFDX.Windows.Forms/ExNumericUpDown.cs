// Replacement for the maker's BFDX.Windows.Forms.ExNumericUpDown (library not available), written from its callers.
using System;
using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    public class ExNumericUpDown : NumericUpDown
    {
        public string MinimumText { get; set; }

        public string MaximumText { get; set; }

        public bool Arithmetic { get; set; }

        protected override void OnValueChanged(EventArgs e)
        {
            if (Arithmetic)
            {
                decimal snapped = Minimum + Math.Round((Value - Minimum) / Increment) * Increment;
                if (snapped > Maximum)
                {
                    snapped -= Increment;
                }
                if (snapped != Value)
                {
                    Value = snapped;
                    return;
                }
            }
            base.OnValueChanged(e);
        }

        protected override void UpdateEditText()
        {
            string text = Value == Minimum ? MinimumText : Value == Maximum ? MaximumText : null;
            if (string.IsNullOrEmpty(text))
            {
                base.UpdateEditText();
                return;
            }
            ChangingText = true;
            Text = text;
        }
    }
}
