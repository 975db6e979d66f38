using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DorroVo
{
    /// <summary>
    /// AES encryption of short texts such as PINs, keyed from a key string. The Base64 text holds a
    /// random IV, the cipher text and an HMAC over both, so text that Encrypt did not make with the
    /// same key fails to decrypt.
    /// </summary>
    public static class CryptUtility
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("DorroVo.CryptUtility");

        public static string Encrypt(string text, string key)
        {
            byte[] aesKey, macKey;
            DeriveKeys(key, out aesKey, out macKey);
            using (Aes aes = Aes.Create())
            using (var output = new MemoryStream())
            {
                aes.Key = aesKey;
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    crypto.Write(plain, 0, plain.Length);
                }
                byte[] data = output.ToArray();
                using (var hmac = new HMACSHA256(macKey))
                    return Convert.ToBase64String(data.Concat(hmac.ComputeHash(data)).ToArray());
            }
        }

        public static string Decrypt(string text, string key)
        {
            byte[] aesKey, macKey;
            DeriveKeys(key, out aesKey, out macKey);
            byte[] all = Convert.FromBase64String(text);
            if (all.Length < 48)
                throw new CryptographicException("The text was not encrypted here");
            byte[] data = all.Take(all.Length - 32).ToArray();
            using (var hmac = new HMACSHA256(macKey))
            {
                if (!hmac.ComputeHash(data).SequenceEqual(all.Skip(data.Length)))
                    throw new CryptographicException("The text was not encrypted here with this key");
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
            }
        }

        private static void DeriveKeys(string key, out byte[] aesKey, out byte[] macKey)
        {
            using (var kdf = new Rfc2898DeriveBytes(key, Salt, 10000))
            {
                aesKey = kdf.GetBytes(32);
                macKey = kdf.GetBytes(32);
            }
        }
    }
}
