/*
 * Adds a string extension that decrypts DES text by passing the text and key unchanged to
 * SecurityUtil.DesDecrypt.
 */
using PELRILOR.Common;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 字符串的DES解密（配置项、导入包）
    /// </summary>
    internal static class StringExtensions
    {
        public static string DesDecrypt(this string inputString, string decryptKey)
        {
            return SecurityUtil.DesDecrypt(inputString, decryptKey);
        }
    }
}
