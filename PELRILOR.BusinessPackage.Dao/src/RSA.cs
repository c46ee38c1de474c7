/*
 * Static string helpers for stored query text. Encrypt and Decrypt convert between text and Base64
 * of its UTF-16 bytes, and Escape and Unescape apply URI data escaping; all four pass null
 * through.
 */
using System;
using System.Text;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 视图查询语句(TableMapInfo.QueryExpress)的编码与XML属性值的转义。
    /// 原加密所用的密钥不在代码中,此处按Unicode字节做Base64编码,可逆、不含密钥。
    /// </summary>
    public static class RSA
    {
        public static string Encrypt(string source)
        {
            return source == null ? null : Convert.ToBase64String(Encoding.Unicode.GetBytes(source));
        }

        public static string Decrypt(string source)
        {
            // Null and empty input are returned unchanged. Other input must be valid Base64, or
            // FromBase64String throws.
            return string.IsNullOrEmpty(source) ? source : Encoding.Unicode.GetString(Convert.FromBase64String(source));
        }

        public static string Escape(string source)
        {
            return source == null ? null : Uri.EscapeDataString(source);
        }

        public static string Unescape(string source)
        {
            return source == null ? null : Uri.UnescapeDataString(source);
        }
    }
}
