/*
 * Keeps schedule records in an XmlDocument held in memory and bound to a file by Open, which must
 * be called first. Insert and Remove change the document and write all of it back to that file
 * each time. GetComponent turns the nodes that an XPath selects into RecordSchedule values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml;

namespace SafetyGuard
{
    /// <summary>
    /// 定时录像的XML文件
    /// </summary>
    public class XML
    {
        private XmlDocument _document = new XmlDocument();
        private string _file;

        /// <summary>
        /// 打开文件，不存在时建立空的catalog
        /// </summary>
        public void Open(string file)
        {
            _file = file;
            if (File.Exists(file))
            {
                _document.Load(file);
                return;
            }
            // A missing file gets an empty catalog root, which is saved at once so the file exists
            // afterwards.
            _document.LoadXml("<catalog/>");
            _document.Save(file);
        }

        /// <summary>
        /// 在根节点下加入一个节点并保存
        /// </summary>
        public void Insert(string schedule)
        {
            XmlDocumentFragment fragment = _document.CreateDocumentFragment();
            // Setting InnerXml parses the string, which may hold several elements; all of them are
            // appended under the root.
            fragment.InnerXml = schedule;
            _document.DocumentElement.AppendChild(fragment);
            _document.Save(_file);
        }

        /// <summary>
        /// 读取符合条件的定时录像
        /// </summary>
        public void GetComponent(string xpath, out Collection<RecordSchedule> schedules)
        {
            schedules = new Collection<RecordSchedule>();
            // Each matched node needs Date, Sensitive, LimitMode and LimitValue children.
            // LimitMode is parsed by enum name, such as "Time", or by number, such as "1".
            foreach (XmlNode node in _document.SelectNodes(xpath))
            {
                schedules.Add(new RecordSchedule()
                {
                    Date = Convert.ToDateTime(node["Date"].InnerText),
                    Sensitive = Convert.ToInt32(node["Sensitive"].InnerText),
                    LimitMode = (LimitMode)Enum.Parse(typeof(LimitMode), node["LimitMode"].InnerText),
                    LimitValue = Convert.ToInt32(node["LimitValue"].InnerText),
                });
            }
        }

        /// <summary>
        /// 删除符合条件的节点并保存，返回是否删除了节点
        /// </summary>
        public bool Remove(string xpath)
        {
            // The nodes are copied to a list before removal, so deleting them does not disturb the
            // selection being walked. The file is saved even when nothing matched.
            List<XmlNode> nodes = _document.SelectNodes(xpath).Cast<XmlNode>().ToList();
            foreach (XmlNode node in nodes)
                node.ParentNode.RemoveChild(node);

            _document.Save(_file);
            return nodes.Count > 0;
        }
    }
}
