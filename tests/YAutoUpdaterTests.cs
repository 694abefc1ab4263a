/*
 * Round-trip tests for the updater's helpers: byte files, AES text encryption and its argument
 * checks, plain and encrypted config files, parsing of update-list file nodes, and download file
 * names. xUnit creates a new class instance for each test, so each test gets its own temp file,
 * and Dispose deletes it afterwards.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Xunit;
using YAutoUpdater;
using YAutoUpdater.AutoUpdateHelper;

namespace YAutoUpdater.Tests
{
    public class YAutoUpdaterTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file on disk, so the tests only overwrite it and need
        /// no setup.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void ClsFile_BytesWrittenAreBytesRead()
        {
            // Includes 0, 250 and 255, bytes that a text conversion would alter, so any such
            // conversion shows up as a mismatch.
            byte[] data = { 0, 1, 2, 250, 255, 42 };
            Assert.True(ClsFile.writeFileForByte(file, data));
            Assert.Equal(data, ClsFile.ReadFileForByte(file));
        }

        [Fact]
        public void ClsSecurity_RoundTripGivesTextBack()
        {
            // Mixes Chinese and ASCII text, so the round trip also covers multi-byte UTF-8
            // characters.
            string text = "自动更新完成 update";
            byte[] cipher = ClsSecurity.Encrypt_AES(text, "a key", "an iv");
            Assert.NotEqual(Encoding.UTF8.GetBytes(text), cipher);
            Assert.Equal(text, ClsSecurity.Decrypt_AES(cipher, "a key", "an iv"));
        }

        [Fact]
        public void ClsSecurity_EmptyTextKeyOrIvThrow()
        {
            // The tests require ArgumentNullException for empty strings and an empty cipher array
            // as well as for null.
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Encrypt_AES("", "k", "i"));
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Encrypt_AES("t", "", "i"));
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Encrypt_AES("t", "k", null));
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Decrypt_AES(new byte[0], "k", "i"));
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Decrypt_AES(new byte[16], null, "i"));
            Assert.Throws<ArgumentNullException>(() => ClsSecurity.Decrypt_AES(new byte[16], "k", ""));
        }

        /// <summary>
        /// The non-ASCII name, the false Enabled and the two differently sized entries let
        /// AssertSameConfig catch a dropped, reset or swapped field.
        /// </summary>
        private static LConfig NewConfig()
        {
            LConfig config = new LConfig();
            config.ApplicationName = "应用";
            config.ProgressName = "App.exe";
            config.AppVersion = "1.2.3";
            config.Enabled = false;
            config.ServerUrl = "http://localhost/update.xml";
            config.UpdateFileList.Add(new LocalFile { Path = "App.exe", Version = "1.2.3", Size = 1024 });
            config.UpdateFileList.Add(new LocalFile { Path = "lib/Core.dll", Version = "2.0", Size = 77 });
            return config;
        }

        private static void AssertSameConfig(LConfig loaded)
        {
            Assert.Equal("应用", loaded.ApplicationName);
            Assert.Equal("App.exe", loaded.ProgressName);
            Assert.Equal("1.2.3", loaded.AppVersion);
            Assert.False(loaded.Enabled);
            Assert.Equal("http://localhost/update.xml", loaded.ServerUrl);
            Assert.Equal(2, loaded.UpdateFileList.Count);
            Assert.Equal("lib/Core.dll", loaded.UpdateFileList[1].Path);
            Assert.Equal("2.0", loaded.UpdateFileList[1].Version);
            Assert.Equal(77, loaded.UpdateFileList[1].Size);
            Assert.Equal(1024, loaded.UpdateFileList[0].Size);
        }

        [Fact]
        public void LConfig_SaveThenLoadKeepsEveryField()
        {
            // Writes an unclosed root element first, so LoadConfig must throw
            // InvalidOperationException on malformed XML before the real save overwrites the file.
            File.WriteAllText(file, "<LConfig>");
            Assert.Throws<InvalidOperationException>(() => LConfig.LoadConfig(file));
            NewConfig().SaveConfig(file);
            AssertSameConfig(LConfig.LoadConfig(file));
        }

        [Fact]
        public void LConfig_EncryptedSaveThenLoadKeepsEveryField()
        {
            NewConfig().SaveConfigByEnc(file);
            // The element name must not appear in the raw bytes read as UTF-8, so a plain-text
            // save fails this test.
            Assert.DoesNotContain("LConfig", Encoding.UTF8.GetString(File.ReadAllBytes(file)));
            AssertSameConfig(LConfig.LoadConfigByEnc(file));
        }

        [Fact]
        public void RemoteFile_TakesItsValuesFromTheNode()
        {
            XmlDocument doc = new XmlDocument();
            // Two file elements cover both needRestart values, 'true' giving true and 'false'
            // giving false, and size '1024' must come back as the int 1024.
            doc.LoadXml("<files>"
                + "<file path='App.exe' url='http://localhost/App.exe' size='1024' needRestart='true' version='1.2.3' />"
                + "<file path='a.txt' url='u' size='5' needRestart='false' version='1' /></files>");
            RemoteFile remote = new RemoteFile(doc.DocumentElement.ChildNodes[0]);
            Assert.Equal("App.exe", remote.Path);
            Assert.Equal("http://localhost/App.exe", remote.Url);
            Assert.Equal(1024, remote.Size);
            Assert.True(remote.NeedRestart);
            Assert.Equal("1.2.3", remote.Verison);
            Assert.False(new RemoteFile(doc.DocumentElement.ChildNodes[1]).NeedRestart);
        }

        [Fact]
        public void DownloadFileInfo_FileNameIsNameOfFullName()
        {
            // FileName must be the last path segment only: Core.dll, without the lib/ folder.
            DownloadFileInfo info = new DownloadFileInfo("http://localhost/lib/Core.dll", "lib/Core.dll", 77, "2.0");
            Assert.Equal("Core.dll", info.FileName);
        }
    }
}
