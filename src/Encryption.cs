using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES encryption of the save files, keyed by a passphrase (the device identifier), with a MAC so
/// that Decrypt gives an empty string for text it cannot read: a foreign or damaged file loads as
/// no data.
/// </summary>
public class Encryption
{
    private const int IV_SIZE = 16;
    private const int MAC_SIZE = 32;

    private static byte[] KeyOf(string passphrase)
    {
        return SHA256.HashData(Encoding.UTF8.GetBytes(passphrase));
    }

    public string Encrypt(string plainText, string passphrase)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = KeyOf(passphrase);
            byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), aes.IV);
            byte[] sealedData = new byte[IV_SIZE + data.Length];
            aes.IV.CopyTo(sealedData, 0);
            data.CopyTo(sealedData, IV_SIZE);
            byte[] mac = HMACSHA256.HashData(aes.Key, sealedData);
            byte[] result = new byte[sealedData.Length + MAC_SIZE];
            sealedData.CopyTo(result, 0);
            mac.CopyTo(result, sealedData.Length);
            return Convert.ToBase64String(result);
        }
    }

    public string Decrypt(string cipherText, string passphrase)
    {
        try
        {
            byte[] all = Convert.FromBase64String(cipherText);
            byte[] key = KeyOf(passphrase);
            ReadOnlySpan<byte> sealedData = new ReadOnlySpan<byte>(all, 0, all.Length - MAC_SIZE);
            if (!CryptographicOperations.FixedTimeEquals(HMACSHA256.HashData(key, sealedData), new ReadOnlySpan<byte>(all, all.Length - MAC_SIZE, MAC_SIZE)))
            {
                return string.Empty;
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                return Encoding.UTF8.GetString(aes.DecryptCbc(sealedData.Slice(IV_SIZE), sealedData.Slice(0, IV_SIZE)));
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
