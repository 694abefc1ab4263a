/*
 * Builds a read-only description of one remote file from the path, url, size, needRestart and
 * version attributes of an XML element.
 */
using System;
using System.Xml;

namespace YAutoUpdater
{
    public class RemoteFile
    {
        private string path = "";
        private string url = "";
        private int size = 0;
        private bool needRestart = false;
        private string version = "";

        public string Path
        {
            get { return path; }
        }

        public string Url
        {
            get { return url; }
        }

        public int Size
        {
            get { return size; }
        }
        public bool NeedRestart
        {
            get { return needRestart; }
        }

        public string Verison
        {
            get { return version; }
        }

        /// <summary>
        /// 根据Xml节点创建新的远程文件对象
        /// </summary>
        /// <param name="node"></param>
        public RemoteFile(XmlNode node)
        {
            // Each attribute must be present: a missing one makes the indexer return null, and
            // reading Value then throws NullReferenceException.
            path = node.Attributes["path"].Value;
            url = node.Attributes["url"].Value;
            size = Convert.ToInt32(node.Attributes["size"].Value);
            // Convert.ToBoolean accepts true or false in any letter case; other text, such as 1,
            // throws FormatException, and so does a non-numeric size.
            needRestart = Convert.ToBoolean(node.Attributes["needRestart"].Value);
            version = node.Attributes["version"].Value;

        }

    }
}
