/*
 * Checks sign-in through ISystem and SystemPlat: password and designer rights are refused before
 * the licence, database and server versions must match, and a refused sign-in leaves no user,
 * online entry or registration behind. It also checks that a dongle-licensed user's certificate
 * re-reads the dongle on every fiftieth rights check, while a trial sign-in never does.
 */
using System.Linq;
using System.Text;
using PELRILOR.Common.Exceptions;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

namespace SysManager.Tests
{
    public class SignInTests
    {
        /// <summary>
        /// Hashed once, in the form Loginning expects.
        /// </summary>
        static readonly string AdminPassword = SecurityUtil.MD5Encrypt("admin");

        [Fact]
        public void SignInIsRefusedByTheLicenceCheck()
        {
            // No dongle answers (stubs/ElepAPI) and there is no trial file: checkOfficial refuses, checkTryout then refuses too.
            ISystem sys = Sys.Factory.CreatSystem();
            LoginState ls = sys.Loginning("admin", AdminPassword, ClientType.Browser);
            // LoginState converts to bool, and a refused sign-in converts to false.
            Assert.False(ls);
            Assert.Equal("找不到试用授权信息！", ls.Message);
            Assert.False(sys.HasLogin);
            Assert.Null(sys.CurrentUser);
            Assert.DoesNotContain(Onlines.OnlineUser, a => a.LogId == "admin");
            Assert.Equal(-2, SystemPlat.ClientNum);
            // A made-up registration code fails and leaves the system unregistered.
            Assert.False(sys.Register.Regist("0000-0000"));
            Assert.False(sys.Register.HasRegisted);
            // Importing bytes that are not a trial package throws ErrorException.
            Assert.Throws<ErrorException>(() => sys.Register.ImportTryout("", "", Encoding.UTF8.GetBytes("不是试用包")));
        }

        [Fact]
        public void RightsChecksOfADongleSignInLookForTheDongleEveryFiftiethCall()
        {
            // A sign-in that the dongle allowed (not a trial) re-reads the dongle; the stand-in has none, so the 50th check fails.
            SystemPlat sys = Sys.SignedIn(Sys.NewPerson());
            // Replaces the sign-in state with the dongle message, which makes the certificate
            // treat this session as dongle-licensed.
            sys.LoginInfo.UseState = new LoginState { Enable = true, Message = "加密狗授权,验证通过！" };
            ICertificate c = sys.Certificate;
            // Calls 1 to 49 just return false, since a new person has no PersonView, and the
            // dongle is not touched.
            for (int i = 1; i < 50; i++)
                Assert.False(c.hasRight(Rights.PersonView));
            // The 50th call re-reads the dongle, finds none and throws.
            Assert.Equal("加密狗版本与程序版本不符合或加密狗已经拔出！", Assert.Throws<ErrorException>(() => c.hasRight(Rights.PersonView)).Message);
            sys.LoginInfo.UseState = new LoginState { Enable = true, Message = "试用客户端,登陆成功！" };
            // A new certificate built under the trial message makes 50 checks without throwing, so
            // only dongle sign-ins are re-checked.
            ICertificate trial = new PELRILOR.SysManager.Imp.Certificate(sys);
            for (int i = 0; i < 50; i++)
                Assert.False(trial.hasRight(Rights.PersonView));
        }

        [Fact]
        public void SignInChecksPasswordAndDesignerRightsBeforeTheLicence()
        {
            ISystem sys = Sys.Factory.CreatSystem();
            // A wrong password is refused with the password message, not the licence message.
            Assert.Equal("用户名密码错误", sys.Loginning("admin", SecurityUtil.MD5Encrypt("wrong"), ClientType.Browser).Message);
            PersonInfo p = Sys.NewPerson();
            // A new person with no management rights is refused when signing in to the designer
            // (WindowForm).
            Assert.Equal("你没有任何管理权限,不能登陆设计器！", sys.Loginning(p.UserLogin, p.Password, ClientType.WindowForm).Message);
        }

        [Fact]
        public void SignInRefusesWhenDatabaseAndServerVersionsDiffer()
        {
            ISystem sys = Sys.Factory.CreatSystem();
            Assert.Equal(new System.Version(1, 0, 0, 0), sys.DataBaseVersion);
            ISystemDictionary<string, string, string> db = sys.Dictionary("系统数据库信息");
            try
            {
                db.Update("Version", "2.0.0.0");
                Assert.Equal("服务器版本低于数据库版本，请更新服务器版本重试。", Sys.Factory.CreatSystem().Loginning("admin", AdminPassword, ClientType.Browser).Message);
                db.Update("Version", "0.9.0.0");
                Assert.Equal("数据库版本低于服务器版本，请在 E-Cell系统管理工具 更新数据库，并重新启动E-Cell。", Sys.Factory.CreatSystem().Loginning("admin", AdminPassword, ClientType.Browser).Message);
            }
            finally
            {
                db.Update("Version", "1.0.0.0");
            }
        }
    }
}
