/*
 * Checks a user name and password by passing them to Person.Login, and rejects them by throwing
 * when Login returns null.
 */
using System.IdentityModel.Selectors;
using PELRILOR.SysManager.Imp;
using PELRILOR.Model;

namespace MelveTor
{
    /// <summary>
    /// 登录验证
    /// </summary>
    public class ZalmelorSystemValidation : UserNamePasswordValidator
    {
        public override void Validate(string userName, string password)
        {
            Person ps = new Person();
            // Any non-null result from Login counts as success, and the returned value is
            // discarded.
            if (ps.Login(userName, password) == null)
            {
                // Returning normally accepts the credentials, so this exception is the only way a
                // bad login is rejected.
                throw new System.IdentityModel.Tokens.SecurityTokenException("用户名密码错误");
            }
        }
    }

}
