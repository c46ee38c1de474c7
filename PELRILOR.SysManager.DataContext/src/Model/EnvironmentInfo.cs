/*
 * Holds environment facts gathered at run time (whether a database was found, whether Excel is
 * present, the OS text and a message) plus product registration data. Every property only reads or
 * writes its own backing field, with no checks or derived values.
 */
using System;
using System.Xml.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 保存程序运行时需要自动补充的环境信息
    /// </summary>
    [Serializable]
    public class EnvironmentInfo
    {
        private bool _hasDataBase;
        #region 系统环境
        /// <summary>
        /// 是否为自动搜索到的数据库
        /// </summary>
        public bool HasDataBase
        {
            get { return _hasDataBase; }
            set { _hasDataBase = value; }
        }

        private bool _hasMSExcel;

        /// <summary>
        /// 是否安装了MS Excel
        /// </summary>
        public bool HasMSExcel
        {
            get { return _hasMSExcel; }
            set { _hasMSExcel = value; }
        }

        private string _platForm;

        /// <summary>
        /// 操作系统版本信息
        /// </summary>
        public string PlatForm
        {
            get { return _platForm; }
            set { _platForm = value; }
        }
        /// <summary>
        /// 系统消息
        /// </summary>
        private string _message;

        /// <summary>
        /// Exposes _message, which is documented on the field above; like the other strings, it is
        /// null until set.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion

        #region 产品注册信息

        /// <summary>
        /// Defaults to false, so a new instance reads as unregistered until a caller sets it.
        /// </summary>
        private bool _registed;
        /// <summary>
        /// 产品是否已注册
        /// </summary>
        public bool Registed
        {
            get { return _registed; }
            set { _registed = value; }
        }

        /// <summary>
        /// Nothing ties this value or RegistSn to Registed, so keeping them consistent is left to
        /// callers.
        /// </summary>
        private string _registId;
        /// <summary>
        /// 产品注册序号
        /// </summary>
        public string RegistId
        {
            get { return _registId; }
            set { _registId = value; }
        }

        private string _registSn;
        /// <summary>
        /// 产品序列号
        /// </summary>
        public string RegistSn
        {
            get { return _registSn; }
            set { _registSn = value; }
        }

        #endregion
    }
}
