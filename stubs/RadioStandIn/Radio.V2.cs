// The DM037_V2 side of the radio stand-in (the frames of RadioProgrammer.BuildMessage / ParseResponse).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using BFDX.Cryptography;
using BFDX_Common;

namespace RadioStandIn
{
    public static partial class Radio
    {
        // The radio's copy of the program's AES IV (StringTable -450165311).
        private const string AesIv = "KzggbEMN4Zs/eBEwnJVoQA==";
        private const int MaxBlockData = 516;
        private const byte CommonAck = 0x81;

        private static Dictionary<byte, List<byte[]>> tables;
        private static byte[] sessionKey;
        private static string writingFile;
        private static byte[] readingFile;

        // The files written to the radio (CC_IND_WRITE_FILE), by name; READ_FILE's id is the position in this list.
        public static Dictionary<string, byte[]> Files { get; private set; }

        // Factory contents: table 1 (product info) and the two program keys, tables 3 and 4, of Password.
        private static void ResetV2()
        {
            byte[] info = new byte[16];
            Encoding.ASCII.GetBytes(ModelCode, 0, Math.Min(7, ModelCode.Length), info, 0);
            info[7] = OptionCode;
            BitConverter.GetBytes(BandLow).CopyTo(info, 8);
            BitConverter.GetBytes(BandHigh).CopyTo(info, 10);
            tables = new Dictionary<byte, List<byte[]>>();
            tables[1] = new List<byte[]> { info };
            tables[3] = new List<byte[]> { KeyOf(Password) };
            tables[4] = new List<byte[]> { KeyOf(Password) };
            Files = new Dictionary<string, byte[]>();
            sessionKey = null;
            writingFile = null;
            readingFile = null;
        }

        // [5A A5][CRC16 LE over bytes 4..][cmd][enc][len LE16][payload]; a broken frame gets no answer.
        private static byte[] AnswerV2(byte[] frame)
        {
            if (frame.Length < 8 || frame[1] != 0xA5 || BitConverter.ToUInt16(frame, 6) + 8 != frame.Length
                || Checksum.Crc16(Slice(frame, 4, frame.Length - 4)) != BitConverter.ToUInt16(frame, 2))
            {
                return null;
            }
            byte command = frame[4];
            byte encryption = frame[5];
            byte[] request = Slice(frame, 8, frame.Length - 8);
            AESsvr aes = null;
            byte[] key = null;
            if (encryption != 0)
            {
                // A session is keyed when it opens: mode 2 (read, backup) with the read program key (table 3), the other
                // modes with the write key (table 4); keys written during a session count from the next one.
                byte[] stored = tables[(byte)(encryption == 2 ? 3 : 4)].FirstOrDefault();
                key = sessionKey != null ? sessionKey : stored != null ? stored : new byte[0];
                aes = new AESsvr { Key = key, IV = Convert.FromBase64String(AesIv) };
                request = aes.Decrypt(request);
                if (request == null)
                {
                    return V2Frame(CommonAck, 0, null, Ack(command, 4));
                }
            }
            byte replyCommand = (byte)(command | 0x80);
            byte[] reply;
            switch (command)
            {
                case 1:
                    bool valid = request.Length == 4 && request[0] <= 6;
                    if (valid)
                    {
                        sessionKey = request[0] == 0 ? null : key;
                    }
                    reply = Ack(command, (byte)(valid ? 0 : 2));
                    replyCommand = CommonAck;
                    break;
                case 2:
                    reply = DatabaseOperation(request, ref replyCommand);
                    break;
                case 6:
                    reply = Sign(request);
                    break;
                case 7:
                    int fileId = request.Length >= 2 ? BitConverter.ToUInt16(request, 0) : int.MaxValue;
                    readingFile = fileId < Files.Count ? Files.Values.ElementAt(fileId) : null;
                    reply = BitConverter.GetBytes((uint)(readingFile == null ? 0 : readingFile.Length));
                    break;
                case 8:
                    reply = ReadFileBlock(request);
                    break;
                case 9:
                    reply = CreateFile(request);
                    replyCommand = CommonAck;
                    break;
                case 10:
                    reply = WriteFileBlock(request);
                    replyCommand = CommonAck;
                    break;
                case 5:
                    sessionKey = null;
                    reply = Ack(command, 0);
                    replyCommand = CommonAck;
                    break;
                default:
                    reply = Ack(command, 6);
                    replyCommand = CommonAck;
                    break;
            }
            return V2Frame(replyCommand, encryption, aes, reply);
        }

        private static byte[] V2Frame(byte command, byte encryption, AESsvr aes, byte[] payload)
        {
            if (aes != null)
            {
                payload = aes.Encrypt(payload);
            }
            byte[] frame = new byte[payload.Length + 8];
            frame[0] = 0x5A;
            frame[1] = 0xA5;
            frame[4] = command;
            frame[5] = encryption;
            BitConverter.GetBytes((ushort)payload.Length).CopyTo(frame, 6);
            payload.CopyTo(frame, 8);
            BitConverter.GetBytes(Checksum.Crc16(Slice(frame, 4, frame.Length - 4))).CopyTo(frame, 2);
            return frame;
        }

        // Acks are padded to the 8 bytes of a DBT_COMMData header, which the program may parse them as.
        private static byte[] Ack(byte first, byte status, byte third = 0)
        {
            return new byte[] { first, status, third, 0, 0, 0, 0, 0 };
        }

        // DBT_COMMData [table][opt][count LE16][itemSize LE16][start LE16][data]: opt 2 clear, 3 with no items count, 4 read,
        // 1 (append) and 3 write the items from start (a write from 0 starts the table anew). Read and count failures answer
        // as a common ack, the others as a table ack [table][opt][status].
        private static byte[] DatabaseOperation(byte[] request, ref byte replyCommand)
        {
            if (request.Length < 8)
            {
                replyCommand = CommonAck;
                return Ack(2, 3);
            }
            byte table = request[0];
            byte option = request[1];
            int count = BitConverter.ToUInt16(request, 2);
            int itemSize = BitConverter.ToUInt16(request, 4);
            int start = BitConverter.ToUInt16(request, 6);
            List<byte[]> items;
            if (!tables.TryGetValue(table, out items))
            {
                items = new List<byte[]>();
                tables[table] = items;
            }
            int heldSize = items.Count > 0 ? items[0].Length : 0;
            if (option == 3 && count == 0)
            {
                byte[] total = Ack(table, 3);
                BitConverter.GetBytes((ushort)items.Count).CopyTo(total, 2);
                BitConverter.GetBytes((ushort)heldSize).CopyTo(total, 4);
                return total;
            }
            switch (option)
            {
                case 2:
                    items.Clear();
                    return Ack(table, 2);
                case 4:
                    int n = start < items.Count ? Math.Min(items.Count - start, Math.Max(1, MaxBlockData / heldSize)) : 0;
                    byte[] reply = new byte[8 + n * heldSize];
                    reply[0] = table;
                    reply[1] = option;
                    BitConverter.GetBytes((ushort)n).CopyTo(reply, 2);
                    BitConverter.GetBytes((ushort)heldSize).CopyTo(reply, 4);
                    BitConverter.GetBytes((ushort)start).CopyTo(reply, 6);
                    for (int i = 0; i < n; i++)
                    {
                        items[start + i].CopyTo(reply, 8 + i * heldSize);
                    }
                    return reply;
                case 1:
                case 3:
                    if (table == 1)
                    {
                        return Ack(table, option, 10);
                    }
                    if (itemSize == 0 || request.Length < 8 + count * itemSize || (start > 0 && itemSize != heldSize))
                    {
                        return Ack(table, option, 3);
                    }
                    if (start > items.Count)
                    {
                        return Ack(table, option, 8);
                    }
                    if (start == 0)
                    {
                        items.Clear();
                    }
                    for (int i = 0; i < count; i++)
                    {
                        byte[] item = Slice(request, 8 + i * itemSize, itemSize);
                        if (start + i < items.Count)
                        {
                            items[start + i] = item;
                        }
                        else
                        {
                            items.Add(item);
                        }
                    }
                    return Ack(table, option, 0);
                default:
                    replyCommand = CommonAck;
                    return Ack(2, 2);
            }
        }

        // [0][3 reserved][128-byte signature]. The stand-in holds no private key: it sends the bare SHA-1 digest of the
        // challenge, which the RSA check refuses.
        private static byte[] Sign(byte[] challenge)
        {
            byte[] reply = new byte[132];
            using (SHA1 sha1 = SHA1.Create())
            {
                sha1.ComputeHash(challenge).CopyTo(reply, 4);
            }
            return reply;
        }

        // WriteFile {name[32] UTF-8, size u32}.
        private static byte[] CreateFile(byte[] request)
        {
            if (request.Length < 36)
            {
                return Ack(9, 3);
            }
            writingFile = Encoding.UTF8.GetString(request, 0, 32).TrimEnd('\0');
            Files[writingFile] = new byte[BitConverter.ToUInt32(request, 32)];
            return Ack(9, 0);
        }

        // FileBlockModel [size LE16][2 reserved][offset LE32][data].
        private static byte[] WriteFileBlock(byte[] request)
        {
            if (writingFile == null || request.Length < 8 || request.Length < 8 + BitConverter.ToUInt16(request, 0))
            {
                return Ack(10, 3);
            }
            int size = BitConverter.ToUInt16(request, 0);
            long offset = BitConverter.ToUInt32(request, 4);
            byte[] file = Files[writingFile];
            if (offset + size > file.Length)
            {
                return Ack(10, 8);
            }
            Array.Copy(request, 8, file, offset, size);
            return Ack(10, 0);
        }

        private static byte[] ReadFileBlock(byte[] request)
        {
            long offset = request.Length >= 4 ? BitConverter.ToUInt32(request, 0) : 0;
            int size = readingFile == null || offset >= readingFile.Length ? 0 : (int)Math.Min(256, readingFile.Length - offset);
            byte[] reply = new byte[8 + size];
            BitConverter.GetBytes((ushort)size).CopyTo(reply, 0);
            BitConverter.GetBytes((uint)offset).CopyTo(reply, 4);
            if (size > 0)
            {
                Array.Copy(readingFile, offset, reply, 8, size);
            }
            return reply;
        }
    }
}
