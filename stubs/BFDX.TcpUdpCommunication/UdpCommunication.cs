// Stands in for the maker's BFDX.TcpUdpCommunication.UdpCommunication (library not available): a real UDP link;
// opening one starts the in-process radio stand-in's UDP end (RadioStandIn.Radio) if it is not running.
using System;
using System.Net;
using BFDX.TcpUdpCommunication.Model;
using BFDX.TcpUdpCommunication.Udp;
using RadioStandIn;

namespace BFDX.TcpUdpCommunication
{
    public delegate void UdpEvent(object sender, UdpEventArgs e);

    public class UdpEventArgs : EventArgs
    {
        public UdpEventArgs(UdpMessage message)
        {
            udpMsg = message;
        }

        public UdpMessage udpMsg { get; }
    }

    public class UdpCommunication
    {
        private readonly IPEndPoint remoteEnd;
        private readonly UdpSocket socket;

        // The port is the radio's; the local end takes a free port, so a radio on the same machine does not clash with it.
        public UdpCommunication(IPAddress remote, int port, IPAddress local)
        {
            Radio.StartUdp();
            remoteEnd = new IPEndPoint(remote, port);
            socket = new UdpSocket(new IPEndPoint(local, 0), OnReceived);
        }

        public event UdpEvent ReceivedDatagram;

        private void OnReceived(byte[] data, IPEndPoint sender)
        {
            if (ReceivedDatagram != null)
            {
                ReceivedDatagram(this, new UdpEventArgs(new UdpMessage(data)));
            }
        }

        public void UdpSend(byte[] data)
        {
            socket.Send(data, remoteEnd);
        }

        public void UdpClose()
        {
            socket.Close();
        }
    }
}
