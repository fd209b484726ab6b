/*
 * Hashes strings with MD5 and turns the digest into hex text. Two helpers keep only 16 hex
 * characters from the middle of the digest and differ only in letter case. A third returns all 32
 * characters in a case chosen by its format argument. Each call creates its own hash object, so no
 * state is shared.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;


namespace melrinix.Tool
{
    public class MD5Utils
    {
        /// <summary>
        /// MD5加密-16位(大写)
        /// </summary>
        /// <param name="ConvertString">加密对象</param>
        /// <returns></returns>
        public static string GetMd5Small(string ConvertString)
        {
            // ComputeHash yields 16 bytes. BitConverter.ToString(…, 4, 8) formats bytes 4 to 11 as
            // uppercase "XX-XX-…" (23 characters), and removing the dashes leaves 16 uppercase hex
            // digits. The input bytes come from Encoding.Default, reached through UTF8Encoding.
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(UTF8Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            return t2;
        }

        /// <summary>
        /// MD5加密-16位(小写)
        /// </summary>
        /// <param name="ConvertString">加密对象</param>
        /// <returns></returns>
        public static string GetMd5Capital(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(UTF8Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            // This gives the same 16 characters as GetMd5Small, lowered. 登录验证 sends this form.
            t2 = t2.ToLower();
            return t2;
        }
        /// <summary>
        /// md5加密
        /// </summary>
        /// <param name="str"></param>
        /// <param name="x">大/小写标示</param>
        /// <returns></returns>
        public static string UserMd5(string str, string x)
        {
            string pwd = "";
            MD5 md5 = MD5.Create();//实例化一个md5对像
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　
            byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符 
                pwd = pwd + s[i].ToString(x).PadLeft(2, '0');
            }
            return pwd;
        }

    }
}
