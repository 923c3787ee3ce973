using System.Security.Cryptography;

// The maker's licence check stays in force and refuses: no key exists for the radio's signature, and none is made.
public static class LicenseCheck
{
    private static byte[] challenge = new byte[0];

    public static byte[] GetChallenge()
    {
        challenge = new byte[16];
        using (RandomNumberGenerator random = RandomNumberGenerator.Create())
        {
            random.GetBytes(challenge);
        }
        return challenge;
    }

    public static byte[] GetExpectedData()
    {
        return challenge;
    }

    public static bool IsTrustedSignature(byte[] signature)
    {
        return false;
    }

    public static bool ees()
    {
        return false;
    }
}
