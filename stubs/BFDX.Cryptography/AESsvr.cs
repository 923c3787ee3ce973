// Replacement for the maker's BFDX.Cryptography.AESsvr (library not available), written from its callers (RadioProgrammer, ConfigCodec).
using System.Security.Cryptography;

namespace BFDX.Cryptography
{
    public class AESsvr
    {
        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public byte[] Encrypt(byte[] data)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return encryptor.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] Decrypt(byte[] data)
        {
            try
            {
                using (Aes aes = CreateAes())
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
        }

        // Mode and padding are not seen in the code: CBC with PKCS7 (the Aes defaults), so a wrong key fails to decrypt.
        private Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Key = Key;
            aes.IV = IV;
            return aes;
        }
    }
}
