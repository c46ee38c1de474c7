/*
 * Handles sign-in and shows the license label. Page_Load sets that label from
 * SystemPlat.ClientNum. LinkButton_Click does the real login. The name "admin" is checked through
 * IPerson.Login and then transferred to OnLineUserMgr.aspx. Every other user goes through
 * ISystem.Loginning; on success the system object is stored in Session and a client script opens
 * Default.aspx in a window sized to the screen, then closes the login window. Failures are written
 * to OperateLog and shown as an alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Factory;
using PELRILOR.SysManager.Imp;

/// <summary>
/// 用户登陆。
/// </summary>
public partial class Login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // ClientNum -1 selects one label and any other negative value the other; a value of 0 or
        // more shows the count with a suffix, so 5 gives "5站点".
        if (SystemPlat.ClientNum < 0)
        {
            if (SystemPlat.ClientNum == -1)
            {
                this.lblversion.Text = "无限站点";
                return;
            }
            this.lblversion.Text = "试用版";
            return;
        }
        this.lblversion.Text = SystemPlat.ClientNum + "站点";
    }

    protected void btnLogin_Click(object sender, EventArgs e)
    {

    }
    protected void btnLogin_Click1(object sender, ImageClickEventArgs e)
    {
    }
    protected void LinkButton_Click(object sender, EventArgs e)
    {
        // The system object is created before the branch, but only the non-admin path puts it in
        // Session["SystemPlat"].
        PELRILOR.SysManager.ISystem sys = ((PELRILOR.SysManager.SysFactory)SystemFactory.Instance).CreatSystem();

        try
        {
            if (this.txtName.Text.Trim() == "admin")
            {
                PELRILOR.SysManager.IPerson iPerson = ((PELRILOR.SysManager.SysFactory)SystemFactory.Instance).CreatPerson();
                // The trimmed password is MD5-hashed before checking; a non-null result from Login
                // counts as success.
                if (iPerson.Login(this.txtName.Text.Trim(),
                                  SecurityUtil.MD5Encrypt(this.txtPassword.Text.Trim())) != null)
                {
                    OperateLog.Add(new PELRILOR.SysManager.Model.LogInfo
                                       {
                                           Date = DateTime.Now,
                                           Message = "登陆成功！",
                                           Thread = "运行端-登录-登录",
                                           Level = "",
                                           Logger = this.txtName.Text
                                       });
                    // Server.Transfer ends the request by raising ThreadAbortException, so the
                    // catch below rethrows that exception instead of reporting it as an error.
                    this.Page.Server.Transfer("OnLineUserMgr.aspx");
                }
                else
                {
                    OperateLog.Add(new PELRILOR.SysManager.Model.LogInfo
                                       {
                                           Date = DateTime.Now,
                                           Message = "登陆失败！失败原因：用户名或者密码错误！",
                                           Thread = "运行端-登录-登录",
                                           Level = "",
                                           Logger = this.txtName.Text
                                       });
                    this.Page.RegisterClientScriptBlock("",
                                                string.Format(
                                                    "<script>undiabledpanelbar();alert('登录失败！{0}');</script>",
                                                    "用户名或者密码错误！"));
                }
            }
            else
            {
                PELRILOR.SysManager.LoginState kk = sys.Loginning(this.txtName.Text.Trim(),
                                                            SecurityUtil.MD5Encrypt(this.txtPassword.Text.Trim()),
                                                            ClientType.Browser);
                // The LoginState result is tested directly as the success condition; when it
                // fails, kk.Message holds the reason shown to the user.
                if (kk)
                {
                    sys.OperateLog.Info("运行端-登录-登录", "登陆成功！");
                    string warnningMessage = string.Empty;
                    // An inactive product still logs in; it only adds an activation reminder alert
                    // to the script.
                    if (kk.IsActived == false)
                    {
                        warnningMessage = "alert(\"感谢您使用星辰E-Cell业务设计与运行系统！为了给您提供更好的服务和技术支持，\\n"
                                          + "请您登录设计器激活产品。\");";
                    }
                    sys.Certificate.hasRight(Rights.OffLineRun);
                    Session["SystemPlat"] = sys;
                    try
                    {
                        // Any failure while reading the company name is swallowed, so
                        // Session["Company"] is then left unset.
                        Session["Company"] = new OrganizeHelper().GetCompanyName(sys);
                    }
                    catch (Exception)
                    {
                    }
                    string tryoutWarnning = string.Empty;
                    // The tryout alert is added only when LoginInfo exists and reports a trial,
                    // and it quotes RemainTimes.
                    if (sys.LoginInfo != null && sys.LoginInfo.IsTryout())
                    {
                        tryoutWarnning = "alert('您当前使用的是Ecell试用版，您剩余的使用次数是" + sys.LoginInfo.RemainTimes + "次！');";
                    }
                    string strOpen = "<script>undiabledpanelbar();";
                    strOpen += warnningMessage;
                    strOpen += tryoutWarnning;

                    // The new window is sized to the available screen less 10 pixels wide and 32
                    // pixels high. Setting opener to null and reopening the page as _self comes
                    // before window.close().
                    strOpen +=
                        "window.opener=null;window.open('','_self');width=window.screen.availWidth-10; height=window.screen.availHeight-32;var win= window.open('Default.aspx','','left=0,top=0,Height='+height+',Width='+width+',status=no,resizable=no,scrollbars=no,menubar=no,location=no');window.close();</script>";
                    // Registered as a startup script so that it runs after the page markup,
                    // including undiabledpanelbar, has loaded.
                    this.Page.RegisterStartupScript("", strOpen);
                }
                else
                {
                    OperateLog.Add(new PELRILOR.SysManager.Model.LogInfo
                                       {
                                           Date = DateTime.Now,
                                           Message = "登陆失败！失败原因：" + kk.Message,
                                           Thread = "运行端-登录-登录",
                                           Level = "",
                                           Logger = this.txtName.Text
                                       });
                    this.Page.RegisterClientScriptBlock("",
                                                string.Format(
                                                    "<script>undiabledpanelbar();alert('登录失败！{0}');</script>",
                                                    kk.Message));
                }
            }
        }
        catch (System.Threading.ThreadAbortException)
        {
            throw;
        }
        catch (Exception ex)
        {
            // Any other exception is shown as an alert of its stack trace, with CRLF pairs removed
            // so the script string stays on one line.
            this.Page.RegisterStartupScript("",
                                            "<script>alert('" + ex.StackTrace.Replace("\r\n", "") + "');</script>");
        }
    }
}
