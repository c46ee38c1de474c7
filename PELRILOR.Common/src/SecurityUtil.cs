/*
 * Reversible DES encryption and decryption for strings, byte arrays, files and streams, plus a
 * one-way MD5 hash for strings. Every DES method takes its key from the first eight characters of
 * the key string and uses the same fixed IV with the default CBC mode and PKCS7 padding, so output
 * of any encrypt overload can be read by any decrypt overload given the same key. String forms
 * convert text through UTF-8 and carry ciphertext as Base64. Failures are rethrown as
 * ErrorException together with the original exception.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using PELRILOR.Common.Exceptions;
using log4net;

namespace PELRILOR.Common
{
    /// <summary>
    /// 加密解密工具类
    /// </summary>
    public class SecurityUtil
    {

        private static readonly ILog log = LogManager.GetLogger(typeof(SecurityUtil));

        /// <summary>
        /// 可逆加密字符串
        /// </summary>
        /// <param name="inputString">要加密的字符串</param>
        /// <param name="encryptKey">密钥</param>
        public static string DesEncrypt(string inputString, string encryptKey)
        {
            string result = "";
            // Null or empty input returns an empty string before the key is used, so empty text
            // round-trips as empty text rather than as ciphertext, and the key is not checked.
            if (string.IsNullOrEmpty(inputString))
            {
                return "";
            }
            try
            {
                byte[] inputData = System.Text.Encoding.UTF8.GetBytes(inputString);
                byte[] outputData = DesEncrypt(inputData, encryptKey);
                if (outputData != null)
                {
                    // PKCS7 padding always adds one to eight bytes: 5 plaintext bytes become 8
                    // bytes of ciphertext and 12 Base64 characters, while 8 bytes become 16.
                    result = Convert.ToBase64String(outputData.ToArray());
                }
                return result;
            }
            catch (Exception x)
            {
                throw new ErrorException("加密字符串出错。", x);
            }
        }

        /// <summary>
        /// 可逆加密数组
        /// </summary>
        public static byte[] DesEncrypt(byte[] input, string encryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            try
            {
                // Only the first eight characters count, so keys that agree on them act as the
                // same key; fewer than eight characters make Substring throw, and characters
                // beyond ASCII turn into several UTF-8 bytes, giving a key longer than the 8 bytes
                // DES accepts, which also throws. Both cases end in the catch below.
                rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                ICryptoTransform transform = des.CreateEncryptor(rgbKey, rgbIV);
                Stream outputstream = new MemoryStream();
                // In write mode the CryptoStream encrypts what is written and passes it to the
                // memory stream; FlushFinalBlock writes the last padded block, without which the
                // final bytes would be missing.
                CryptoStream output = new CryptoStream(outputstream, transform, CryptoStreamMode.Write);

                output.Write(input, 0, input.Length);
                output.FlushFinalBlock();
                return ((MemoryStream)outputstream).ToArray();
            }
            catch (Exception x)
            {
                throw new ErrorException("加密数组出错。", x);
            }
        }

        /// <summary>
        /// 可逆解密字符串
        /// </summary>
        /// <param name="inputString">要解密的字符串</param>
        /// <param name="decryptKey">密钥</param>
        public static string DesDecrypt(string inputString, string decryptKey)
        {
            string result = "";
            if (string.IsNullOrEmpty(inputString))
            {
                return "";
            }
            try
            {
                // Input that is not valid Base64 throws FormatException here; a wrong key usually
                // fails when the padding is checked at FlushFinalBlock, though now and then it
                // yields garbage text instead.
                byte[] inputData = Convert.FromBase64String(inputString);
                byte[] outputData = DesDecrypt(inputData, decryptKey);
                if (outputData != null)
                {
                    // The decrypted bytes are read as UTF-8, matching the encoding used by the
                    // string encrypt overload.
                    result = Encoding.UTF8.GetString(outputData);
                }
                return result;
            }
            catch (Exception x)
            {
                throw new ErrorException("解密字符串出错。", x);
            }
        }

        /// <summary>
        /// 可逆解密数组
        /// </summary>
        /// <param name="input">要解密的数组</param>
        /// <param name="decryptKey">密钥</param>
        public static byte[] DesDecrypt(byte[] input, string decryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            try
            {
                // Same key rule as encryption: the first eight characters, as UTF-8, must come to
                // exactly 8 bytes.
                rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                ICryptoTransform transform = des.CreateDecryptor(rgbKey, rgbIV);
                Stream outputstream = new MemoryStream();
                CryptoStream output = new CryptoStream(outputstream, transform, CryptoStreamMode.Write);

                output.Write(input, 0, input.Length);
                output.FlushFinalBlock();
                return ((MemoryStream)outputstream).ToArray();
            }
            catch (Exception x)
            {
                throw new ErrorException("解密数组出错。", x);
            }
        }


        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="inputFilePath">文件路径</param>
        /// <param name="outFilePath">输出文件路径</param>
        /// <param name="encryptKey">密钥</param>
        public static void DesEncrypt(string inputFilePath, string outFilePath, string encryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            try
            {
                rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));

                FileStream inputstream = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read);
                // OpenOrCreate keeps an existing file, so SetLength(0) is needed to drop its old
                // bytes; without it a longer earlier file would leave trailing data after the new
                // ciphertext.
                FileStream outputstream = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);

                outputstream.SetLength(0);
                byte[] buffer = new byte[100];
                long bytesWritten = 0;
                long bytesLength = inputstream.Length;
                int bytesRead;
                //使用加密服务供应者（CSP）提供的对称密钥加密标准（DES）的实现
                DES des = new DESCryptoServiceProvider();
                CryptoStream encStream = new CryptoStream(outputstream, des.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                // The loop copies the input in 100-byte chunks, counting bytes read rather than
                // written, since the ciphertext runs longer than the input; a 250-byte file is
                // read as 100, 100 and 50 bytes.
                while (bytesWritten < bytesLength)
                {
                    bytesRead = inputstream.Read(buffer, 0, 100);
                    encStream.Write(buffer, 0, bytesRead);
                    bytesWritten += bytesRead;
                }
                // Closing the CryptoStream writes the final padded block and also closes
                // outputstream, so the later Close on it has nothing left to do.
                encStream.Close();
                outputstream.Close();
                inputstream.Close();
            }
            catch (Exception x)
            {
                throw new ErrorException("DES加密文件出错。", x);
            }
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="inputFilePath">要解密的文件路径</param>
        /// <param name="outFilePath">解密后的文件路径</param>
        /// <param name="decryptKey">秘钥</param>
        public static void DesDecrypt(string inputFilePath, string outFilePath, string decryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            try
            {
                rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                //创建两个文件流
                FileStream inputstream = new FileStream(inputFilePath, FileMode.Open, FileAccess.Read);
                FileStream outputstream = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                // Truncates an existing output file so none of its bytes remain after the
                // decrypted data.
                outputstream.SetLength(0);

                byte[] buffer = new byte[100];
                long bytesWritten = 0;
                long bytesLength = inputstream.Length;
                int bytesRead;
                //使用加密服务供应者（CSP）提供的对称密钥加密标准（DES）的实现
                DES des = new DESCryptoServiceProvider();
                CryptoStream encStream = new CryptoStream(outputstream, des.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                while (bytesWritten < bytesLength)
                {
                    bytesRead = inputstream.Read(buffer, 0, 100);
                    encStream.Write(buffer, 0, bytesRead);
                    bytesWritten += bytesRead;
                }
                // Closing here flushes the last block, where the padding is checked and removed; a
                // wrong key typically fails at this point.
                encStream.Close();
                outputstream.Close();
                inputstream.Close();
            }
            catch (Exception x)
            {
                throw new ErrorException("DES解密文件出错。", x);
            }
        }

        /// <summary>
        /// 加密流
        /// </summary>
        public static MemoryStream DesEncrypt(Stream inputstream, string encryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            MemoryStream outstream = new MemoryStream();
            try
            {
                rgbKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                //创建加密计算机变换。
                ICryptoTransform transform = des.CreateEncryptor(rgbKey, rgbIV);
                // Closing this CryptoStream would also close outstream, so it stays open and the
                // returned stream remains usable.
                CryptoStream output = new CryptoStream(outstream, transform, CryptoStreamMode.Write);
                //将整个输入流复制到输出流
                IOUtil.CopyStream(inputstream, output);
                //将当前所有状态刷新到支持存储区，并导致所有缓冲数据都写入基础流。
                output.FlushFinalBlock();

                // After the writes the returned stream's Position is at its end, so a caller must
                // reset it to 0 before reading; ToArray works regardless of position.
                return outstream;
            }
            catch (Exception x)
            {
                throw new ErrorException("加密流出错。", x);
            }
        }
        /// <summary>
        /// 解密流
        /// </summary>
        /// <param name="inputstream">需要解密的流</param>
        /// <param name="decryptKey">密钥</param>
        public static MemoryStream DesDecrypt(Stream inputstream, string decryptKey)
        {
            byte[] rgbKey = null;
            byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            MemoryStream outstream = new MemoryStream();
            try
            {
                rgbKey = System.Text.Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                ICryptoTransform transform = des.CreateDecryptor(rgbKey, rgbIV);
                CryptoStream output = new CryptoStream(outstream, transform, CryptoStreamMode.Write);

                //将整个输入流复制到输出流
                IOUtil.CopyStream(inputstream, output);
                //将当前所有状态刷新到支持存储区，并导致所有缓冲数据都写入基础流。
                output.FlushFinalBlock();
                // As with the encryption form, the returned stream must be rewound before reading
                // from it.
                return outstream;
            }
            catch (Exception x)
            {
                throw new ErrorException("解密流出错。", x);
            }
        }

        /// <summary>
        /// MD5不可逆加密
        /// </summary>
        /// <param name="inputString">要加密的字符串</param>
        public static string MD5Encrypt(string inputString)
        {
            // MD5 gives 16 bytes, which Base64 renders as 24 characters ending in two padding
            // signs; the hash cannot be reversed, so checking a value means hashing it again and
            // comparing.
            MD5 md5Hash = MD5.Create();
            // A null input makes GetBytes throw ArgumentNullException, which, unlike the DES
            // methods, is not wrapped.
            byte[] result = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(inputString));
            
            string outstring = "";
            outstring = Convert.ToBase64String(result);
            return outstring;
        }

    }
}
