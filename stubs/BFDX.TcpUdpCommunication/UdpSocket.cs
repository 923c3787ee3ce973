// Stands in for the maker's BFDX.TcpUdpCommunication.Udp socket layer (library not available): a UDP socket that
// hands every datagram it receives, on its own thread, to a callback. Used by UdpCommunication and the radio stand-in.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BFDX.TcpUdpCommunication.Udp
{
    public sealed class UdpSocket
    {
        private readonly UdpClient client;
        private readonly Action<byte[], IPEndPoint> received;
        private volatile bool closed;

        public UdpSocket(IPEndPoint localEnd, Action<byte[], IPEndPoint> received)
        {
            client = new UdpClient(localEnd);
            this.received = received;
            new Thread(ReceiveLoop) { IsBackground = true }.Start();
        }

        private void ReceiveLoop()
        {
            while (!closed)
            {
                try
                {
                    IPEndPoint sender = null;
                    byte[] data = client.Receive(ref sender);
                    received(data, sender);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        public void Send(byte[] data, IPEndPoint remoteEnd)
        {
            client.Send(data, data.Length, remoteEnd);
        }

        public void Close()
        {
            closed = true;
            client.Close();
        }
    }
}
