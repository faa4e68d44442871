/*
 * Encrypts and decrypts strings with DES as extension methods, using a fixed key and IV. DESEncode
 * encrypts the string's text and returns Base64, and DESDecode reverses this. Only text encoded
 * with the same constants decodes correctly.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Web;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 加密字符串
    /// </summary>
    public static class EncryptString
    {
        /// <summary>
        /// The ASCII bytes of these constants serve as the DES key and IV, which DES requires to be
        /// 8 bytes each.
        /// </summary>
        private const string KEY_64 = "CHANGEME"; //注意了，是8个字符，可自己改
        private const string IV_64 = "CHANGEME";  //注意了，是8个字符，可自己改

        /// <summary> 
        /// DES加密字符串 
        /// </summary> 
        /// <param name="data">待加密的字符串</param> 
        /// <returns>加密后的字符串</returns> 
        public static string DESEncode(this string data)
        {
            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            int i = cryptoProvider.KeySize;
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);
            StreamWriter sw = new StreamWriter(cst);
            // StreamWriter encodes the text as UTF-8, and the StreamReader in DESDecode reads it
            // back the same way.
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock writes the padded last block. Without it the ciphertext would be cut
            // short and would not decrypt.
            cst.FlushFinalBlock();
            sw.Flush();

            // GetBuffer can be longer than the data written, so only ms.Length bytes are encoded.
            string strResult = System.Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);


            return strResult;
        }

        /// <summary> 
        /// DES解密字符串 
        /// </summary> 
        /// <param name="data">待解密的字符串</param> 
        /// <returns>解密后的字符串</returns> 
        public static string DESDecode(this string data)
        {


            byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);


            byte[] byEnc;
            try
            {
                byEnc = System.Convert.FromBase64String(data);
            }
            catch
            {
                // Input that is not Base64 returns null. Decryption errors after this point reach
                // the caller.
                return null;
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            string strResult = sr.ReadToEnd();
            return strResult;
        }




    }

    

}
