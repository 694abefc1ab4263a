/*
 * Reads and writes whole files as byte arrays, and turns text into AES ciphertext and back, so a
 * caller can keep a string encrypted on disk. Encrypt_AES turns UTF-8 text into ciphertext bytes,
 * and Decrypt_AES turns such bytes back into text. Both build the 32-byte key and 16-byte IV from
 * the given strings in the same way, so the same key and IV text must be used on both sides. The
 * file methods keep no state and open a new stream on each call.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;
namespace YAutoUpdater.AutoUpdateHelper
{
    public class ClsFile
    {
        public static byte[] ReadFileForByte(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            long length = fi.Length;
            // FileMode.Open throws if the file does not exist.
            FileStream MyFileStream = new FileStream(filepath, FileMode.Open);
            byte[] MyData = new byte[length];
            MyFileStream.Read(MyData, 0, (int)length);
            MyFileStream.Close();
            return MyData;
        }
        public static bool writeFileForByte(string filepath, byte[] inbytes)
        {
            // FileMode.Create creates the file or overwrites an existing one. The method either
            // returns true or throws; it never returns false.
            FileStream MyFileStream = new FileStream(filepath, FileMode.Create);
            MyFileStream.Write(inbytes, 0, inbytes.Length);
            MyFileStream.Close();
            return true;
        }
    }
    public class ClsSecurity
    {

        //加密
        public static byte[] Encrypt_AES(string inText, string inKey, string inIV)
        {

            // Empty strings are rejected the same way as null, and both throw
            // ArgumentNullException.
            if (inText == null || inText.Length <= 0)
                throw new ArgumentNullException("inText");
            if (inKey == null || inKey.Length <= 0)
                throw new ArgumentNullException("Key");
            if (inIV == null || inIV.Length <= 0)
                throw new ArgumentNullException("inIV");

            MemoryStream memoryStream = null;
            System.Security.Cryptography.CryptoStream cryptoStream = null;
            System.Security.Cryptography.Aes aesAlg = null;

            try
            {
                // The key bytes fill the front of a zeroed 32-byte array, which makes it AES-256,
                // and the IV bytes fill a zeroed 16-byte array. For example, a 10-character ASCII
                // key fills bytes 0 to 9 and leaves bytes 10 to 31 as zero. A key longer than 32
                // characters, or an IV longer than 16, makes Array.Copy throw.
                byte[] Key = new byte[32];
                byte[] IV = new byte[16];
                Array.Copy(Encoding.UTF8.GetBytes(inKey.PadRight(inKey.Length)), Key, inKey.Length);
                Array.Copy(Encoding.UTF8.GetBytes(inIV.PadRight(inIV.Length)), IV, inIV.Length);

                aesAlg = System.Security.Cryptography.Aes.Create();
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                aesAlg.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                System.Security.Cryptography.ICryptoTransform encrypto = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                memoryStream = new MemoryStream();
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encrypto, System.Security.Cryptography.CryptoStreamMode.Write);

                byte[] bs = Encoding.UTF8.GetBytes(inText);
                cryptoStream.Write(bs, 0, bs.Length);

                // FlushFinalBlock writes the PKCS7-padded last block; without it the output would
                // be missing its final block.
                cryptoStream.FlushFinalBlock();
            }
            finally
            {
                if (cryptoStream != null)
                    cryptoStream.Close();

                if (memoryStream != null)
                    memoryStream.Close();

                if (aesAlg != null)
                    aesAlg.Clear();
            }
            // ToArray still works after the MemoryStream has been closed in the finally block.
            return memoryStream.ToArray();

        }
        //解密
        public static string Decrypt_AES(byte[] inByte, string inKey, string inIV)
        {
            if (inByte == null || inByte.Length <= 0)
                throw new ArgumentNullException("cipherText");
            if (inKey == null || inKey.Length <= 0)
                throw new ArgumentNullException("inKey");
            if (inIV == null || inIV.Length <= 0)
                throw new ArgumentNullException("inIV");

            MemoryStream memoryStream = null;
            System.Security.Cryptography.CryptoStream cryptoStream = null;
            StreamReader streamReader = null;
            System.Security.Cryptography.Aes aesAlg = null;
            string plaintext = null;

            try
            {
                byte[] Key = new byte[32];
                byte[] IV = new byte[16];
                Array.Copy(Encoding.UTF8.GetBytes(inKey.PadRight(inKey.Length)), Key, inKey.Length);
                Array.Copy(Encoding.UTF8.GetBytes(inIV.PadRight(inIV.Length)), IV, inIV.Length);

                aesAlg = System.Security.Cryptography.Aes.Create();
                aesAlg.Key = Key;
                aesAlg.IV = IV;
                aesAlg.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

                System.Security.Cryptography.ICryptoTransform decrypto = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                memoryStream = new MemoryStream(inByte);
                // The data is decrypted as the StreamReader reads it, so the padding check happens
                // inside ReadToEnd. That call can throw CryptographicException for a wrong key, a
                // wrong IV or damaged data.
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decrypto, System.Security.Cryptography.CryptoStreamMode.Read);
                streamReader = new StreamReader(cryptoStream);

                // By default StreamReader decodes the plaintext as UTF-8, which matches the
                // encoding used in Encrypt_AES.
                plaintext = streamReader.ReadToEnd();

            }
            finally
            {
                // The reader is closed first, then the crypto stream, then the memory stream,
                // innermost outward; Clear then wipes the key material from the Aes object.
                if (streamReader != null)
                    streamReader.Close();

                if (cryptoStream != null)
                    cryptoStream.Close();

                if (memoryStream != null)
                    memoryStream.Close();

                if (aesAlg != null)
                    aesAlg.Clear();
            }

            return plaintext;


        }

    }
}
