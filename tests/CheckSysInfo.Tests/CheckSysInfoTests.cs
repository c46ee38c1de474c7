using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using CheckSysInfoFrom;
using Microsoft.Web.Administration;
using Xunit;

namespace CheckSysInfo.Tests
{
    // main.ccc shows Form2 modally (needs a display: run under xvfb-run -a); a timer answers each form that comes up in turn.
    public class CheckSysInfoTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ccc-" + Guid.NewGuid().ToString("N")) + "/";

        public CheckSysInfoTests()
        {
            Environment.SetEnvironmentVariable("IIS_STANDIN_DIR", dir);
        }

        private string Ccc(params Action<Form>[] steps)
        {
            int i = 0;
            using (var t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                    // the click is posted so the tick returns before a message box opens its own loop
                    if (f != null && i < steps.Length) { var step = steps[i++]; f.BeginInvoke((Action)(() => step(f))); }
                };
                t.Start();
                return new main().ccc("", "-100", dir);
            }
        }

        private static Action<Form> Ok(int port)
        {
            return f => { f.Controls.Find("txtPort", true)[0].Text = port.ToString(); ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick(); };
        }

        private static readonly Action<Form> Cancel = f => ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private string Log { get { return File.ReadAllText(dir + @"\NETforsetup.log", System.Text.Encoding.Default); } }

        [Fact]
        public void Ccc_PicksFreePort_AndCreatesSite()
        {
            int port = FreePort();
            Assert.Equal(port + ",0,0", Ccc(Ok(port)));
            Site site = new ServerManager().Sites["ecellweb"];
            Assert.Equal("*:" + port + ":", site.Bindings.Single().BindingInformation);
            Assert.False(ControlIIS7.PortIsOccupy(port));
        }

        [Fact]
        public void Ccc_RefusesPortInUse()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            try
            {
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                Assert.EndsWith(",-1,-1", Ccc(Ok(port), f => f.Close(), Cancel));
                Assert.Contains("端口" + port + "已被占用", Log);
                Assert.Null(new ServerManager().Sites["ecellweb"]);
            }
            finally { l.Stop(); }
        }

        [Fact]
        public void ControlIIS7_RemovesSite()
        {
            Directory.CreateDirectory(dir);
            Assert.Equal(0, ControlIIS7.Addwebseit("ecellweb", dir, FreePort()));
            Assert.True(new ControlIIS7().DelWebseit());
            Assert.Null(new ServerManager().Sites["ecellweb"]);
            Assert.False(new ControlIIS7().DelWebseit());
        }

        [Fact]
        public void Ccc_WritesSetupLog_UnderInstallPath()
        {
            Ccc(Cancel);
            string[] lines = Log.Trim().Split('\n').Select(x => x.TrimEnd('\r')).ToArray();
            Assert.Equal(new[] { "1 GetSysInfo.Installpath=" + dir, "1 GetSysInfo.Component=全部", "5 IISVer!=5" },
                lines.Select(x => x.Substring(0, x.LastIndexOf(' '))).ToArray());
            Assert.Matches(@" \d{4}-\d\d-\d\d,\d\d:\d\d:\d\d$", lines[0]);
        }
    }
}
