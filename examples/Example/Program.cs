/*
 * Reads the update-list XML named by the first argument and turns each file element into a remote
 * entry and a download entry, printing both. It copies each entry's path, version and size into a
 * local config list. It then saves that list encrypted to the second argument's path and loads it
 * straight back to print what was stored.
 */
using System;
using System.Xml;
using YAutoUpdater;

namespace Example
{
    /// <summary>
    /// 用法: mono Example.exe update-list.xml config-file
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Both arguments must be given: a missing first one throws IndexOutOfRangeException
            // here, and a missing second one throws it only at the save.
            XmlDocument doc = new XmlDocument();
            doc.Load(args[0]);
            LConfig config = new LConfig();
            // The //file query matches file elements at any depth, and each match adds one
            // LocalFile in document order.
            foreach (XmlNode node in doc.SelectNodes("//file"))
            {
                RemoteFile remote = new RemoteFile(node);
                Console.WriteLine("remote: {0} {1} {2} needRestart={3} version={4}",
                    remote.Path, remote.Url, remote.Size, remote.NeedRestart, remote.Verison);

                DownloadFileInfo download = new DownloadFileInfo(remote.Url, remote.Path, remote.Size, remote.Verison);
                Console.WriteLine("download: {0}", download.FileName);

                LocalFile local = new LocalFile();
                local.Path = remote.Path;
                local.Version = remote.Verison;
                local.Size = remote.Size;
                config.UpdateFileList.Add(local);
            }

            config.SaveConfigByEnc(args[1]);
            // Loading comes after the save, so the printed lines show what the encrypted file
            // holds on disk.
            foreach (LocalFile local in LConfig.LoadConfigByEnc(args[1]).UpdateFileList)
            {
                Console.WriteLine("saved: {0} {1} {2}", local.Path, local.Version, local.Size);
            }
        }
    }
}
