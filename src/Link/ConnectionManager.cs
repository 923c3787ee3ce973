using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BFDX.IO.USB;
using BFDX.TcpUdpCommunication;
using BFDX_Common;
using DM037.Model;
using CommandKind = CallKinds.CommandKind;
using CommandKind2 = CallKinds.CommandKind2;

// The DM037 link (DeviceSetupForm's ifMan): PacketBuilder frames over USB or UDP. The radio answers each with the same
// command and [kind][status: 0 done, 1 refused, else failed][count LE16][records] (DeviceDataParser.ApplyResponse).
public class ConnectionManager
{
    // As long as RadioProgrammer waits for a UDP reply.
    private const int ReplyTimeout = 2000;

    private readonly PacketBuilder packets = new PacketBuilder();
    /// <summary>
    /// ClearUdpObj resets this event before every send, so a datagram that arrived before the send
    /// cannot satisfy the wait.
    /// </summary>
    private readonly AutoResetEvent replied = new AutoResetEvent(false);
    private bool selectedUsb;
    private ProUSB usb;
    private byte[] received;
    private byte[] programKey;

    public UdpCommunication UdpObj { get; private set; }

    public void SetSelectedUsb(bool value)
    {
        selectedUsb = value;
    }

    public bool IsSelectedUSB()
    {
        return selectedUsb;
    }

    public void SetUsbObj(ProUSB value)
    {
        usb = value;
    }

    public void ResetUdp()
    {
        UdpObj = new UdpCommunication(NetworkHelper.ResolveAddress(RadioDataHelper.LocalAddress), RadioDataHelper.DefaultPort, RadioDataHelper.LocalAddress);
        // Keeps only the latest datagram and wakes the Exchange waiting on replied.
        UdpObj.ReceivedDatagram += (sender, e) =>
        {
            received = e.udpMsg.ReceiveMessage;
            replied.Set();
        };
    }

    public void ClearUdpObj()
    {
        received = null;
        replied.Reset();
    }

    // The program key that unlocks the radio: the connection password hashed as the V2 program keys are.
    public void SetPassword(string password)
    {
        programKey = new RadioProgrammer().ComputeKeyHash(password);
    }

    public bool Connect(Form form)
    {
        return Request(form, packets.BuildReadFrame()) != null;
    }

    public bool Read(Form form, BackgroundWorker worker, string pwd, out DEVICE_INFO_T devInfo, out IDENTITY_INFO_T identInfo)
    {
        RadioConfig radio = new RadioConfig();
        SetPassword(pwd);
        // Order matters. Device info is read first because Unlock needs it, and identity is read
        // only after unlocking. The && chain stops at the first failure, but devInfo and identInfo
        // are still returned with whatever was read.
        bool read = ReadKind(form, radio, CommandKind.DeviceInfo) && Unlock(form, radio.GetDeviceParameters()) && ReadKind(form, radio, CommandKind.IdentityInfo);
        devInfo = radio.GetDeviceParameters();
        identInfo = radio.GetIdentityInfo();
        return read;
    }

    public bool ReadParameters(Form form, BackgroundWorker worker, RadioConfig config, string pwd)
    {
        SetPassword(pwd);
        if (!Unlock(form, config.GetDeviceParameters()))
        {
            return false;
        }
        // Kinds go in enum order from GeneralParameters to RtcData, and the first kind that fails
        // ends the whole read.
        for (CommandKind kind = CommandKind.GeneralParameters; kind <= CommandKind.RtcData; kind++)
        {
            if (!ReadKind(form, config, kind))
            {
                return false;
            }
            // Percent is kind times 100 over RtcData, so the last kind reports 100.
            worker.ReportProgress((int)kind * 100 / (int)CommandKind.RtcData);
        }
        return true;
    }

    // Kinds 1-3 are the radio's own; every other kind is cleared, then written record by record.
    public bool Write(Form form, BackgroundWorker worker, RadioConfig config, string pwd)
    {
        SetPassword(pwd);
        if (!Unlock(form, config.GetDeviceParameters()))
        {
            return false;
        }
        for (CommandKind kind = CommandKind.GeneralParameters; kind <= CommandKind.RtcData; kind++)
        {
            bool more = true;
            // The clear frame also sets more. If it comes back false, no write frame is sent for
            // this kind.
            if (Request(form, packets.BuildFrame(CommandKind2.ClearFrame, kind, config, 0, ref more)) == null)
            {
                return false;
            }
            for (int index = 0; more; index++)
            {
                byte[] frame = packets.BuildFrame(CommandKind2.WriteFrame, kind, config, index, ref more);
                // A null frame is skipped rather than counted as a failure. The loop ends only
                // when BuildFrame sets more to false.
                if (frame != null && Request(form, frame) == null)
                {
                    return false;
                }
            }
            worker.ReportProgress((int)kind * 100 / (int)CommandKind.RtcData);
        }
        return true;
    }

    private bool ReadKind(Form form, RadioConfig config, CommandKind kind)
    {
        bool more = false;
        byte[] reply = Request(form, packets.BuildFrame(CommandKind2.ReadFrame, kind, config, 0, ref more));
        if (reply != null)
        {
            DeviceDataParser.ApplyResponse(config, reply);
        }
        return reply != null;
    }

    // The program key goes as the key record (kind 3) of a codeplug of the radio's model.
    private bool Unlock(Form form, DEVICE_INFO_T deviceInfo)
    {
        // This throwaway config holds only the device info and the key, so the frame matches the
        // radio's model without touching the user's codeplug.
        RadioConfig key = new RadioConfig();
        key.Set_DevData(deviceInfo);
        key.Set_DevData(new PROGRAM_KEY_T { ucnData = programKey });
        bool more = false;
        return Request(form, packets.BuildFrame(CommandKind2.WriteFrame, CommandKind.ProgramKey, key, 0, ref more)) != null;
    }

    private byte[] Request(Form form, byte[] frame)
    {
        byte[] reply = Exchange(frame);
        // reply[1] is the payload's status byte. 1 maps to the password error, and any other
        // non-zero value maps to a refusal.
        if (reply == null || reply[1] != 0)
        {
            BFDX_MessageBox.ErrorMessage(form, ChannelService.Texts[reply == null ? "errCommNoResponse" : reply[1] == 1 ? "errCommPassword" : "errCommRefused"]);
            return null;
        }
        return reply;
    }

    // One frame out; back the payload of a well-formed answer with the same command, or null.
    private byte[] Exchange(byte[] frame)
    {
        byte[] reply = null;
        if (selectedUsb)
        {
            usb.Transmit(frame);
            usb.Receive(ref reply);
        }
        else
        {
            ClearUdpObj();
            UdpObj.UdpSend(frame);
            // Waits at most ReplyTimeout ms. On timeout the reply stays null.
            if (replied.WaitOne(ReplyTimeout))
            {
                reply = received;
            }
        }
        // Frame layout is 0x02, command, length LE16, payload, checksum, 0x03, so the length field
        // is the payload size. A 20-byte payload makes a 26-byte frame. The 10-byte minimum leaves
        // room for kind, status and count.
        if (reply == null || reply.Length < 10 || reply[0] != 0x02 || reply[1] != frame[1] || reply[reply.Length - 1] != 0x03
            || (reply[2] | reply[3] << 8) + 6 != reply.Length)
        {
            return null;
        }
        byte[] payload = new byte[reply.Length - 6];
        Array.Copy(reply, 4, payload, 0, payload.Length);
        // The checksum covers the payload only, not the header or trailer.
        return packets.Checksum(payload) == reply[reply.Length - 2] ? payload : null;
    }
}
