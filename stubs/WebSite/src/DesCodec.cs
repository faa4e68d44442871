// Stands in for the author's web service: the DES/Base64 codec the program uses for the password it
// sends and keeps (006 EncryptString: DES, key and IV the same 8 ASCII characters, Base64 text).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CYVEREX.Stubs.WebSite
{
    public static class DesCodec
    {
        private const string Key = "CHANGEME";

        public static string Encode(string text)
        {
            byte[] key = Encoding.ASCII.GetBytes(Key);
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            using (MemoryStream output = new MemoryStream())
            {
                using (CryptoStream crypto = new CryptoStream(output, des.CreateEncryptor(key, key), CryptoStreamMode.Write))
                using (StreamWriter writer = new StreamWriter(crypto))
                    writer.Write(text);
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>
        /// The plain text of an encoded password, or null when the text is not one (the guest
        /// login sends its password plain).
        /// </summary>
        public static string Decode(string text)
        {
            try
            {
                byte[] data = Convert.FromBase64String(text);
                if (data.Length == 0 || data.Length % 8 != 0) return null;
                byte[] key = Encoding.ASCII.GetBytes(Key);
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                using (CryptoStream crypto = new CryptoStream(new MemoryStream(data), des.CreateDecryptor(key, key), CryptoStreamMode.Read))
                using (StreamReader reader = new StreamReader(crypto))
                    return reader.ReadToEnd();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The password as the user typed it: decoded when it arrives encoded, else as sent.
        /// </summary>
        public static string Plain(string password)
        {
            if (string.IsNullOrEmpty(password)) return "";
            return Decode(password) ?? password;
        }
    }
}
