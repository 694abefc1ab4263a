/*
 * Stores a file's path, version and size as plain properties. The fields start as empty strings
 * and zero, so an entry that is never set reads no nulls.
 */
namespace YAutoUpdater
{
    /// <summary>
    /// 记录本地文件的属性
    /// </summary>
    public class LocalFile
    {
        private string path = "";
        private string version = "";
        private int size = 0;

        public string Path
        {
            get { return path; }
            set { path = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public int Size
        {
            get { return size; }
            set { size = value; }
        }

        public LocalFile()
        {
        }
    }
}
