// Stands in for the radio at the far end of the USB and UDP links: an in-process simulated radio that answers the
// DM037_V2 (Radio.V2.cs) and DM037 (Radio.Dm037.cs) frames from what it holds; Reset() restores its factory contents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using BFDX.TcpUdpCommunication.Udp;

namespace RadioStandIn
{
    public static partial class Radio
    {
        private static readonly object sync = new object();
        private static UdpSocket udpEnd;

        // The V2 model code (7 ASCII bytes of table 1, RadioDataHelper: "FPV1003/" = DM-037) and its option byte.
        public static string ModelCode { get; set; } = "FPV1003";

        public static byte OptionCode { get; set; } = 0;

        // The band in MHz (FrequencyRange of the models).
        public static ushort BandLow { get; set; } = 400;

        public static ushort BandHigh { get; set; } = 480;

        // The DM037 model code (ASCII device bytes of DEVICE_INFO_T, ChannelService: "DM037").
        public static string Dm037ModelCode { get; set; } = "DM037";

        // The connection (programming) password the radio starts with, for both protocols.
        public static string Password { get; set; } = string.Empty;

        // Whether the radio is attached (USB device present, answering on UDP).
        public static bool Connected { get; set; } = true;

        public static int UdpPort { get; set; } = 10086;

        static Radio()
        {
            Reset();
        }

        public static void Reset()
        {
            lock (sync)
            {
                ResetV2();
                ResetDm037();
                LoadFactoryCodeplug();
            }
        }

        // FactoryCodeplug.txt ("V2|DM037 <table|kind> <record hex>"): what a fresh stand-in kept of the default V2 codeplug written by RadioProgrammer.WriteCodeplug and a plain valid DM037 one written by ConnectionManager.Write.
        private static void LoadFactoryCodeplug()
        {
            foreach (string[] line in File.ReadAllLines(Path.Combine(Path.GetDirectoryName(typeof(Radio).Assembly.Location), "FactoryCodeplug.txt")).Select(text => text.Split(' ')))
            {
                Dictionary<byte, List<byte[]>> store = line[0] == "V2" ? tables : records;
                byte id = byte.Parse(line[1]);
                if (!store.ContainsKey(id))
                {
                    store[id] = new List<byte[]>();
                }
                store[id].Add(Enumerable.Range(0, line[2].Length / 2).Select(i => Convert.ToByte(line[2].Substring(i * 2, 2), 16)).ToArray());
            }
        }

        internal static byte[] Answer(byte[] frame)
        {
            lock (sync)
            {
                if (!Connected)
                {
                    return null;
                }
                if (frame[0] == 0x5A)
                {
                    return AnswerV2(frame);
                }
                return frame[0] == 0x02 ? AnswerDm037(frame) : null;
            }
        }

        // The radio's UDP end: 127.0.0.1 and UdpPort (the port RadioDataHelper.DefaultPort names); a taken port leaves it silent.
        internal static void StartUdp()
        {
            lock (sync)
            {
                if (udpEnd != null)
                {
                    return;
                }
                try
                {
                    udpEnd = new UdpSocket(new IPEndPoint(IPAddress.Loopback, UdpPort), (data, sender) =>
                    {
                        byte[] answer = Answer(data);
                        if (answer != null)
                        {
                            udpEnd.Send(answer, sender);
                        }
                    });
                }
                catch (System.Net.Sockets.SocketException)
                {
                    udpEnd = null;
                }
            }
        }

        private static byte[] KeyOf(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(Encoding.ASCII.GetBytes(password));
            }
        }

        private static byte[] Slice(byte[] data, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(data, offset, part, 0, length);
            return part;
        }
    }
}
