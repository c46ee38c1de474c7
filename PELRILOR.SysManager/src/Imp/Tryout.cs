/*
 * Holds trial-use limits and the machine identity they are bound to, and converts them to and from
 * an encrypted text form. makeString joins the fields with semicolons and DES-encrypts them, and
 * Save encrypts that text again with the caller's key before writing the file. Load reverses this,
 * and if text parsing fails it falls back to deserialising a Tryout object from the same stream.
 * The file-path Load rejects missing or empty files before parsing.
 */
using System;
using System.Runtime.InteropServices;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using System.Collections.Generic;
using System.IO;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    ///  试用控制
    /// </summary>
    [Serializable, ComVisible(true), Guid("36b92fcc-7ee5-4c5d-808e-2aa59946050e")]
    public class Tryout
    {
        private string _HardId;
        private string _mac = "";

        private int _TryTimes;
        private DateTime _CreateAt;
        private int _WebLimit;
        private int _WinLimit;
        private DateTime _LastModify;
        // 保存已经更新过的ID
        private List<string> _UpdateIds = new List<string>();

        public string HardId
        {
            get { return _HardId; }
            set { _HardId = value; }
        }


        public string Mac
        {
            get { return _mac; }
            set { _mac = value; }
        }
        public int TryTimes
        {
            get { return _TryTimes; }
            set { _TryTimes = value; }
        }
        public DateTime CreateAt
        {
            get { return _CreateAt; }
            set { _CreateAt = value; }
        }
        
        public int WebLimit
        {
            get { return _WebLimit; }
            set { _WebLimit = value; }
        }
        public int WinLimit
        {
            get { return _WinLimit; }
            set { _WinLimit = value; }
        }

        public DateTime LastModify { get { return _LastModify; } set { _LastModify = value; } }

        public List<String> UpdateIds { get { return _UpdateIds; } set { _UpdateIds = value; } }
        #region  解析与格式化
        /// <summary>
        /// After decryption, expects exactly eight semicolon-separated fields in the order
        /// makeString writes them. Any other count, or a number or date that fails to parse,
        /// throws.
        /// </summary>
        private static Tryout analyzing(string s)
        {
            Tryout t = new Tryout();
            s = s.Trim();
            if (string.IsNullOrEmpty(s))
            {
                throw new ErrorException("读取试用信息错误！");
            }
            string info = SecurityUtil.DesDecrypt(s, "CHANGEME");
            string[] a = info.Split(';');
            if (a.Length != 8)
            {
                throw new ErrorException("读取试用信息失败！");
            }
            t.TryTimes = int.Parse(a[0]);
            t.WebLimit = int.Parse(a[1]);
            t.WinLimit = int.Parse(a[2]);
            t.CreateAt = Convert.ToDateTime(a[3]);
            t.LastModify = Convert.ToDateTime(a[4]);
            t.HardId = a[5];
            t.Mac = a[6];
            // The last field is a comma list that ends with a comma, so empty entries are skipped:
            // "a,b," yields two ids.
            string[] ids = a[7].Split(',');
            foreach (string id in ids)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    t.UpdateIds.Add(id);
                }
            }
            return t;
        }

        private static string makeString(Tryout data)
        {
            if (data == null)
            {
                throw new ErrorException("试用信息错误！不能为空");
            }
            string s = "";
            s += data.TryTimes + ";";
            s += data.WebLimit + ";";
            s += data.WinLimit + ";";
            // Dates use the current culture's default format, both when written here and when read
            // back by Convert.ToDateTime in analyzing.
            s += data.CreateAt.ToString() + ";";
            s += data.LastModify + ";";
            s += data.HardId + ";";
            s += data.Mac + ";";
            // Each id is followed by a comma, giving the trailing entry that analyzing drops. An
            // empty list leaves the eighth field empty, so the text still splits into eight
            // fields.
            foreach (string id in data.UpdateIds)
            {
                s += id + ",";
            } 
            return SecurityUtil.DesEncrypt(s, "CHANGEME");
        }
        #endregion
        /// <summary>
        /// 从流中装载试用信息
        /// </summary>
        /// <param name="context">流</param>
        /// <returns>试用信息</returns>
        public static Tryout Load(Stream context)
        {
            Tryout data = new Tryout();
            try
            {
                // The stream is first read as text and parsed; any failure, including a wrong
                // field count, moves on to binary deserialisation.
                data = analyzing(IOUtil.ReadString(context));
            }
            catch (Exception)
            {
                try
                {
                    data = SerializerUtil.ObjectDeserialize<Tryout>(context);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return data;
        }
        /// <summary>
        /// 从流中装载试用信息
        /// </summary>
        /// <param name="context">流</param>
        /// <param name="decryptKey">解密机</param>
        /// <returns>试用信息</returns>
        public static Tryout Load(Stream context, string decryptKey)
        {
            Tryout data = new Tryout();
            try
            {
                // Two decryption layers are removed: the outer one with decryptKey here, then the
                // inner fixed-key layer inside analyzing, matching the double encryption in Save.
                data = analyzing(SecurityUtil.DesDecrypt(IOUtil.ReadString(context), decryptKey));
            }
            catch (Exception)
            {
                try
                {
                    // The fallback decrypts the raw stream with decryptKey and deserialises the
                    // result as a Tryout.
                    data = SerializerUtil.ObjectDeserialize<Tryout>(SecurityUtil.DesDecrypt(context, decryptKey));
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return data;
        }
        /// <summary>
        /// 装载试用信息
        /// </summary>
        /// <param name="filePathName">文件路径</param>
        /// <param name="decryptKey">解密机</param>
        /// <returns>试用信息</returns>
        public static Tryout Load(string filePathName, string decryptKey)
        {
            Stream s = IOUtil.ReadStream(filePathName);
            // A null or zero-length stream is reported as an error instead of being passed on to
            // parsing.
            if (s == null || s.Length < 1)
            {
                throw new ErrorException("读取文件流为空!");
            }
            return Load(s,decryptKey);
        }

        public static void Save(string filePathName, Tryout tryout, string encryptKey)
        {
            // Produces the format that Load(filePathName, decryptKey) reads when the same key is
            // given.
            IOUtil.WriteFile(filePathName, SecurityUtil.DesEncrypt(makeString(tryout), encryptKey));
        }
    }
}
