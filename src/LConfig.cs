/*
 * Holds the updater's local settings and its list of update files, and saves or loads them as XML
 * through XmlSerializer. The plain pair of methods reads and writes readable XML. The ByEnc pair
 * serializes to a string, encrypts it with ClsSecurity using the key and IV from ConstFile, and
 * stores the bytes with ClsFile. A file written by one pair can only be read back by the same
 * pair.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using YAutoUpdater.AutoUpdateHelper;

namespace YAutoUpdater
{
    /// <summary>
    /// XmlSerializer relies on the implicit public parameterless constructor and serializes each
    /// public read/write property below.
    /// </summary>
    public class LConfig
    {

        private string applicationname = string.Empty;
        private string progressname = string.Empty;
        private string appversion = string.Empty;
        /// <summary>
        /// Enabled stays true when the XML has no Enabled element, because the deserializer only
        /// sets the elements it finds.
        /// </summary>
        private bool enabled = true;
        private string serverUrl = string.Empty;      //主升级地址   
        private UpdateFileList updateFileList = new UpdateFileList();

        public string ApplicationName
        {
            get { return applicationname; }
            set { applicationname = value; }
        }


        public string ProgressName
        {
            get { return progressname; }
            set { progressname = value; }
        }


        public string AppVersion
        {
            get { return appversion; }
            set { appversion = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }


        public string ServerUrl
        {
            get { return serverUrl; }
            set { serverUrl = value; }
        }


        public UpdateFileList UpdateFileList
        {
            get { return updateFileList; }
            set { updateFileList = value; }
        }



        public static LConfig LoadConfig(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LConfig));
            using (StreamReader reader = new StreamReader(file))
            {
                // Malformed XML or a wrong root element makes Deserialize throw
                // InvalidOperationException.
                return serializer.Deserialize(reader) as LConfig;
            }
        }


        public void SaveConfig(string file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(LConfig));
            StreamWriter writer = new StreamWriter(file);
            serializer.Serialize(writer, this);
            writer.Close();

        }





        public static LConfig LoadConfigByEnc(string file)
        {//读取字节信息 解密     
            byte[] fileConfig = ClsFile.ReadFileForByte(file);
            // The whole file is decrypted into one string before parsing, so a file written by
            // SaveConfig rather than SaveConfigByEnc fails here.
            string fileConfig_str = ClsSecurity.Decrypt_AES(fileConfig, ConstFile.YKEY, ConstFile.YIV);

            StringReader sr = new StringReader(fileConfig_str);
            XmlSerializer serializer = new XmlSerializer(typeof(LConfig));
            return serializer.Deserialize(sr) as LConfig;



        }


        public void SaveConfigByEnc(string file)
        {
            StringBuilder localConfigBuilder = new StringBuilder();
            StringWriter sw = new StringWriter(localConfigBuilder);
            XmlSerializer serializer = new XmlSerializer(typeof(LConfig));
            serializer.Serialize(sw, this);

            // The serialized XML text is encrypted as UTF-8, and the file is overwritten with the
            // ciphertext.
            byte[] sBuffer = ClsSecurity.Encrypt_AES(localConfigBuilder.ToString(), ConstFile.YKEY, ConstFile.YIV);
            ClsFile.writeFileForByte(file, sBuffer); //写入配置文件
            sw.Close();
        }




    }
}
