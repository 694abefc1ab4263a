/*
 * Describes one file to download: its URL, full path, size and version, all set once in the
 * constructor. Only Version can change afterwards, and FileName is worked out from the full path
 * each time it is read.
 */
using System;

namespace YAutoUpdater
{
    /// <summary>
    /// 记录下载文件的属性
    /// </summary>
    public class DownloadFileInfo
    {
        /// <summary>
        /// The fields start as empty strings and zero, but the only constructor sets all four.
        /// </summary>
        private string downloadUrl = string.Empty;
        /// <summary>
        /// 获取下载Url地址
        /// </summary>
        public string DownloadUrl
        {
            get { return downloadUrl; }
        }

        private string fileName = string.Empty;

        /// <summary>
        /// 文件的完整名称
        /// </summary>
        public string FileFullName
        {
            get { return fileName; }
        }


        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            // Strips the directory part, so a full name of bin/app.dll gives app.dll.
            get { return System.IO.Path.GetFileName(FileFullName); }
        }


        private int size = 0;
        /// <summary>
        /// 文件大小
        /// </summary>
        public int Size
        {
            get { return size; }
        }

        private string version = string.Empty;
        /// <summary>
        /// 文件版本
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }


        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="url">文件下载的Url地址</param>
        /// <param name="name">文件的完整名称+路径</param>
        /// <param name="size">文件大小</param>
        public DownloadFileInfo(string url, string name, int size, string versionid)
        {
            downloadUrl = url;
            fileName = name;
            // The this. prefix is needed because the parameter named size hides the field of the
            // same name.
            this.size = size;
            this.version = versionid;
        }



    }
}
