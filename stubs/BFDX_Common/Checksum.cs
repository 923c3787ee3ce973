// Replacement for the maker's Checksum helper (library not available), written from its callers in RadioProgrammer.
using System;

namespace BFDX_Common
{
    public static class Checksum
    {
        // MSB-first CRC; the defaults (poly 0x1021, init 0) are CRC-16/XMODEM, as the frame builder and parser use it.
        public static ushort Crc16(byte[] data, ulong poly = 0x1021, ulong init = 0, ulong xorOut = 0, ulong mask = 0xFFFF)
        {
            ulong crc = init;
            foreach (byte b in data)
            {
                crc ^= (ulong)b << 8;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (crc << 1) ^ poly : crc << 1;
                }
                crc &= mask;
            }
            return (ushort)((crc ^ xorOut) & mask);
        }

        public static ushort ToUInt16(byte[] bytes)
        {
            return BitConverter.ToUInt16(bytes, 0);
        }
    }
}
