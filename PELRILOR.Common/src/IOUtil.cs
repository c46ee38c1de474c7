/*
 * Reads and writes whole files and streams as raw bytes, as text, or through SecurityUtil's DES
 * encryption and decryption. Every path-based read first checks that the file exists and raises
 * WarningException if it does not, then opens it with FileMode.Open. Writes use FileMode.Create,
 * which truncates an existing file. Plain copying goes through CopyStream, which rewinds its input
 * to the start and moves it in 32 KB chunks, so stream inputs must be seekable.
 */
using System.IO;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.Common
{
public class IOUtil
{
    /// <summary>
    /// 读取文件二进制
    /// </summary>
    /// <param name="filePathName"></param>
    /// <returns></returns>
    public static byte[] ReadByte(string filePathName)
    {
        if (!File.Exists(filePathName))
        {
            throw new WarningException("IOUtil Error:" + filePathName + "文件不存在，读取失败。");
        }
        byte[] bytes;
        // The file is closed when the using block ends, after its bytes have been copied into
        // memory.
        using (FileStream fs = new FileStream(filePathName, FileMode.Open))
        {
            bytes = ReadByte(fs);
        }

        return bytes;

    }

    public static byte[] ReadByte(Stream stream)
    {
        using (MemoryStream newstream = new MemoryStream())
        {
            // CopyStream rewinds the input, so the whole stream is read whatever its current
            // position. ToArray returns all written bytes regardless of the memory stream's
            // position.
            CopyStream(stream, newstream);
            return newstream.ToArray();
        }
    }

    /// <summary>
    /// 读取DES加密文件二进制
    /// </summary>
    /// <param name="filePathName"></param>
    /// <param name="decryptKey"></param>
    /// <returns></returns>
    public static byte[] ReadByte(string filePathName, string decryptKey)
    {
        // The decrypted stream is read with ToArray and is not disposed here.
        return ReadStream(filePathName, decryptKey).ToArray();
    }
    /// <summary>
    /// 读取DES加密文件stream
    /// </summary>
    /// <param name="filePathName"></param>
    /// <param name="decryptKey"></param>
    /// <returns></returns>
    public static MemoryStream ReadStream(string filePathName, string decryptKey)
    {
        if (!File.Exists(filePathName))
        {
            throw new WarningException("IOUtil Error:" + filePathName + "文件不存在，读取失败。");
        }
        using (FileStream fs = new FileStream(filePathName, FileMode.Open))
        {
            // The returned stream comes from SecurityUtil.DesDecrypt; the file is closed when the
            // using block exits.
            return SecurityUtil.DesDecrypt(fs, decryptKey);
        }
    }
    /// <summary>
    /// 读取文件stream
    /// </summary>
    /// <param name="filePathName"></param>
    /// <returns></returns>
    public static MemoryStream ReadStream(string filePathName)
    {
        if (!File.Exists(filePathName))
        {
            throw new WarningException("IOUtil Error:" + filePathName + "文件不存在，读取失败。");
        }
        using (FileStream fs = new FileStream(filePathName, FileMode.Open))
        {
            // After copying, the returned stream's position is at its end. Callers that read from
            // it must seek to 0 first, though ToArray works as it is.
            MemoryStream result = new MemoryStream();
            CopyStream(fs, result);
            return result;
        }
    }

    /// <summary>
    /// 读取DES加密流二进制
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="decryptKey"></param>
    /// <returns></returns>
    public static byte[] ReadByte(Stream stream, string decryptKey)
    {
        // The decrypted stream is disposed once its bytes have been taken.
        using (MemoryStream ms = SecurityUtil.DesDecrypt(stream, decryptKey))
        {
            return ms.ToArray();
        }
    }

    /// <summary>
    /// 读取文本文件
    /// </summary>
    /// <param name="filePathName">路径名称</param>
    /// <returns>文件内容</returns>
    public static string ReadString(string filePathName)
    {
        string strValue;
        if (!File.Exists(filePathName))
        {
            throw new WarningException("IOUtil Error:" + filePathName + "文件不存在，读取失败。");
        }
        using (FileStream fs = new FileStream(filePathName, FileMode.Open))
        {
            //* 绑定数据流
            using (StreamReader sr = new StreamReader(fs))
            {
                // A StreamReader with no encoding given detects a byte order mark and otherwise
                // reads UTF-8.
                strValue = sr.ReadToEnd();
            }
        }
        return strValue;

    }

    /// <summary>
    /// 读取文本流
    /// </summary>
    /// <param name="stream">数据流</param>
    /// <returns>文件内容</returns>
    public static string ReadString(Stream stream)
    {
        using (MemoryStream newstream = new MemoryStream())
        {
            CopyStream(stream, newstream);
            // CopyStream leaves the memory stream at its end, so it is rewound here; otherwise
            // ReadToEnd would return an empty string.
            newstream.Seek(0, SeekOrigin.Begin);
            using (StreamReader sr = new StreamReader(newstream))
            {
                return sr.ReadToEnd();

            }

        }
    }

    /// <summary>
    /// 读取DES加密文本文件
    /// </summary>
    /// <param name="filePathName">路径名称</param>
    /// <param name="decryptKey">解密密匙</param>
    /// <returns>文件内容</returns>
    public static string ReadString(string filePathName, string decryptKey)
    {
        if (!File.Exists(filePathName))
        {
            throw new WarningException("IOUtil Error:" + filePathName + "文件不存在，读取失败。");
        }
        using (FileStream fs = new FileStream(filePathName, FileMode.Open))
        {
            StreamReader sr = new StreamReader(fs);
            // The file is read as text and the whole string is decrypted, unlike the stream
            // overload, which decrypts bytes.
            return SecurityUtil.DesDecrypt(sr.ReadToEnd(), decryptKey);
        }
    }

    /// <summary>
    /// 读取DES加密文本流
    /// </summary>
    /// <param name="stream">数据流</param>
    /// <param name="decryptKey">解密密匙</param>
    /// <returns>文件内容</returns>
    public static string ReadString(Stream stream, string decryptKey)
    {
        using (MemoryStream ms = SecurityUtil.DesDecrypt(stream, decryptKey))
        {
            // Rewinding makes the reader start at the first decrypted byte, whatever position
            // DesDecrypt left.
            ms.Seek(0, SeekOrigin.Begin);
            using (StreamReader sr = new StreamReader(ms))
            {
                return sr.ReadToEnd();
            }


        }
    }

    /// <summary>
    /// 写入无加密的内容至文件中
    /// </summary>
    /// <param name="filePathName">文件路径</param>
    /// <param name="context">写入内容</param>
    public static void WriteFile(string filePathName, string context)
    {
        // The text is stored as UTF-8 with no byte order mark.
        IOUtil.WriteFile(filePathName, System.Text.Encoding.UTF8.GetBytes(context));
    }
    /// <summary>
    /// 写入DES加密的内容至文件中
    /// </summary>
    /// <param name="filePathName">文件路径</param>
    /// <param name="context">被加密内容</param>
    /// <param name="encryptKey">密匙</param>
    public static void WriteFile(string filePathName, string context, string encryptKey)
    {
        IOUtil.WriteFile(filePathName, SecurityUtil.DesEncrypt(System.Text.Encoding.UTF8.GetBytes(context), encryptKey));
    }
    /// <summary>
    /// 写入无加密的二进制至文件中
    /// </summary>
    /// <param name="filePathName">文件目录名称</param>
    /// <param name="data">写入内容</param>
    public static void WriteFile(string filePathName, byte[] data)
    {
        // Missing directories are created first; a bare file name gives an empty directory part,
        // and the file goes to the current directory.
        string dirPath = Path.GetDirectoryName(filePathName);
        if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
        // FileMode.Create overwrites an existing file, so the file ends up holding exactly the
        // given data; for example, a 10-byte array leaves a 10-byte file.
        using (FileStream fs = new FileStream(filePathName, FileMode.Create))
        {
            fs.Write(data, 0, data.Length);
            fs.Close();
        }
    }
    /// <summary>
    /// 写入DES 加密的二进制至文件中
    /// </summary>
    /// <param name="filePathName">文件目录名称</param>
    /// <param name="data">被加密的内容</param>
    /// <param name="encryptKey">密匙</param>
    public static void WriteFile(string filePathName, byte[] data, string encryptKey)
    {
        // When DesEncrypt returns null, nothing is written and no error is raised, so any existing
        // file is left untouched.
        byte[] key = SecurityUtil.DesEncrypt(data, encryptKey);
        if (key != null)
        {
            WriteFile(filePathName, key);
        }
    }
    /// <summary>
    /// 写入无加密的二进制流至文件中
    /// </summary>
    /// <param name="filePathName"></param>
    /// <param name="stream"></param>
    public static void WriteFile(string filePathName, Stream stream)
    {
        string dirPath = Path.GetDirectoryName(filePathName);
        if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
        // CopyStream rewinds the source stream, so its full content is written.
        using (FileStream fs = new FileStream(filePathName, FileMode.Create))
        {
            CopyStream(stream, fs);
            fs.Close();
        }
    }
    /// <summary>
    /// 写入DES 加密的二进制流至文件中
    /// </summary>
    /// <param name="filePathName">文件目录名称</param>
    /// <param name="stream">被加密的内容</param>
    /// <param name="encryptKey">密匙</param>
    public static void WriteFile(string filePathName, Stream stream, string encryptKey)
    {
        // This overload does not create missing directories. The encrypted stream is copied from
        // its start and closed after the file has been written.
        Stream inputStream = SecurityUtil.DesEncrypt(stream, encryptKey);
        using (FileStream fs = new FileStream(filePathName, FileMode.Create))
        {
            CopyStream(inputStream, fs);
            fs.Close();
            inputStream.Close();
        }

    }

    public static void CopyStream(Stream inputStream, Stream outStream)
    {
        // Each read is capped at the 32768-byte buffer: a 70000-byte input is copied as 32768,
        // 32768 and 4464 bytes, and then a read of 0 ends the loop.
        byte[] writeData = new byte[32768];
        if (outStream == null)
        {
            outStream = new MemoryStream();
        }
        // Rewinding requires a seekable input, since Seek otherwise throws NotSupportedException,
        // and means copying always starts from byte 0. The output is written from its current
        // position.
        inputStream.Seek(0, SeekOrigin.Begin);
        while (true)
        {
            int iBytesRead = inputStream.Read(writeData, 0, writeData.Length);
            if (iBytesRead <= 0)
                break;
            outStream.Write(writeData, 0, iBytesRead);
        }

    }

}
}
