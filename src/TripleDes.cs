using System;
using System.Security.Cryptography;
using System.Text;

namespace ClamClient
{
    public static class TripleDes
    {
        // cipherText is base64; the key is the MD5 of its UTF-8 bytes when useHashing
        public static string Decrypt(string cipherText, string key, bool useHashing)
        {
            byte[] cipherbytes = Convert.FromBase64String(cipherText);
            byte[] keybytes = Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (MD5 md5 = MD5.Create())
                {
                    keybytes = md5.ComputeHash(keybytes);
                }
            }
            using (TripleDES tdes = TripleDES.Create())
            {
                tdes.Key = keybytes;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform decryptor = tdes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherbytes, 0, cipherbytes.Length));
                }
            }
        }
    }
}
