/*
 * Small System.Xml helpers: one builds a document with a declaration and an empty root, the other
 * collects elements under a node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// XML帮助类
    /// </summary>
    public static class XmlDocumentHelper
    {
        /// <summary>
        /// 创建新的XML文档
        /// </summary>
        /// <param name="rootName">根节点名称</param>
        /// <returns>返回新建的XML文档对象</returns>
        public static XmlDocument CreateXmlDocument(string rootName)
        {
            var doc = new XmlDocument();
            // The declaration is appended before the root element, so it comes first in the
            // document.
            doc.AppendChild(doc.CreateNode(XmlNodeType.XmlDeclaration, "", ""));
            doc.AppendChild(doc.CreateElement(rootName));
            return doc;
        }

        /// <summary>
        /// 获取Xml元素列表
        /// </summary>
        /// <param name="node"></param>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public static List<XmlElement> GetXmlElementList(XmlNode node, string xPath)
        {
            // A null or empty xPath selects the node's direct children; otherwise SelectNodes
            // evaluates xPath relative to node.
            var nodeList = !string.IsNullOrEmpty(xPath) ?
                node.SelectNodes(xPath) : node.ChildNodes;
            var returnValue = new List<XmlElement>(nodeList.Count);
            // Each node is cast to XmlElement, so every selected node must be an element. A text
            // or comment child throws InvalidCastException.
            foreach (XmlElement ele in nodeList)
                returnValue.Add(ele);

            return returnValue;
        }
    }
}
