/*
 * Saves text through a temporary ".tmp" sibling and reads files back with recovery. A save writes
 * the temp file completely, deletes the target, then renames the temp into place. Each Read*
 * method first promotes a leftover temp file when the target is missing. If parsing or reading
 * fails, it deletes the target and returns null, so the next read sees no file. TempSuffi is
 * shared mutable state, and writers and readers must agree on it for recovery to work.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    public static class FileSystem
    {
        /// <summary>
        /// Suffix appended to a target path to name its temporary copy. It is initialised to
        /// ".tmp".
        /// </summary>
        public static String TempSuffi { get; set; }
        static FileSystem()
        {
            TempSuffi = ".tmp";
        }
        /// <summary>
        /// Creates the directory portion of a path that uses backslashes. For "C:\a\b.xml" it
        /// creates "C:\a\", and a path ending in "\" is taken as a directory itself. A path with no
        /// backslash is ignored.
        /// </summary>
        public static void CreateFileFolder(String path)
        {
            int index = path.LastIndexOf("\\");
            if (index == -1) return;
            if (index != path.Length - 1) path = path.Substring(0, index + 1);
            if (Directory.Exists(path)) return;
            Directory.CreateDirectory(path);
        }
        //保证数据被安全存储，然后才结束这个方法，同于保护磁盘中数据不发生紊乱发生信息丢失
        public static void SaveSafeFileForString(String data, String path, Encoding encode = null)
        {
            //确保文件夹存在
            CreateFileFolder(path);
            // The target is deleted only after the temp file is fully written. After a crash only
            // the .tmp copy is left, and the Read* methods recover from that.
            String tempPath = path + TempSuffi;
            // false overwrites any temp file left behind by an earlier interrupted save. UTF-8 is
            // the default encoding.
            using (StreamWriter sw = new StreamWriter(tempPath, false, encode == null ? Encoding.UTF8 : encode))
            {
                sw.Write(data);
            }
            File.Delete(path);
            // If the target still exists after the delete, the method returns and the fully
            // written temp file is left in place.
            if (File.Exists(path)) return;
            File.Move(tempPath, path);
        }
        public static XmlDocument ReadXmlDocumentWithSafe(String path, Encoding encode = null)
        {
            // Recovery step: a missing target with an existing temp file means a save stopped
            // between delete and rename, so the temp copy is promoted.
            if (!File.Exists(path))
            {
                String temp = path + TempSuffi;
                if (File.Exists(temp)) File.Move(temp, path);
            }
            if (!File.Exists(path)) return null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                return doc;
            }
            catch
            {
                // A document that fails to load is deleted, so later reads return null instead of
                // failing again.
                File.Delete(path);
                return null;
            }
        }
        /// <summary>
        /// Declared as an extension on string, so it can be called as path.ReadXElementWithSafe().
        /// </summary>
        public static XElement ReadXElementWithSafe(this String path, Encoding encode = null)
        {
            if (!File.Exists(path))
            {
                String temp = path + TempSuffi;
                if (File.Exists(temp)) File.Move(temp, path);
            }
            if (!File.Exists(path)) return null;
            try
            {
                return XElement.Load(path);
            }
            catch
            {
                File.Delete(path);
                return null;
            }
        }
        /// <summary>
        /// Same recovery and delete-on-failure sequence as the XML readers, but returns the raw
        /// text.
        /// </summary>
        public static String ReadStringWithSafe(String path, Encoding encode = null)
        {
            if (!File.Exists(path))
            {
                String temp = path + TempSuffi;
                if (File.Exists(temp)) File.Move(temp, path);
            }
            if (!File.Exists(path)) return null;
            try
            {
                // Decodes with the given encoding, or UTF-8 when none is passed.
                StreamReader sr = new StreamReader(path, encode == null ? Encoding.UTF8 : encode);
                String data = sr.ReadToEnd();
                sr.Dispose();
                return data;
            }
            catch
            {
                File.Delete(path);
                return null;
            }
        }
    }
}
