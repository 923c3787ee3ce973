// The DM037 side of the radio stand-in. The exchange is designed here, from PacketBuilder's frames and the replies
// DeviceDataParser.ApplyResponse reads; the driver (ConnectionManager) follows it:
//   every frame, both ways: 02 cmd lenLE16 payload sum8 03 (sum8 = payload bytes mod 256); a broken frame gets no answer.
//   The radio answers with the request's cmd and [kind][status][count LE16][count records of one size];
//   status 0 = done, 1 = refused (session locked, or wrong key), 2 = not writable.
//   Connect   R (no payload, BuildReadFrame)               -> R [0][0][0000]; opens a new session, locked
//   Identity  R [1,0,0,0] (BuildFrame ReadFrame, kind 1)   -> R [1][0][0100][DEVICE_INFO_T]   (also while locked)
//   Unlock    W [3][0][0100][PROGRAM_KEY_T]                 -> W [3][0 or 1][0000]; the record is MD5(ASCII connection
//             (BuildDataFrame ProgramKey)                      password), compared with the radio's key: equal unlocks
//   Read      R [kind,0,0,0]                                -> R [kind][0][count][records]
//   Clear     P [kind,0,0,0] (BuildFrame ClearFrame)        -> P [kind][0][0000]; empties the kind before it is written
//   Write     W [kind][0][0100][record] (BuildDataFrame)    -> W [kind][0][0000]; adds the record to the kind
// Kinds are CallKinds.CommandKind (1 device info, 2 identity, 3 program key, ...); 1-3 are the radio's own (status 2).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RadioStandIn
{
    public static partial class Radio
    {
        private const byte Read = 0x52;
        private const byte Write = 0x57;
        private const byte Clear = 0x50;

        private static Dictionary<byte, List<byte[]>> records;
        private static bool unlocked;

        // Factory contents: device info (Dm037ModelCode in 8 bytes, band start), identity, and the key of Password.
        private static void ResetDm037()
        {
            byte[] deviceInfo = new byte[10];
            Encoding.ASCII.GetBytes(Dm037ModelCode, 0, Math.Min(8, Dm037ModelCode.Length), deviceInfo, 0);
            BitConverter.GetBytes(BandLow).CopyTo(deviceInfo, 8);
            records = new Dictionary<byte, List<byte[]>>();
            records[1] = new List<byte[]> { deviceInfo };
            records[2] = new List<byte[]> { new byte[16] };
            records[3] = new List<byte[]> { KeyOf(Password) };
            unlocked = false;
        }

        private static byte[] AnswerDm037(byte[] frame)
        {
            if (frame.Length < 6 || frame[frame.Length - 1] != 0x03 || (frame[2] | frame[3] << 8) + 6 != frame.Length)
            {
                return null;
            }
            byte command = frame[1];
            byte[] payload = Slice(frame, 4, frame.Length - 6);
            if (payload.Aggregate(0, (sum, b) => sum + b) % 256 != frame[frame.Length - 2])
            {
                return null;
            }
            if (payload.Length == 0)
            {
                unlocked = false;
                return command == Read ? Dm037Frame(Read, 0, 0, null) : null;
            }
            byte kind = payload[0];
            List<byte[]> held;
            if (!records.TryGetValue(kind, out held))
            {
                held = new List<byte[]>();
                records[kind] = held;
            }
            switch (command)
            {
                case Read:
                    return unlocked || kind == 1 ? Dm037Frame(Read, kind, 0, held) : Dm037Frame(Read, kind, 1, null);
                case Write:
                    if (payload.Length < 4)
                    {
                        return null;
                    }
                    if (kind == 3)
                    {
                        unlocked = payload.Skip(4).SequenceEqual(held[0]);
                        return Dm037Frame(Write, kind, (byte)(unlocked ? 0 : 1), null);
                    }
                    if (!unlocked || kind <= 2)
                    {
                        return Dm037Frame(Write, kind, (byte)(unlocked ? 2 : 1), null);
                    }
                    int count = payload[2] | payload[3] << 8;
                    int size = count == 0 ? 0 : (payload.Length - 4) / count;
                    for (int i = 0; i < count; i++)
                    {
                        held.Add(Slice(payload, 4 + i * size, size));
                    }
                    return Dm037Frame(Write, kind, 0, null);
                case Clear:
                    if (unlocked && kind > 3)
                    {
                        held.Clear();
                    }
                    return Dm037Frame(Clear, kind, (byte)(!unlocked ? 1 : kind <= 3 ? 2 : 0), null);
                default:
                    return null;
            }
        }

        private static byte[] Dm037Frame(byte command, byte kind, byte status, List<byte[]> items)
        {
            List<byte> payload = new List<byte> { kind, status };
            int count = items == null ? 0 : items.Count;
            payload.Add((byte)count);
            payload.Add((byte)(count >> 8));
            if (items != null)
            {
                items.ForEach(payload.AddRange);
            }
            List<byte> frame = new List<byte> { 0x02, command, (byte)payload.Count, (byte)(payload.Count >> 8) };
            frame.AddRange(payload);
            frame.Add((byte)payload.Aggregate(0, (sum, b) => sum + b));
            frame.Add(0x03);
            return frame.ToArray();
        }
    }
}
