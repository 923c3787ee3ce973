// Stands in for the maker's BFDX.TcpUdpCommunication.Model message type (library not available): one received datagram.
namespace BFDX.TcpUdpCommunication.Model
{
    public class UdpMessage
    {
        public UdpMessage(byte[] data)
        {
            ReceiveMessage = data;
        }

        public byte[] ReceiveMessage { get; }
    }
}
