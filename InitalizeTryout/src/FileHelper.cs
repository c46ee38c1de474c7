/*
 * Turns an encrypted trial string into a Tryout record tied to this machine, saves it to a file,
 * logs an install row to the database and returns the file path DES-encrypted. Initilize builds
 * the record from scratch, while SetTryData reloads an existing file and only refreshes its
 * LastModify stamp. Both use the same file key and the same log row, so either can read the
 * other's file, and Translate yields the same token both return.
 */
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using System;

namespace InitalizeTryout
{
    public class FileHelper
    {
        /// <summary>
        /// Key for encrypting the file path; Translate, Initilize and SetTryData all use it, so
        /// their tokens match for the same path.
        /// </summary>
        private const string ivEcellMainFileName = "<DES_KEY_FILENAME>";
        /// <summary>
        /// Must match the key that encrypted the trial message passed to Initilize.
        /// </summary>
        private const string ivTryData = "<DES_KEY_TRYDATA>";
        /// <summary>
        /// Load and Save must use this same key for the Tryout file.
        /// </summary>
        private const string SECRET_KEY = "<DES_KEY_TRYOUT>";

        public FileHelper()
        {
        }

        /// <summary>
        /// Gives the same token that Initilize and SetTryData return, without touching the file or
        /// database.
        /// </summary>
        public string Translate(string filepathname)
        {
            return SecurityUtil.DesEncrypt(filepathname, ivEcellMainFileName);
        }

        public string Initilize(string filepathname, string tryoutmsg, string conn)
        {
            string str = "";
            Tryout item = new Tryout();
            // Trimming before the check means an all-whitespace message is rejected as empty.
            tryoutmsg = tryoutmsg.Trim();
            if (string.IsNullOrEmpty(tryoutmsg))
            {
                throw new ErrorException("请输入试用信息！");
            }
            string str1 = SecurityUtil.DesDecrypt(tryoutmsg, ivTryData);//解密
            // Exactly four semicolon-separated fields are required, in this order: trial count,
            // web limit, Windows limit, creation date; a malformed number or date makes the parse
            // below throw its own exception, not ErrorException.
            string[] strArrays = str1.Split(new char[] { ';' });
            if (strArrays.Length != 4)
            {
                throw new ErrorException("读取试用信息失败！");
            }
            item.TryTimes = int.Parse(strArrays[0]);
            item.WebLimit = int.Parse(strArrays[1]);
            item.WinLimit = int.Parse(strArrays[2]);
            item.CreateAt = Convert.ToDateTime(strArrays[3]);
            // One timestamp feeds both LastModify and the log row, so they agree.
            DateTime now = DateTime.Now;
            item.LastModify = now;
            try
            {
                // Binds the record to the first disk ID and MAC address; a failure reading either
                // is wrapped as a user-ID error.
                item.HardId = LocalManchineUtil.getFirstDiskID();
                item.Mac = LocalManchineUtil.GetCustomerMac();
            }
            catch (Exception exception1)
            {
                Exception exception = exception1;
                throw new ErrorException("读取用户ID失败！", exception);
            }
            try
            {
                // The file is written before the database step, so if the log insert fails the
                // file remains but no token is returned.
                Tryout.Save(filepathname, item, SECRET_KEY);
                //编码
                str = SecurityUtil.DesEncrypt(filepathname, ivEcellMainFileName);
            }
            catch (Exception ex)
            {
                Exception exception1 = ex;
                throw new ErrorException("设置试用失败！", exception1);
            }
            try
            {
                using (SysPlatDataContext context = new SysPlatDataContext(conn))
                {
                    context.Insert(new LogInfo()
                    {
                        Date = now,
                        Level = "WARN",
                        Logger = "PELRILOR.Common.Ecell",
                        Message = "系统安装成功！",
                        Thread = "1"
                    });
                }
            }
            catch (Exception ex)
            {
                Exception exception1 = ex;
                throw exception1;
            }
            return str;
        }

        public string SetTryData(string filepathname, string conn)
        {
            Tryout tryout = Tryout.Load(filepathname, SECRET_KEY);
            if (tryout == null)
            {
                // A null from Load is reported as a file error.
                throw new NotSupportedException("文件错误!");
            }
            DateTime now = DateTime.Now;
            //修改时间
            tryout.LastModify = now;

            // Saved before the database step, so a database failure still leaves the new stamp in
            // the file.
            Tryout.Save(filepathname, tryout, SECRET_KEY);
            try
            {
                using (SysPlatDataContext context = new SysPlatDataContext(conn))
                {
                    // Removing earlier rows from this logger first keeps exactly one install row,
                    // however often this runs.
                    context.ExecuteCommand("delete from LogInfo where Logger='PELRILOR.Common.Ecell'", new object[0]);
                    context.Insert(new LogInfo()
                    {
                        Date = now,
                        Level = "WARN",
                        Logger = "PELRILOR.Common.Ecell",
                        Message = "系统安装成功！",
                        Thread = "1"
                    });
                }

            }
            catch (Exception ex)
            {
                Exception exception1 = ex;
                throw exception1;
            }
            return SecurityUtil.DesEncrypt(filepathname, ivEcellMainFileName);
        }
    }
}
