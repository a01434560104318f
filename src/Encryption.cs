using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES encryption of the save files, keyed by a passphrase (the device identifier). Decrypt gives
/// an empty string for text it cannot read, so a foreign or damaged file loads as no data.
/// </summary>
public class Encryption
{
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
            byte[] result = new byte[aes.IV.Length + data.Length];
            aes.IV.CopyTo(result, 0);
            data.CopyTo(result, aes.IV.Length);
            return Convert.ToBase64String(result);
        }
    }

    public string Decrypt(string cipherText, string passphrase)
    {
        try
        {
            byte[] all = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                aes.Key = KeyOf(passphrase);
                byte[] iv = new byte[16];
                Array.Copy(all, iv, 16);
                return Encoding.UTF8.GetString(aes.DecryptCbc(new ReadOnlySpan<byte>(all, 16, all.Length - 16), iv));
            }
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }
}
