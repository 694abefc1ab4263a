/*
 * Holds the fixed key and IV text for the encrypted configuration, the temp folder and file names
 * the updater uses, and the Chinese messages it shows to the user.
 */
namespace YAutoUpdater
{
    class ConstFile
    {
        /// <summary>
        /// Changing either value stops existing encrypted config files from decrypting.
        /// </summary>
        public const string YKEY = "CONFIG_KEY_PLACEHOLDER";
        public const string YIV = "IV_PLACEHOLDER";

        public const string TEMPFOLDERNAME = "TempFolder"; //临时文件目录名
        public const string CONFIGFILEKEY = "config_";  //临时配置文件前缀
        public const string CONFIGFILENAME = "aupter.dll"; //本地配置文件名
        public const string ROLLBACKFILE = "KnightsWarrior.exe"; //回滚文件
        public const string MESSAGETITLE = "自动更新"; //提示消息标题
        public const string UPDATECOMPLETE = "自动更新完成，请重新启动应用程序！";
        public const string CANCELORNOT = "更新程序正在进行,你真的要退出吗?";
        public const string APPLYTHEUPDATE = "需要重新启动程序才能完成更新,请点击OK完成重新启动!";
        public const string NOTNETWORK = "更新失败!你可以重新启动应用程序再次更新.";

    }
}
