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
        public const string ModelCode = "FPV1003";

        public const byte OptionCode = 0;

        // The band in MHz (FrequencyRange of the models).
        public const ushort BandLow = 400;

        public const ushort BandHigh = 480;

        // The DM037 model code (ASCII device bytes of DEVICE_INFO_T, ChannelService: "DM037"; "DM037F" is a TM8250D),
        // from RADIO_DM037_MODEL when the program starts.
        public static string Dm037ModelCode { get; set; } = Setting("RADIO_DM037_MODEL", "DM037");

        // The connection (programming) password the radio starts with, for both protocols, from RADIO_PASSWORD.
        public static string Password { get; set; } = Setting("RADIO_PASSWORD", string.Empty);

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

        // FactoryCodeplug.txt ("V2|DM037 <table|kind> <record hex>"): what a fresh stand-in kept of the default V2 codeplug written by RadioProgrammer.WriteCodeplug and a plain valid DM037 one written by ConnectionManager.Write;
        // then encryption on (table 23), a channel in table 41 for a TM8250D (Func_Comm), and the DM037 channel set for IP
        // site connect in a zone (kind 7), so that the key editors, the TM8250D write and the roam editor have work.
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

        private static string Setting(string variable, string factory)
        {
            string value = Environment.GetEnvironmentVariable(variable);
            return value != null ? value : factory;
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
