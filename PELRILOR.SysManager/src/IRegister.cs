/*
 * Licensing contract used at login: a hardware key check, a trial check that reports remaining
 * uses through a ref parameter, import of a trial package, and activation by registration code.
 */
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 系统注册类
    /// </summary>
    public interface IRegister
    {
        /// <summary>
        /// 检查授权,官方授权访问。
        /// </summary>
        /// <returns>登录状态，包含验证结果与提示信息。</returns>
        LoginState checkOfficial(string loginId, ClientType type);

        /// <summary>
        /// 检查授权,试用授权访问。
        /// </summary>
        /// <returns>登录状态，剩余试用次数由remainTimes返回。</returns>
        LoginState checkTryout(string loginId, ClientType type, ref int remainTimes);
               
        /// <summary>
        /// 导入一个经过加密工具加密后的试用授权,返回升级后的试用次数。
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        int ImportTryout(string uid,string mac,byte[] package);
        
        /// <summary>
        /// Returns whether the system is activated after trying regCode.
        /// </summary>
        bool Regist(string regCode);

        void Clear();
               
        /// <summary>
        /// Activation state; callers cannot set it.
        /// </summary>
        bool HasRegisted { get; }

        string SerialNumberString { get; }
    }
}
