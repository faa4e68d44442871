/*
 * Converts strings and whole files to and from Base64 text. The string methods turn text into
 * bytes with Encoding.Default and back, so a round trip only matches when both sides use the same
 * default encoding. The file methods read the whole input into memory, convert it in one call and
 * then write the result. An output file is written only when reading and conversion both succeed.
 * Failures are swallowed: the string methods return an empty string and the file methods just
 * return.
 */
using System;
using System.Text;
using System.IO;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 字符串加密和解密的类
    /// 在使用之前，先将本类实例化
    /// </summary>
    public class BASE64
    {
        /// <summary>
        /// 构造函数，默认不进行任何变换
        /// </summary>
        public BASE64()
        {
        }
        /// <summary>
        /// 将指定的字符串使用IBASE64算法解密
        /// </summary>
        /// <param name="sInputString">输入的字符串</param>
        /// <returns>解密后的字符串</returns>
        public string DecryptString(string sInputString)
        {
            char[] tmpArray = sInputString.ToCharArray();
            try
            {
                // Malformed Base64 throws FormatException and is turned into an empty string, so a
                // caller cannot tell bad input apart from an encoded empty string.
                byte[] ba = System.Convert.FromBase64String(sInputString);
                return System.Text.Encoding.Default.GetString(ba);
            }
            catch (System.ArgumentNullException e)
            {
                return "";
            }
            catch (System.FormatException ex)
            {
                return "";
            }
        }
        /// <summary>
        /// 将指定的字符串使用IBASE64算法加密
        /// </summary>
        /// <param name="sInputString">输入的字符串</param>
        /// <returns>加密后的字符串</returns>
        public string EncryptString(string sInputString)
        {
            // Encoding.Default must match the encoding DecryptString uses, because the Base64 text
            // carries raw bytes, not characters.
            byte[] ba = System.Text.Encoding.Default.GetBytes(sInputString);

            try
            {
                string st = System.Convert.ToBase64String(ba, 0, ba.Length);
                return st;
            }
            catch (System.ArgumentNullException e)
            {
                return "";
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                return "";
            }
        }
        /// <summary>
        /// 根据指定的方式解密文件
        /// </summary>
        /// <param name="sInputFilename">被解密的文件</param>
        /// <param name="sOutputFilename">解密后的文件名</param>
        public void DecryptFile(string sInputFilename, string sOutputFilename)
        {
            System.IO.StreamReader sr;
            char[] ca;
            try
            {
                // The input is read as ASCII. Base64 characters are all ASCII, so there is one
                // char per byte, and an array sized to the byte length holds the whole file.
                sr = new StreamReader(sInputFilename, System.Text.Encoding.ASCII);
                ca = new char[sr.BaseStream.Length - 1 + 1];
                sr.Read(ca, 0, System.Convert.ToInt32(sr.BaseStream.Length));
                sr.Close();
            }
            catch
            {
                // Any read failure, such as a missing file, returns without creating the output.
                return;
            }


            byte[] ba;
            try
            {
                // A file that is not valid Base64 stops here, before any output file is created.
                ba = Convert.FromBase64CharArray(ca, 0, ca.Length);
            }
            catch (System.ArgumentNullException e)
            {
                return;
            }
            catch (System.FormatException ex)
            {
                return;
            }

            try
            {
                // FileMode.Create replaces an existing output file. Write errors are ignored.
                FileStream fs = new FileStream(sOutputFilename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(ba, 0, ba.Length);
                fs.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 根据指定的方式加密文件
        /// </summary>
        /// <param name="sInputFilename">被加密的文件</param>
        /// <param name="sOutputFilename">加密后的文件名</param>
        public void EncryptFile(string sInputFilename, string sOutputFilename)
        {
            FileStream fs;
            byte[] ba;
            long lBytesRead;
            try
            {
                // The whole file is loaded into one array, so its length must fit in an Int32.
                fs = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
                ba = new byte[System.Convert.ToInt32(fs.Length - 1) + 1];
                lBytesRead = fs.Read(ba, 0, System.Convert.ToInt32(fs.Length));
                fs.Close();
            }
            catch
            {
                return;
            }

            // Base64 output is four chars for every three bytes, rounded up to a multiple of four.
            // Example: 10 bytes gives 13.33, which truncates to 13, then 13 + 4 - 1 = 16 chars.
            long lSize = (long)(1.3333333333333333 * ba.Length);
            if (lSize % 4 != 0)
            {
                lSize = lSize + 4 - lSize % 4;
            }

            char[] ca = new char[System.Convert.ToInt32(lSize) - 1 + 1];

            try
            {
                // Fills ca from index 0. An array shorter than the encoded length throws
                // ArgumentOutOfRangeException, and nothing is written.
                Convert.ToBase64CharArray(ba, 0, ba.Length, ca, 0);
            }
            catch (System.ArgumentNullException e)
            {
                return;
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                return;
            }

            try
            {
                // The chars are written as ASCII, one byte each, which is the layout DecryptFile
                // reads back.
                StreamWriter sw = new StreamWriter(sOutputFilename, false, System.Text.Encoding.ASCII);
                sw.Write(ca);
                sw.Close();
            }
            catch
            {
            }
        }
    }

}
