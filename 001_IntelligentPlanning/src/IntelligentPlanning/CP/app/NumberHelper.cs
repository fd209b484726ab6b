/*
 * Produces a buffer of pseudo-random bytes filled by System.Random.
 */
using System;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 数字帮助类型
    /// </summary>
    public class NumberHelper
    {
        /// <summary>
        /// 生成随机字节
        /// </summary>
        /// <param name="len">字节长度</param>
        /// <returns></returns>
        public static byte[] GetRandomBytes(int len)
        {
            // A zero or negative length returns null rather than an empty array, so callers must
            // check for null.
            if (len <= 0) return null;

            var ran = new Random();
            var buffer = new byte[len];
            ran.NextBytes(buffer);
            return buffer;
        }
    }
}
