using System.Collections.Generic;
using System.Linq;
using DM037_V2.Model;

// The DMR encryption key lists: type 0 = export (list A), 5 = original (list B), 6 = air interface (list C).
public sealed class DmrKeyHelper
{
    private readonly RadioDataHelper codec = new RadioDataHelper();

    // A new key gets a random value and is hidden (the editor's show/hide button makes a fresh one visible).
    // Key lengths are inferred: 10 characters (export letters and digits, original hex), 64 hex digits on the air interface.
    public DBT_DMR_ENCRYPT_KEY_T CreateEncryptKey(RadioCodeplug codeplug, int encryptType)
    {
        IList<DBT_DMR_ENCRYPT_KEY_T> keys = GetKeys(codeplug, encryptType);
        // The value buffer gets length + 1 bytes. The copy fills only length bytes, so the last
        // byte stays zero.
        byte length = (byte)(encryptType == 6 ? 64 : 10);
        // Only type 0 uses letters. Every other type goes through GenerateRandomDigits.
        string value = encryptType == 0 ? codec.GenerateRandomLetters(length) : codec.GenerateRandomDigits(length);
        // Key numbers are passed to NextId lowered by one, and the result is raised by one again.
        int number = 1 + TableIds.NextId(keys.Select(key => key.ucKeyNumber - 1));
        DBT_DMR_ENCRYPT_KEY_T newKey = new DBT_DMR_ENCRYPT_KEY_T
        {
            ucKeyId = (byte)TableIds.NextId(keys.Select(key => (int)key.ucKeyId)),
            ucKeyNumber = (byte)number,
            ucKeyAlias = codec.EncodeUnicodeString("Key " + number, 34),
            ifHide = true,
            ucKeyLen = length,
            ucKeyValue = new byte[length + 1],
            ucEncryptType = (byte)encryptType,
            ucReserve = new byte[2],
        };
        codec.EncodeAsciiFixed(value, length).CopyTo(newKey.ucKeyValue, 0);
        return newKey;
    }

    public bool IsEncryptKeyUsed(RadioCodeplug codeplug, byte encryptType, byte keyId)
    {
        return codeplug.GetChannels().Any(channel => UsesKey(channel, encryptType, keyId));
    }

    // Deletes the key; channels that used it are left without a key (0x20, as a new channel has).
    public void DeleteEncryptKey(RadioCodeplug codeplug, IList<DBT_DMR_ENCRYPT_KEY_T> keys, byte keyId)
    {
        for (int i = 0; i < keys.Count; i++)
        {
            if (keys[i].ucKeyId != keyId)
            {
                continue;
            }
            // The type is read before RemoveAt, because after removal index i refers to the next
            // key.
            byte encryptType = keys[i].ucEncryptType;
            keys.RemoveAt(i);
            for (int j = 0; j < codeplug.GetChannels().Count; j++)
            {
                DBT_CHANNEL channel = codeplug.GetChannels()[j];
                if (UsesKey(channel, encryptType, keyId))
                {
                    channel.tDigital.ucEncryptKeyId = 0x20;
                    // The changed channel is stored back at index j before ReplaceChannel is
                    // called.
                    codeplug.GetChannels()[j] = channel;
                    codec.ReplaceChannel(channel, codeplug);
                }
            }
            // Only the first key with this id is removed.
            return;
        }
    }

    public bool IsKeyNumberUsed(IList<DBT_DMR_ENCRYPT_KEY_T> keys, byte keyNumber)
    {
        return keys.Any(key => key.ucKeyNumber == keyNumber);
    }

    public bool IsKeyAliasUsed(IList<DBT_DMR_ENCRYPT_KEY_T> keys, byte[] keyAlias)
    {
        string alias = codec.DecodeUnicodeString(keyAlias);
        return keys.Any(key => codec.DecodeUnicodeString(key.ucKeyAlias) == alias);
    }

    public void ReplaceEncryptKey(DBT_DMR_ENCRYPT_KEY_T oldKey, DBT_DMR_ENCRYPT_KEY_T newKey, IList<DBT_DMR_ENCRYPT_KEY_T> keys)
    {
        for (int i = 0; i < keys.Count; i++)
        {
            if (keys[i].ucKeyId == oldKey.ucKeyId)
            {
                keys[i] = newKey;
                return;
            }
        }
    }

    /// <summary>
    /// Any type other than 5 or 6 maps to list A.
    /// </summary>
    private static IList<DBT_DMR_ENCRYPT_KEY_T> GetKeys(RadioCodeplug codeplug, int encryptType)
    {
        return encryptType == 5 ? codeplug.GetDmrEncryptKeyListB() : encryptType == 6 ? codeplug.GetDmrEncryptKeyListC() : codeplug.GetDmrEncryptKeyListA();
    }

    private static bool UsesKey(DBT_CHANNEL channel, byte encryptType, byte keyId)
    {
        // A match needs encryption on, the same type and the same key id, because key ids repeat
        // across the three lists.
        return channel.tDigital.ubEncrypt && channel.tDigital.ueEncryptType == encryptType && channel.tDigital.ucEncryptKeyId == keyId;
    }
}
