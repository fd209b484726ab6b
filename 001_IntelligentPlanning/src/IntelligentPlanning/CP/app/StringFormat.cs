/*
 * String checks and conversions. It has character-class tests that validate input one character at
 * a time, an email test, and reversible hex-byte and Base64 encodings that use a chosen text
 * encoding, defaulting to UTF-8. Two routines turn plain http links in text into HTML anchors, and
 * another strips listed words. The second link routine uses the URL-safe Base64 pair to carry the
 * original address inside a query value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 字符串的常见处理
    /// </summary>
    public static class StringFormat
    {
        /// <summary>
        /// 判断字符串是否为汉字创Regex因子判断
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>True/False</returns>
        public static bool MatchZh(string str)
        {
            // Each character is tested on its own against the range in the pattern, so an empty
            // string passes because the loop never runs. The Regex is rebuilt for every character,
            // but the result is the same as building it once.
            foreach (char item in str)
            {
                Regex reg = new Regex(@"^[一-龥]$");

                if (!reg.IsMatch(item.ToString()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 判断字符串是否为数字创Regex因子判断
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>True/False</returns>
        public static bool MatchNumber(string str)
        {
            // Each character is matched alone, so the + in the pattern has no effect. Only 0 to 9
            // pass, and an empty string returns true.
            Regex reg = new Regex(@"^[0-9]+$");
            foreach (char item in str)
            {
                if (!reg.IsMatch(item.ToString()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 判断字符串是否为数字或字母创Regex因子判断
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>True/False</returns>
        public static bool MatchNumberOrLetter(string str)
        {
            // The same per-character test, accepting ASCII letters and digits; an empty string
            // returns true.
            Regex reg = new Regex(@"^[A-Za-z0-9]+$");
            foreach (char item in str)
            {
                if (!reg.IsMatch(item.ToString()))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 判断字符串是否符合一般规则
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>True/False</returns>
        public static bool MatchCommonReg(string str)
        {
            // As above, but the underscore is also accepted.
            Regex reg = new Regex(@"^[A-Za-z0-9_]+$");
            foreach (char item in str)
            {
                if (!reg.IsMatch(item.ToString()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 匹配邮箱
        /// </summary>
        /// <param name="str">邮箱地址</param>
        /// <returns></returns>
        public static bool MatchEmail(string str)
        {
            // The pattern is anchored, so the whole string has to be an address to pass.
            return Regex.IsMatch(str, @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        /// <summary>
        /// 获取字节字符
        /// </summary>
        /// <param name="source"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetByteString(this string source, Encoding encode = null)
        {
            // BitConverter.ToString writes each byte as two uppercase hex digits joined by
            // hyphens, so with UTF-8 "AB" becomes "41-42".
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            return BitConverter.ToString(en.GetBytes(source));
        }

        /// <summary>
        /// 还原原始字符串
        /// </summary>
        /// <param name="byteString"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetByteStringSource(this string byteString, Encoding encode = null)
        {
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            // Splits on hyphens, drops empty pieces and parses each piece as base 16, so "41-42"
            // becomes "AB" again. A piece that is not hex throws FormatException. The same
            // encoding that produced the bytes must be used here.
            byte[] values = byteString.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToByte(x, 16)).ToArray();
            return en.GetString(values);
        }

        /// <summary>
        /// 获取Base64字符串
        /// </summary>
        /// <param name="source"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetBase64String(this string source, Encoding encode = null)
        {
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            return Convert.ToBase64String(en.GetBytes(source));
        }

        /// <summary>
        /// 获取Base64字符串解密后的原始字符串
        /// </summary>
        /// <param name="base64String"></param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetBase64StringSource(this string base64String, Encoding encode = null)
        {
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            // The input must be valid Base64, padding included, or Convert.FromBase64String throws
            // FormatException.
            return en.GetString(Convert.FromBase64String(base64String));
        }

        /// <summary>
        /// 获取URL安全的Base64字符串
        /// </summary>
        /// <param name="source">源字符串</param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetUrlBase64String(this string source, Encoding encode = null)
        {
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            // Swaps + for - and / for _ so the text can sit in a URL; the = padding is kept.
            return Convert.ToBase64String(en.GetBytes(source)).Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// 获取URL安全的Base64字符串解密后的原始字符串
        /// </summary>
        /// <param name="base64String">base64字符串</param>
        /// <param name="encode"></param>
        /// <returns></returns>
        public static string GetUrlBase64StringSource(this string base64String, Encoding encode = null)
        {
            var en = Encoding.UTF8;
            if (encode != null)
                en = encode;
            // Undoes the two swaps before decoding, so it accepts exactly what GetUrlBase64String
            // produces.
            return en.GetString(Convert.FromBase64String(base64String.Replace('-', '+').Replace('_', '/')));
        }

        /// <summary>
        /// 替换字符串的真实链接
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static string ReplaceLinkForHtml(this string sourceString, string target)
        {
            string pattern = @"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
            string newStr = sourceString;
            int pos = 0;
            while (pos != -1)
            {
                // Candidates are taken from the last http backwards. Replacing text in newStr only
                // shifts what comes after pos. The text before pos is therefore identical in
                // sourceString and newStr, so each pos found in sourceString points at the same
                // place in newStr.
                pos = sourceString.LastIndexOf("http");
                if (pos != -1)
                {
                    int end = pos;
                    // The candidate runs from pos for as long as the characters fit the class in
                    // this pattern.
                    while (end < sourceString.Length && Regex.IsMatch(sourceString[end].ToString(), @"[\w-:./?%&=]"))
                        end++;

                    string link = sourceString.Substring(pos, end - pos);
                    // The span is cut from sourceString whether or not it is accepted. The next
                    // LastIndexOf therefore finds an earlier http, and the loop ends when none is
                    // left. Rejected spans stay unchanged in newStr.
                    sourceString = sourceString.Remove(pos, end - pos);
                    // An accepted link is replaced in newStr by an anchor whose href and visible
                    // text are both the link, with target inserted as given.
                    if (Regex.IsMatch(link, pattern, RegexOptions.IgnoreCase))
                        newStr = newStr.Remove(pos, end - pos).Insert(pos, "<a href=\"" + link + "\" target=\"" + target + "\">" + link + "</a>");
                }
            }

            return newStr;
        }

        /// <summary>
        /// 替换字符串的特定链接
        /// </summary>
        /// <param name="sourceString">来源字符串</param>
        /// <param name="target">目标</param>
        /// <param name="transferUrl">转连地址</param>
        /// <param name="idValue">副键</param>
        /// <param name="idKey">副键Key</param>
        /// <param name="uriKey">Url键</param>
        /// <returns></returns>
        public static string ReplaceLinkForHtml(this string sourceString, string target, string transferUrl, string idValue = null, string idKey = "k", string uriKey = "u")
        {
            string pattern = @"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
            string newStr = sourceString;
            int pos = 0;
            while (pos != -1)
            {
                pos = sourceString.LastIndexOf("http");
                if (pos != -1)
                {
                    int end = pos;
                    while (end < sourceString.Length && Regex.IsMatch(sourceString[end].ToString(), @"[\w-:./?%&=]"))
                        end++;

                    string link = sourceString.Substring(pos, end - pos);
                    sourceString = sourceString.Remove(pos, end - pos);
                    if (Regex.IsMatch(link, pattern, RegexOptions.IgnoreCase))
                    {
                        // Here the href goes through transferUrl as
                        // transferUrl?idKey=idValue&uriKey=<URL-safe Base64 of the link>. The
                        // idKey pair is left out when idValue is null, empty or whitespace.
                        // Example: transferUrl /go with idValue 7 and the default keys gives
                        // /go?k=7&u=... The anchor text stays the original link.
                        string linkHead = transferUrl + "?";
                        if (!string.IsNullOrWhiteSpace(idValue))
                            linkHead += idKey + "=" + idValue + "&";
                        string linkEnd = linkHead + uriKey + "=" + GetUrlBase64String(link);
                        newStr = newStr.Remove(pos, end - pos).Insert(pos, "<a href=\"" + linkEnd + "\" target=\"" + target + "\">" + link + "</a>");
                    }
                }
            }

            return newStr;
        }

        /// <summary>
        /// 替换掉字符串的黑名单
        /// </summary>
        /// <param name="sourceString"></param>
        /// <param name="blackList"></param>
        /// <param name="replaceMent"></param>
        /// <returns></returns>
        public static string ReplaceBlackWorld(this string sourceString, List<string> blackList, string replaceMent = "")
        {
            // A null list returns the input unchanged. The words are applied in list order, each
            // to the text left by the previous one.
            if (blackList == null) return sourceString;

            foreach (var item in blackList)
            {
                string temp = replaceMent;
                // When the replacement equals the word ignoring case, the word is removed instead
                // of being replaced by itself.
                if (replaceMent != null && replaceMent.ToLower() == item.ToLower())
                    temp = "";

                string pattern = "http://" + item + @"(/[\w- ./?%&=]*)?";
                sourceString = Regex.Replace(sourceString, pattern, temp, RegexOptions.IgnoreCase);
                sourceString = Regex.Replace(sourceString, item, temp, RegexOptions.IgnoreCase);
            }
            return sourceString;
        }
    }
}
