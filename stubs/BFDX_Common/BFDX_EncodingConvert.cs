// Replacement for the maker's BFDX_Common.BFDX_EncodingConvert (library not available), written from its callers.
using System;
using System.Text;

namespace BFDX_Common
{
    public static class BFDX_EncodingConvert
    {
        public static string ByteArrayToHexString(byte[] bytes)
        {
            StringBuilder text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                text.Append(b.ToString("X2"));
            }
            return text.ToString();
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
