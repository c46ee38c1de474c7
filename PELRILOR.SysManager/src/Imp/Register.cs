/*
 * Checks logins against a hardware key or a trial file and tracks activation. checkOfficial reads
 * the key's read-only data, accepts only version 2, records the product ID as the serial number,
 * and then applies the seat limit for the client type through winLogin or webLogin. checkTryout
 * loads the encrypted trial file and requires its LastModify to match a logged entry to within one
 * second. On a successful browser login it takes one trial use, saves the file and writes a log
 * entry with the same timestamp, so the next check can pair the two. ImportTryout replaces the
 * trial settings from a package, once per update ID.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ElepAPI;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using log4net;

namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    public class Register : IRegister
    {

        /// <summary>
        /// Path of the trial file, read from app settings and decrypted once when the type is first
        /// used; checkTryout also locks on this string.
        /// </summary>
        protected static readonly string FileName = System.Configuration.ConfigurationManager.AppSettings["EcellLocal"].DesDecrypt("CFG_KEY1");
        protected static readonly string EncryptKey = System.Configuration.ConfigurationManager.AppSettings["EcellKey"].DesDecrypt("CFG_KEY2");
        /// <summary>
        /// Logger name for the trial log entries; checkTryout and ImportTryout look up entries
        /// under this name to pair them with the file's LastModify.
        /// </summary>
        internal const string Loger = "PELRILOR.Common.Ecell";
        static ILog log = LogManager.GetLogger(Loger);
        static ILog log2 = LogManager.GetLogger(typeof(Register));
        /// <summary>
        /// Cached activation result: null until HasRegisted or Regist first sets it, after which
        /// this instance never asks Activation again.
        /// </summary>
        private bool? _HasRegisted = null;

        /// <summary>
        /// The only way to get an instance from outside, since the constructor is protected.
        /// </summary>
        public static Register Create()
        {
            return new Register();
        }

        protected Register()
        {
        }

        /// <summary>
        /// Set by checkOfficial from the key's product ID; it stays null until that method runs.
        /// </summary>
        public string SerialNumberString
        {
            get;
            private set;
        }

        

        /// <summary>
        /// Reading HasRegisted first fills the cache, so an instance that is already activated
        /// returns true without using regCode. Only an inactive one passes the code to Activation
        /// and caches that result.
        /// </summary>
        public bool Regist(string regCode)
        {
            if (!this.HasRegisted)
            {
                _HasRegisted = Activation.SetActivation(regCode);
            }

            return _HasRegisted.Value;
        }

        public void Clear()
        {
        }

        #region 授权检测功能

        /// <summary>
        /// Asks Activation only on the first read and caches the answer in _HasRegisted.
        /// </summary>
        public bool HasRegisted
        {
            get
            {
                if (!_HasRegisted.HasValue)
                {
                    _HasRegisted = Activation.IsActivation();
                }
                return _HasRegisted.Value;
            }
        }

        #endregion

        /// <summary>
        /// 检查授权,官方授权。
        /// </summary>
        /// <returns>登录状态，包含验证结果与提示信息。</returns>
        public LoginState checkOfficial(string loginId, ClientType clienttype)
        {
            LoginState state = new LoginState();
            KEY_READONLYDATA data = new KEY_READONLYDATA();
            // ReadKey fills data in place from the key; on a version mismatch the method returns
            // before IsActived or Enable is assigned.
            CElepKey.ReadKey(ref data);
            if (!IsRightDog( data.lVersion))
            {
                state.Message = "加密狗版本号与服务器版本号不匹配！";
                log2.Warn(state.ToString());
                return state;
            }
            // The serial number is set on this instance and on Activation before HasRegisted is
            // read, so a first, lazy activation check runs after it is known.
            this.SerialNumberString = data.szProductID;
            Activation.SerialNumberString = data.szProductID;
            state.IsActived = HasRegisted;
            // At least two warrant entries are needed, entry 0 for WindowForm and entry 1 for
            // Browser; with fewer, neither branch runs and Enable is never set.
            if (data.lWarrants != null && data.lWarrants.Length > 1)
            {
                if (clienttype == ClientType.WindowForm)
                {
                    if(!this.winLogin(loginId, data.lWarrants[0]))
                    {
                        state.IsFull= true;
                        state.Message = "加密狗设计器授权已满！";
                    }
                    else
                    {
                        state.Enable = true;
                        state.Message = "加密狗授权,验证通过！";
                    }
                }
                else if (clienttype == ClientType.Browser)
                {
                    if(!this.webLogin(loginId, data.lWarrants[1]))
                    {
                        state.IsFull = true;
                        state.Message = "加密狗客户端授权已满！";
                    }
                    else
                    {
                        state.Enable = true;
                        state.Message = "加密狗授权,验证通过！";
                    }
                }
            }

            log2.Warn(state.ToString());
            return state;
        }

        /// <summary>
        /// A limit of -1 means unlimited, and 0 refuses every new browser login. Otherwise the
        /// limit must exceed Onlines.BrowserCount. A user already online in a browser always gets
        /// back in, even when the limit is reached. Example: with maxweb 5 and 5 browser sessions,
        /// a new user is refused but an online user passes.
        /// </summary>
        private bool webLogin(string loginId, long maxweb)
        {
            if (maxweb == -1)
            {
                return true;
            }

            bool isfull = maxweb <= Onlines.BrowserCount || maxweb == 0;

            LoginInfo found = Onlines.OnlineUser.Where(a => a.LogId == loginId && a.ClientType==ClientType.Browser)
                    .FirstOrDefault();
            if (found != null)
            {
                return true;
            }
            if (isfull)
            {
                log2.Warn("客户端授权已满！");
            }
            return !isfull;
        }

        /// <summary>
        /// Same rule as webLogin, applied to designer clients and counted by
        /// Onlines.WindowFormCount.
        /// </summary>
        private bool winLogin(string loginId,long maxwin)
        {
            if (maxwin== -1)
            {
                return true;
            }

            bool isfull = maxwin <= Onlines.WindowFormCount || maxwin == 0;

            LoginInfo found = Onlines.OnlineUser.Where(a => a.LogId == loginId && a.ClientType == ClientType.WindowForm)
                    .FirstOrDefault();
            if (found != null)
            {
                return true;
            }

            if (isfull)
            {
                log2.Warn("设计器端授权已满！");
            }
            return !isfull;
        }

        /// <summary>
        /// 检查授权,试用授权。
        /// </summary>
        /// <returns>登录状态，剩余试用次数由remainTimes返回。</returns>
        public LoginState checkTryout(string loginId, ClientType clienttype ,ref  int remainTimes)
        {
            LoginState state = new LoginState();
            // IsActived is set before any check, so every trial result reports as activated
            // whatever the outcome.
            state.IsActived = true;
            if (!File.Exists(FileName))
            {
                state.Message = "找不到试用授权信息！"; return state;
            }
            Tryout tryout = Tryout.Load(FileName, "TRY_KEY1");
            // A file that cannot be loaded and a file with no uses left get the same message.
            if (tryout == null || tryout.TryTimes<1)
            {
                state.Message = "试用次数已满！"; return state;
            }
            // Looks for the log entry dated at the file's LastModify and falls back to the newest
            // entry under Loger.
            PELRILOR.SysManager.Model.LogInfo lastLog = LogsImp.Singelton.GetaLog(Loger, tryout.LastModify);

            if (lastLog == null)
            {
                lastLog = LogsImp.Singelton.GetLastLog(Loger);
            }
            if (lastLog == null)
            {
                state.Message = "试用信息已失效！"; return state;
            }

            if (!lastLog.Date.HasValue)
            {
                state.Message = "试用授权信息过时！"; return state;
            }
            // The file and the log must agree to within one second. Example: LastModify 10:00:00.4
            // and a log entry at 10:00:01.2 differ by 0.8 s and pass, while a 1.5 s gap fails. A
            // file saved without a matching log entry stops here.
            if (Math.Abs((tryout.LastModify - lastLog.Date.Value).TotalSeconds) > 1)
            {
                state.Message = "试用信息失效！"; return state;
            }
            // Designer logins have no seat limit in trial mode and return before any trial use is
            // counted.
            if (clienttype == ClientType.WindowForm)
            {
                state.Message = "试用期不限制设计器,登陆成功！";
                state.Enable = true;
                return state;
            }
            if (clienttype == ClientType.Browser)
            {
                if (!webLogin(loginId, tryout.WebLimit))
                {
                    state.Message = "试用客户端授权已满！";
                }
                else
                {
                    state.Message = "试用客户端,登陆成功！";
                    state.Enable = true;
                }
                
            }
            // Relies on LoginState's conversion to bool. Only this branch uses up a trial use and
            // writes remainTimes; otherwise the caller's value is left unchanged.
            if (state)
            {
                // One timestamp goes to both the file's LastModify and the log entry's Date, which
                // the next one-second comparison depends on.
                DateTime date = DateTime.Now;
                tryout.TryTimes -= 1;
                remainTimes = tryout.TryTimes;
                tryout.LastModify = date;
                // Keeps the file save and the log write together for callers locking the same
                // FileName instance.
                lock (FileName)
                {
                    Tryout.Save(FileName, tryout, "TRY_KEY1");
                    string msg = loginId + "正在登陆系统中……";
                    log.Warn(msg);
                    PELRILOR.SysManager.Model.LogInfo info = new Model.LogInfo()
                    {
                        Date = date,
                        Level = "operate",
                        Message = msg,
                        Thread = "系统登陆",
                        Logger = Loger,
                        Exception = ""
                    };
                    OperateLog.Save(info);
                }
            }
            return state;
        }

        public DateTime GetLastTryoutTime
        {
            get
            {
                // Reloads the trial file on every read; this property is not part of IRegister.
                Tryout tryout = Tryout.Load(FileName, "TRY_KEY1");
                return tryout.LastModify;
            }
        }

        /// <summary>
        /// Decrypts the package as UTF-8 text and parses it as a trial record. It returns 0 when
        /// parsing fails, the machine check rejects the package, or its first update ID was already
        /// applied. Otherwise it overwrites the machine ids, limits and use count (it does not add
        /// to them), records the update ID and returns the new count.
        /// </summary>
        public int ImportTryout(string uid,string mac, byte[] package)
        {
            string value = Encoding.UTF8.GetString( package).DesDecrypt( "PKG_KEY1");
            Tryout tryout = Tryout.Load(new MemoryStream( Encoding.UTF8.GetBytes(value) ));
            if(null==tryout)
            {
                return 0;
            }
            if ((string.IsNullOrEmpty(uid) && string.IsNullOrEmpty(mac)) || (uid != tryout.HardId && mac != tryout.Mac))
            {
                //匹配机器
                if (mac != tryout.HardId && mac != "")
                {
                    return 0;
                }
            }
            log2.Warn("导入包信息：添加" + tryout.TryTimes + "次试用,设计" + tryout.WinLimit + "web客户端" + tryout.WebLimit);               
            Tryout current = Tryout.Load(FileName, "TRY_KEY1");
            // Each package applies once: its first update ID is kept in the current file, and a
            // repeat returns 0.
            if (current.UpdateIds.Contains(tryout.UpdateIds[0]))
            {
                return 0;
            }

            current.HardId = tryout.HardId;
            current.Mac = tryout.Mac;
            current.WebLimit = tryout.WebLimit;
            current.WinLimit = tryout.WinLimit;
            current.TryTimes = tryout.TryTimes;
            current.CreateAt = DateTime.Now;
            current.LastModify = DateTime.Now;
            current.UpdateIds.Add(tryout.UpdateIds[0]);
            Tryout.Save(FileName, current, "TRY_KEY1");
            log.Warn("成功升级试用！");

            //记录本次操作
            PELRILOR.SysManager.Model.LogInfo info = LogsImp.Singelton.GetLastLog(Loger);
            info.Date = current.LastModify;
            OperateLog.Save(info);
            return current.TryTimes;
        }

        /// <summary>
        /// Reads the key afresh and applies the same version rule as checkOfficial.
        /// </summary>
        public static bool IsRightDog()
        {
            KEY_READONLYDATA data = new KEY_READONLYDATA();
            CElepKey.ReadKey(ref data);
            return IsRightDog(data.lVersion);
        }

        private static bool IsRightDog( long vesion)
        {
            // Only version 2 is accepted; any other value is logged and rejected.
            if (vesion == 2)
            {
                return true;
            }
            log2.Warn("加密狗版本" + vesion + "与系统版本不一致！");
            return false;
        }
    }
}
