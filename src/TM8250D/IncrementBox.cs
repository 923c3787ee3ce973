/*
 * Shows an Auto check box and a number box for a radio ID, and writes every change of the number
 * into DMR_BaseSet.ulDeviceId of the device stored by SetDevice. UILoad fills the labels and takes
 * the Auto state from the settings. DeviceIDIncrement moves the number on by one after a write,
 * but only when Auto is checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DM037.Properties;
using DM037_TM8250D.Data;

namespace DM037_TM8250D.Controls
{
    // The radio ID of a TM8250D batch write: the ID the next radio gets, counted on after each write when Auto is checked.
    public class IncrementBox : UserControl
    {
        // The highest ID, as DeviceSetupForm.IncCommID counts.
        private const int MaxId = 16776415;

        private readonly CheckBox chkAuto = new CheckBox { AutoSize = true, Location = new Point(3, 6) };
        private readonly Label lblNext = new Label { AutoSize = true, Location = new Point(3, 36) };
        private readonly NumericUpDown numNext = new NumericUpDown { Minimum = 1, Maximum = MaxId, Location = new Point(100, 32), Width = 100 };
        private DeviceData device;

        public IncrementBox()
        {
            Controls.AddRange(new Control[] { chkAuto, lblNext, numNext });
            numNext.ValueChanged += (sender, e) => device.DMR_BaseSet.ulDeviceId = (uint)numNext.Value;
        }

        public void UILoad()
        {
            chkAuto.Text = ChannelService.Texts["ChkCommIDAuto"];
            lblNext.Text = ChannelService.Texts["LblCommIDNext"];
            chkAuto.Checked = Settings.Default.IDIncrement;
        }

        public void SetDevice(ref DeviceData data)
        {
            device = data;
            // Clamps the ID into 1..MaxId first, because NumericUpDown throws on a value outside
            // its range. An ID of 0, for example, shows as 1 and is written back as 1.
            numNext.Value = Math.Min(MaxId, Math.Max(1, data.DMR_BaseSet.ulDeviceId));
            device.DMR_BaseSet.ulDeviceId = (uint)numNext.Value;
        }

        public void DeviceIDIncrement()
        {
            if (chkAuto.Checked)
            {
                // Wraps from MaxId back to 1 instead of going past Maximum.
                numNext.Value = numNext.Value == MaxId ? 1 : numNext.Value + 1;
            }
        }
    }
}
