using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace IntelligentPlanning
{
    /// <summary>
    /// 压缩帮助类
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 解压服务器返回的 gzip 文本：Base64 字符串 -> gzip 字节 -> UTF-8 文本
        /// </summary>
        /// <param name="value">Base64 编码的 gzip 数据</param>
        /// <returns>解压后的文本</returns>
        public static string GZipDecompressString(string value)
        {
            byte[] data = Convert.FromBase64String(value);
            using (MemoryStream input = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
