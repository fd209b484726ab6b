/*
 * Reads and writes settings stored as a tree of XML elements and attributes in one file. Every
 * public accessor locks the instance, loads the file on first use and walks a path of element
 * names from the root. Any missing element on that path is created, so even a read can add empty
 * elements to the in-memory tree. Writes change the tree and, when autoSave is on, call Save,
 * which writes the whole tree on a background thread that waits for the same lock. The typed
 * getters convert the stored text according to the runtime type of the default value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using System.Web;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 用于管理Attribute Element信息
    /// </summary>
    public class SettingManager
    {
        #region 成员变量

        /// <summary>
        /// The loaded root element; it stays null until the first accessor calls InitSettingXml.
        /// </summary>
        private XElement _xml;
        private string _path;
        /// <summary>
        /// When false, changes stay in memory until Save is called explicitly.
        /// </summary>
        private bool _autoSave = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">xml文件地址</param>
        /// <param name="autoSave">自动保存</param>
        public SettingManager(string path, bool autoSave = true)
        {
            _path = path;
            _autoSave = autoSave;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="key">属性名</param>
        /// <param name="path">属性所属元素路径</param>
        /// <returns>属性值</returns>
        public string GetAttributeValue(string key, params string[] path)
        {
            lock (this)
            {
                // The lazy load runs inside the lock, so concurrent first calls load the file only
                // once.
                if (_xml == null) InitSettingXml();

                XElement ele = GetElement(path);
                // A missing attribute gives null, which the typed overload turns into its default
                // value.
                return ele.Attribute(key) != null ? ele.Attribute(key).Value : null;
            }
        }
        /// <summary>
        /// 获取属性的值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="key">属性名</param>
        /// <param name="defaultValue">默认值</param>
        /// <param name="path">属性所属元素路径</param>
        /// <returns>属性值</returns>
        public T GetAttributeValue<T>(string key, T defaultValue, params string[] path)
        {
            string value = GetAttributeValue(key, path);
            if (value == null) return defaultValue;

            // The conversion is chosen from the runtime type of defaultValue: int, double, float
            // and bool are parsed, and anything else returns the raw string. Example:
            // GetAttributeValue("Width", 800, "Main") with Width="1024" returns 1024. Text that
            // does not parse, including an empty attribute, throws FormatException. A T outside
            // these types fails the final cast unless it is string or object.
            return (T)((defaultValue is int) ? Convert.ToInt32(value) :
                   (defaultValue is double) ? Convert.ToDouble(value) :
                   (defaultValue is float) ? Convert.ToSingle(value) :
                   (defaultValue is bool) ? Convert.ToBoolean(Convert.ToBoolean(value) ? 1 : 0) :
                   (object)value);
        }
        #endregion

        #region 元素


        /// <summary>
        /// 获取元素值
        /// </summary>
        /// <param name="path">元素路径</param>
        /// <returns>元素值</returns>
        public string GetElementValue(params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();
                return GetElement(path).Value;
            }
        }
        /// <summary>
        /// 获取元素值
        /// </summary>
        /// <typeparam name="T">元素值类型</typeparam>
        /// <param name="defaultValue">默认值</param>
        /// <param name="path">元素路径</param>
        /// <returns>元素值</returns>
        public T GetElementValue<T>(T defaultValue, params string[] path)
        {
            string value = GetElementValue(path);
            // Unlike the attribute overload, an empty or whitespace-only element value also falls
            // back to the default.
            if (string.IsNullOrWhiteSpace(value)) return defaultValue;

            return (T)((defaultValue is int) ? Convert.ToInt32(value) :
                   (defaultValue is double) ? Convert.ToDouble(value) :
                   (defaultValue is float) ? Convert.ToSingle(value) :
                   (defaultValue is bool) ? Convert.ToBoolean(Convert.ToBoolean(value) ? 1 : 0) :
                   (object)value);
        }

        #endregion

        #region 设置值

        /// <summary>
        /// 设置属性值
        /// </summary>
        /// <param name="key">属性名称</param>
        /// <param name="value">属性值</param>
        /// <param name="path">属性所属元素路径</param>
        public void SetAttributeValue(string key, string value, params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();

                // GetElement creates any missing element on the path, so setting a value on a new
                // path builds that path.
                XElement ele = GetElement(path);
                if (ele.Attribute(key) != null)
                    ele.Attribute(key).Value = value;
                else
                    ele.Add(new XAttribute(key, value));

                // Save is started while this lock is still held, but InnerSave needs the same
                // lock, so the file write can only begin after this method returns.
                if (!_autoSave) return;
                Save();
            }
        }
        /// <summary>
        /// 设置元素值
        /// </summary>
        /// <param name="value">元素值</param>
        /// <param name="path">元素路径</param>
        public void SetElementValue(string value, params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();

                XElement ele = GetElement(path);
                ele.Value = value;

                if (!_autoSave) return;
                Save();
            }
        }

        #endregion

        #region 移除

        /// <summary>
        /// 移除属性
        /// </summary>
        /// <param name="key">属性名</param>
        /// <param name="path">属性所属元素路径</param>
        public void RemoveAttribute(string key, params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();

                XElement ele = GetElement(path);
                ele.Attribute(key).Remove();

                if (!_autoSave) return;
                Save();
            }
        }
        /// <summary>
        /// 移除元素
        /// </summary>
        /// <param name="path">元素路径</param>
        public void RemoveElement(params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();

                XElement ele = GetElement(path);
                // The element at the end of the path is removed together with its children.
                // Because GetElement creates missing elements, a path that did not exist is first
                // created and then removed.
                ele.Remove();

                if (!_autoSave) return;
                Save();
            }
        }

        #endregion

        /// <summary>
        /// 获取元素名列表
        /// </summary>
        /// <param name="path">节点路径</param>
        /// <returns>元素名列表</returns>
        public List<string> GetElementNames(params string[] path)
        {
            lock (this)
            {
                if (_xml == null) InitSettingXml();

                // Returns the names of the direct child elements in document order, with
                // duplicates included.
                return GetElement(path).Elements().Select(x => x.Name.ToString()).ToList();
            }
        }

        #region 私有方法

        /// <summary>
        /// 获取节点
        /// </summary>
        /// <param name="paths">节点路径</param>
        /// <returns>Element节点</returns>
        private XElement GetElement(params string[] paths)
        {
            // Every caller loads _xml before calling this, so none of them reaches this branch.
            if (_xml == null) return null;

            XElement ele = _xml;
            // A null path array returns the root. An empty array does too, because the loop then
            // runs zero times.
            if (paths == null) return ele;
            foreach (var path in paths)
            {
                // Element matches direct children by name only. Each missing step is appended, so
                // the path a, b, c under an empty root creates a/b/c below it.
                var temp = ele.Element(path);
                if (temp == null)
                {
                    temp = new XElement(path);
                    ele.Add(temp);
                }
                ele = temp;
            }
            return ele;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="path">路径</param>
        private void CreateFolder(string path)
        {
            // Keeps the text up to and including the last backslash as the directory, so
            // C:\data\set.xml gives C:\data\. A path with no backslash creates nothing.
            int pos = path.LastIndexOf("\\");
            if (pos == -1) return;

            if (pos != path.Length - 1)
                path = path.Substring(0, pos + 1);

            if (Directory.Exists(path)) return;

            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        private void InitSettingXml()
        {
            if (File.Exists(_path))
            {
                try
                {
                    // The stream is closed by the using block before the catch below can delete
                    // the file.
                    using (Stream readStream = File.Open(_path, FileMode.Open))
                    {
                        _xml = XElement.Load(readStream);
                    }
                }
                catch
                {
                    // A file that cannot be opened or parsed is deleted and replaced by an empty
                    // Setting root. Its old contents are then gone, and the next save writes only
                    // the new tree.
                    File.Delete(_path);
                    _xml = new XElement("Setting");
                }
            }
            else
            {
                _xml = new XElement("Setting");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
            // BeginInvoke queues InnerSave on a thread-pool thread and returns at once, so the
            // caller neither waits for the write nor sees its errors.
            new Action(InnerSave).BeginInvoke(null, null);
        }

        private void InnerSave()
        {
            lock (this)
            {
                // The whole tree is serialized under the lock, so no other accessor can change it
                // while it is written; the target directory is created first if it does not exist.
                CreateFolder(_path);
                FileSystem.SaveSafeFileForString(_xml.ToString(), _path, null);
            }
        }

        public override string ToString()
        {
            if (_xml == null)
                InitSettingXml();
            return _xml.ToString();
        }
        #endregion
    }


}
