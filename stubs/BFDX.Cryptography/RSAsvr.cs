// Replacement for the maker's BFDX.Cryptography.RSAsvr (library not available), written from its caller (RadioProgrammer).
using System;
using System.Security.Cryptography;

namespace BFDX.Cryptography
{
    public class RSAsvr
    {
        private readonly RSACryptoServiceProvider rsa;

        // The key is an RSA public key in .NET XML form.
        public RSAsvr(string publicKey)
        {
            rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(publicKey);
        }

        // SHA-1 is inferred (a 128-byte, 1024-bit signature from the radio).
        public bool VerifySignature(byte[] data, byte[] signature)
        {
            try
            {
                return rsa.VerifyData(data, new SHA1CryptoServiceProvider(), signature);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
