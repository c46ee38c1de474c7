/*
 * Drives the site end to end through WebHost clients. Each test takes a fresh client with its own
 * cookie jar on the one shared hosted domain, sends GET or POST requests and checks the status or
 * markup of the returned body. Posts replay the page's __VIEWSTATE and name btnLogin as
 * __EVENTTARGET so that ASP.NET raises the button's postback. One test first writes a user row
 * straight into the database through WebHost.Db.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace Web.Tests
{
    /// <summary>The sign-in page and the base page's guard, through the site as ASP.NET runs it.</summary>
    public class SiteTests
    {
        [Fact]
        public void SignInPageShowsTheLicenceKindFromTheDongle()
        {
            // A new client sends no cookies, so the page is served to a visitor with no session.
            Response r = WebHost.Start().Get("/login.aspx");
            Assert.Equal(200, r.Status);
            Assert.Contains("name=\"txtName\"", r.Body);
            // No dongle is present, so the licence count is unknown (below -1): the page says trial version.
            Assert.Contains("试用版", r.Body);
        }

        [Fact]
        public void BasePageSendsAVisitorWithoutSessionToSignIn()
        {
            // With no session cookie, the base page's guard answers with a script that moves the
            // top frame to Login.aspx instead of rendering the requested page.
            Response r = WebHost.Start().Get("/ViewDataDig.aspx");
            Assert.Contains("重新登陆", r.Body);
            Assert.Contains("top.location.href='Login.aspx'", r.Body);
        }

        [Fact]
        public void SignInIsRefusedWithoutLicence()
        {
            // A user other than admin (admin skips the licence check and goes to the online-user page).
            using (var c = WebHost.Db())
            {
                // Deleting first keeps the test repeatable, since a rerun would otherwise add a
                // second webtest row. The Deptid subquery must yield at most one Company row, or
                // the insert fails.
                var cmd = new SqlCommand("DELETE FROM [PersonInfo] WHERE [UserLogin] = @login; " +
                    "INSERT INTO [PersonInfo] ([Userid], [Code], [RealName], [UserLogin], [Password], [CreateDate], [State], [Manages], [Deptid]) " +
                    "VALUES (@id, @login, @login, @login, @pwd, GETDATE(), 0, '', (SELECT [Id] FROM [OrganizationInfo] WHERE [OrgType] = 'Company'))", c);
                cmd.Parameters.AddWithValue("@login", "webtest");
                cmd.Parameters.AddWithValue("@id", Guid.NewGuid());
                // The stored password is MD5Encrypt of pw1, the same plain text that is posted
                // below.
                cmd.Parameters.AddWithValue("@pwd", PELRILOR.Common.SecurityUtil.MD5Encrypt("pw1"));
                cmd.ExecuteNonQuery();
            }
            WebHost site = WebHost.Start();
            // The GET supplies the view state that the postback must send back, and it uses the
            // same client so that any cookies set here go with the post.
            Response page = site.Get("/login.aspx");
            // Naming btnLogin as __EVENTTARGET makes the page run that button's click handler on
            // postback.
            Response r = site.Post("/login.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "btnLogin", "__EVENTARGUMENT", "",
                "txtName", "webtest", "txtPassword", "pw1");
            Assert.Contains("alert('登录失败！找不到试用授权信息！')", r.Body);
        }

        [Fact]
        public void AdminSignInAnswersTheOnlineUsersPageAlone()
        {
            WebHost site = WebHost.Start();
            Response page = site.Get("/login.aspx");
            Response r = site.Post("/login.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "btnLogin", "__EVENTARGUMENT", "",
                "txtName", "admin", "txtPassword", "admin");
            Assert.Contains("在线用户管理", r.Body);
            // The body holds the online-users page and not the sign-in form, so the sign-in
            // answered with that page itself.
            Assert.DoesNotContain("E-Cell 用户登录", r.Body);
            // A fresh GET gives new view state for the second attempt, while the client still
            // holds the cookies from the admin sign-in.
            page = site.Get("/login.aspx");
            r = site.Post("/login.aspx", "__VIEWSTATE", page.Hidden("__VIEWSTATE"), "__EVENTTARGET", "btnLogin", "__EVENTARGUMENT", "",
                "txtName", "admin", "txtPassword", "wrong");
            Assert.Contains("alert('登录失败！用户名或者密码错误！')", r.Body);
        }
    }
}
