/*
 * Parses dotted version strings such as 1.2.10 into lists of integers and compares them part by
 * part, so 1.10 is greater than 1.9, unlike a plain string comparison. A comparison is decided at
 * the first differing part. When one list runs out first, the longer one counts as greater, so 1.2
 * is less than 1.2.0. VersionExtensions.GetVersion turns a string into a System.Version instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 版本信息数据
    /// </summary>
    public struct VersionData
    {
        /// <summary>
        /// The numeric parts in order; null when the struct is built from a null string or is left
        /// at its default value.
        /// </summary>
        private List<int> _innerData;
        private string _data;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="versionString">版本号</param>
        public VersionData(string versionString)
        {
            _data = versionString;
            if (_data == null)
            {
                _innerData = null;
                return;
            }
            // Empty parts are dropped, so 1..2 parses as 1.2. A non-numeric part makes
            // Convert.ToInt32 throw FormatException.
            var tempArray = _data.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            _innerData = new List<int>(tempArray.Length);
            foreach (var item in tempArray)
                _innerData.Add(Convert.ToInt32(item));
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="v">待转换的数据</param>
        /// <returns></returns>
        public static explicit operator VersionData(string v)
        {
            return new VersionData(v);
        }

        /// <summary>
        /// 更新了版本大于号比较
        /// </summary>
        /// <param name="v1">版本1</param>
        /// <param name="v2">版本2</param>
        /// <returns></returns>
        public static bool operator >(VersionData v1, VersionData v2)
        {
            // Walks v1's parts. If v2 runs out first, v1 has more parts and is greater. Example:
            // 1.2.3 > 1.2 is decided true at i = 2, and 1.3 > 1.2.9 is decided true at i = 1.
            for (int i = 0; i < v1._innerData.Count; i++)
            {
                if (i >= v2._innerData.Count) 
                    return true;

                if (v1._innerData[i] == v2._innerData[i])
                    continue;

                return v1._innerData[i] > v2._innerData[i];
            }
            // Every part of v1 matched, so v1 equals v2 or is a prefix of it; in either case it is
            // not greater.
            return false;
        }

        /// <summary>
        /// 更新了版本大于等于比较
        /// </summary>
        /// <param name="v1">版本1</param>
        /// <param name="v2">版本2</param>
        /// <returns></returns>
        public static bool operator >=(VersionData v1, VersionData v2)
        {
            int i = 0;
            for (; i < v1._innerData.Count; i++)
            {
                if (i >= v2._innerData.Count)
                    return true;

                if (v1._innerData[i] == v2._innerData[i])
                    continue;

                return v1._innerData[i] > v2._innerData[i];
            }

            // After all of v1's parts match, v1 is at least v2 only when both have the same number
            // of parts: 1.2 >= 1.2 is true, while 1.2 >= 1.2.0 is false.
            return i == v2._innerData.Count;
        }

        /// <summary>
        /// 更新了版本小于比较
        /// </summary>
        /// <param name="v1">版本1</param>
        /// <param name="v2">版本2</param>
        /// <returns></returns>
        public static bool operator <(VersionData v1, VersionData v2)
        {
            int i = 0;
            for (; i < v1._innerData.Count; i++)
            {
                if (i >= v2._innerData.Count)
                    return false;

                if (v1._innerData[i] == v2._innerData[i])
                    continue;

                return v1._innerData[i] < v2._innerData[i];
            }
            // A shorter v1 that matches so far is less: 1.2 < 1.2.0 is true, and 1.2 < 1.2 is
            // false.
            return !(i == v2._innerData.Count);
        }

        /// <summary>
        /// 更新了版本小于等于比较
        /// </summary>
        /// <param name="v1">版本1</param>
        /// <param name="v2">版本2</param>
        /// <returns></returns>
        public static bool operator <=(VersionData v1, VersionData v2)
        {
            for (int i = 0; i < v1._innerData.Count; i++)
            {
                if (i >= v2._innerData.Count)
                    return false;

                if (v1._innerData[i] == v2._innerData[i])
                    continue;

                return v1._innerData[i] < v2._innerData[i];
            }
            // v1 is equal to v2 or a prefix of it, so it is less than or equal.
            return true;
        }

        /// <summary>
        /// 转字符串
        /// </summary>
        /// <returns>转成字符串</returns>
        public override string ToString()
        {
            return _data;
        }
    }

    /// <summary>
    /// 版本数据的扩展类
    /// </summary>
    public static class VersionExtensions
    {
        /// <summary>
        /// 获取当前版本号
        /// </summary>
        /// <param name="data">版本号</param>
        /// <returns>当前使用版本</returns>
        public static Version GetVersion(string data)
        {
            // System.Version needs at least a major and a minor part, so a bare number gets .0
            // appended: "5" becomes 5.0. A string that already has a dot is passed on unchanged
            // and must still be valid for Version.
            if(!data.Contains("."))data += ".0";
            return new Version(data);
        }
    }
}
