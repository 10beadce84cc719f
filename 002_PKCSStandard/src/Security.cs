/*
 * Decodes a Base64 string and decrypts it with DES, using the provider's default mode and padding
 * with a fixed key and IV, and returns the plaintext as UTF-8 text.
 */
namespace PKCS_Standard
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    public class Security
    {
        public string securityProvider(string str)
        {

            MemoryStream memoryStream = null;
            try
            {

                // DES needs an 8-byte IV and an 8-byte key, and the key string here is eight ASCII
                // characters, so its UTF-8 encoding gives exactly 8 bytes.
                byte[] IV = { 12, 27, 43, 19, 57, 36, 08, 27 };
                string encryptKey = "CHANGEME";
                byte[] key = Encoding.UTF8.GetBytes(encryptKey);
                byte[] byteInput = Convert.FromBase64String(str);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                memoryStream = new MemoryStream();
                ICryptoTransform desencrypt = des.CreateDecryptor(key, IV);
                CryptoStream cryptostream = new CryptoStream(memoryStream, desencrypt, CryptoStreamMode.Write);
                cryptostream.Write(byteInput, 0, byteInput.Length);
                // Processes the last block and removes padding, so the memory stream then holds
                // the complete plaintext.
                cryptostream.FlushFinalBlock();
            }
            catch (Exception)
            {
            }
            Encoding encoding = Encoding.UTF8;
            // Turns the bytes the decryptor wrote into the memory stream into UTF-8 text.
            return encoding.GetString(memoryStream.ToArray());
        }
    }
}
