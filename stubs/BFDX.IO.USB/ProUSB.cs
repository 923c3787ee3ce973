// Stands in for the maker's BFDX.IO.USB.ProUSB (USB pipe to the radio; library not available): its far end is the
// in-process radio stand-in (RadioStandIn.Radio), which answers each transmitted frame at once.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RadioStandIn;

namespace BFDX.IO.USB
{
    public class ProUSB : IDisposable
    {
        private const int WM_DEVICECHANGE = 0x0219;

        private readonly Queue<byte[]> answers = new Queue<byte[]>();
        private bool disposed;

        public ProUSB(IntPtr windowHandle, DeviceInfo device, int timeout, int reserved, bool overlapped)
        {
        }

        public event EventHandler DeviceChange;

        public static bool IsDevicePresent()
        {
            return true;
        }

        public static bool Validation(ProUSB usb)
        {
            return usb != null && !usb.disposed && IsDevicePresent();
        }

        public void UsbWndProc(ref Message message)
        {
            if (message.Msg == WM_DEVICECHANGE && DeviceChange != null)
            {
                DeviceChange(this, EventArgs.Empty);
            }
        }

        public void ResetPipe()
        {
            answers.Clear();
        }

        public void Transmit(byte[] data)
        {
            byte[] answer = Validation(this) ? Radio.Answer(data) : null;
            if (answer != null)
            {
                answers.Enqueue(answer);
            }
        }

        // Without an answer (no radio, or the radio stayed silent) the buffer is left as it was.
        public void Receive(ref byte[] buffer)
        {
            if (answers.Count > 0)
            {
                buffer = answers.Dequeue();
            }
        }

        public void Dispose()
        {
            disposed = true;
            answers.Clear();
        }
    }
}
