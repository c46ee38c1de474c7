/*
 * Hosts the site folder in a separate ASP.NET application domain inside the test process and acts
 * as a browser against it. Start creates that domain once, copying this assembly into site/bin so
 * the domain can load WebHost, and returns client instances that each hold a proxy to the
 * domain-side object. Get, Post and Ajax build a request. Send adds the client's cookies and
 * crosses into the domain through Process, which runs the request through HttpRuntime with a
 * Worker and waits for EndOfRequest. The serializable Response is copied back, and Send stores its
 * Set-Cookie values for the next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Web.Tests
{
    /// <summary>
    /// The web site (site/) in an ASP.NET application domain of this process. Requests go through HttpRuntime with
    /// a worker request carrying method, cookies and form body; the client keeps the cookies the site sets.
    /// </summary>
    public class WebHost : MarshalByRefObject
    {
        /// <summary>
        /// Keyed by cookie name, so a later Set-Cookie with the same name replaces the value.
        /// Attributes such as path and expiry are dropped, so cookies never expire or get scoped
        /// here.
        /// </summary>
        private readonly Dictionary<string, string> _cookies = new Dictionary<string, string>();
        /// <summary>
        /// Proxy to the WebHost living in the site's domain. It stays null on that domain-side
        /// instance itself.
        /// </summary>
        private WebHost _domain;

        public static string SiteDir
        {
            get
            {
                // Walks up from the test assembly's folder until some parent has a site subfolder.
                // If none exists, GetDirectoryName reaches null and Path.Combine throws.
                string dir = Path.GetDirectoryName(typeof(WebHost).Assembly.Location);
                while (!Directory.Exists(Path.Combine(dir, "site"))) dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "site");
            }
        }

        /// <summary>
        /// One domain-side host per process, shared by every client. Clients therefore share the
        /// application and its session store, but not cookies.
        /// </summary>
        private static WebHost _site;

        /// <summary>A client (own cookies) of the site's domain, started on first use; this assembly is copied into
        /// site/bin so that domain can load it.</summary>
        public static WebHost Start()
        {
            // Locking on the type makes tests running in parallel create only one domain.
            lock (typeof(WebHost))
            {
                if (_site == null) _site = CreateDomain();
                return new WebHost { _domain = _site };
            }
        }

        private static WebHost CreateDomain()
        {
            string self = typeof(WebHost).Assembly.Location, copy = Path.Combine(SiteDir, "bin", Path.GetFileName(self));
            // Copies when the file is missing, differs in size or is older than the built
            // assembly, so the site domain always loads the current code.
            if (!File.Exists(copy) || File.ReadAllBytes(copy).Length != new FileInfo(self).Length || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
                File.Copy(self, copy, true);
            // Loads WebHost in a new domain with "/" mapped to SiteDir and returns a remoting
            // proxy, which is why the class derives from MarshalByRefObject.
            WebHost site = (WebHost)ApplicationHost.CreateApplicationHost(typeof(WebHost), "/", SiteDir);
            // Runs inside the site's domain through the proxy, before any request is processed.
            site.Configure();
            return site;
        }

        // Runs in the site's domain: web.config's settings with the database port moved to ECELL_SQL_PORT.
        public void Configure() { global::Tests.TestConfig.Load(typeof(WebHost), Path.Combine(HttpRuntime.AppDomainAppPath, "web.config")); }

        /// <summary>
        /// A null lease keeps the proxy alive for the whole run, where a default lease would
        /// disconnect a proxy left idle.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>The site's database (at ECELL_SQL_PORT), opened.</summary>
        public static System.Data.SqlClient.SqlConnection Db()
        {
            // The caller owns the open connection and must dispose it.
            var db = new System.Data.SqlClient.SqlConnection(global::Tests.TestConfig.Port("Data Source=127.0.0.1,14330;Initial Catalog=ECell;User ID=sa;Password=sa"));
            db.Open();
            return db;
        }

        public Response Get(string path) { return Send("GET", path, null); }

        /// <summary>Posts the form fields (name, value, name, value ...) to the page.</summary>
        public Response Post(string path, params string[] fields)
        {
            var body = new StringBuilder();
            // Fields are read in name/value pairs, and a trailing unpaired name is ignored. For
            // example, ("a","1","b","x y") gives "a=1&b=x+y".
            for (int i = 0; i + 1 < fields.Length; i += 2)
                body.Append(i == 0 ? "" : "&").Append(HttpUtility.UrlEncode(fields[i])).Append('=').Append(HttpUtility.UrlEncode(fields[i + 1]));
            return Send("POST", path, body.ToString());
        }

        /// <summary>Calls an AjaxPro method ([AjaxMethod] of the type named "Type,Assembly") with its arguments as JSON.</summary>
        public Response Ajax(string type, string method, string json)
        {
            // The AjaxPro handler is addressed as /ajaxpro/Type,Assembly.ashx. The method name
            // travels in the X-AjaxPro-Method header and the JSON as the body.
            return Send("POST", "/ajaxpro/" + type + ".ashx", json, method);
        }

        private Response Send(string method, string path, string body, string ajaxMethod = null)
        {
            var cookie = new StringBuilder();
            // Builds a header such as "a=1; b=2" from the jar.
            foreach (var c in _cookies) cookie.Append(cookie.Length == 0 ? "" : "; ").Append(c.Key).Append('=').Append(c.Value);
            Response r = _domain.Process(method, path, body, cookie.ToString(), ajaxMethod);
            foreach (string set in r.SetCookies)
            {
                // Keeps only the name=value part before the first ';' and splits at the first '=',
                // so a value that contains '=' stays whole.
                string pair = set.Split(';')[0];
                int eq = pair.IndexOf('=');
                _cookies[pair.Substring(0, eq)] = pair.Substring(eq + 1);
            }
            return r;
        }

        // Runs in the site's domain.
        public Response Process(string method, string path, string body, string cookies, string ajaxMethod = null)
        {
            // For example, "/a.aspx?x=1" gives page "a.aspx" and query "x=1".
            string page = path.TrimStart('/'), query = "";
            int q = page.IndexOf('?');
            if (q >= 0) { query = page.Substring(q + 1); page = page.Substring(0, q); }
            var wr = new Worker(page, query, method, body == null ? null : Encoding.UTF8.GetBytes(body), cookies) { AjaxMethod = ajaxMethod };
            HttpRuntime.ProcessRequest(wr);
            // ProcessRequest can finish asynchronously, so this waits for EndOfRequest. After 60
            // seconds it returns whatever output exists so far.
            wr.Done.WaitOne(TimeSpan.FromSeconds(60));
            // Response is serializable, so it is copied by value back into the test's domain.
            return new Response { Status = wr.Status, Location = wr.Location, SetCookies = wr.SetCookies.ToArray(), Body = Encoding.UTF8.GetString(wr.Output.ToArray()) };
        }

        /// <summary>
        /// Worker request whose overrides supply the verb, headers and body, and capture status,
        /// Location, Set-Cookie and output.
        /// </summary>
        private class Worker : SimpleWorkerRequest
        {
            private readonly string _method, _cookies, _page;
            private readonly byte[] _body;
            public readonly MemoryStream Output = new MemoryStream();
            public readonly List<string> SetCookies = new List<string>();
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);
            /// <summary>
            /// Stays 200 when the site never calls SendStatus.
            /// </summary>
            public int Status = 200;
            public string Location, AjaxMethod;

            /// <summary>
            /// TextWriter.Null is used because output is captured by the overrides below, not by
            /// the base writer.
            /// </summary>
            public Worker(string page, string query, string method, byte[] body, string cookies) : base(page, query, TextWriter.Null)
            {
                _method = method; _body = body; _cookies = cookies; _page = page;
            }
            // The whole path names the file (the base class takes what follows its first folder as path info).
            public override string GetUriPath() { return "/" + _page; }
            public override string GetFilePath() { return "/" + _page; }
            public override string GetPathInfo() { return ""; }
            public override string GetFilePathTranslated() { return Path.Combine(GetAppPathTranslated(), _page); }
            public override string GetHttpVerbName() { return _method; }
            public override string GetKnownRequestHeader(int index)
            {
                switch (index)
                {
                    case HeaderCookie: return _cookies;
                    // No content type for GET, JSON for Ajax calls and form encoding for Post.
                    case HeaderContentType: return _body == null ? null : AjaxMethod != null ? "application/json; charset=utf-8" : "application/x-www-form-urlencoded; charset=utf-8";
                    case HeaderContentLength: return _body == null ? null : _body.Length.ToString();
                    case HeaderHost: return "127.0.0.1";
                }
                return base.GetKnownRequestHeader(index);
            }
            public override string GetUnknownRequestHeader(string name)
            {
                return name == "X-AjaxPro-Method" ? AjaxMethod : base.GetUnknownRequestHeader(name);
            }
            public override string[][] GetUnknownRequestHeaders()
            {
                return AjaxMethod == null ? base.GetUnknownRequestHeaders() : new[] { new[] { "X-AjaxPro-Method", AjaxMethod } };
            }
            /// <summary>
            /// The whole body is handed over as preloaded, so ReadEntityBody has nothing further to
            /// return.
            /// </summary>
            public override byte[] GetPreloadedEntityBody() { return _body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            /// <summary>
            /// Known headers are turned into names so that one routine handles both kinds.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) { Header(GetKnownResponseHeaderName(index), value); }
            public override void SendUnknownResponseHeader(string name, string value) { Header(name, value); }
            private void Header(string name, string value)
            {
                // Only Location and Set-Cookie are kept, and every other response header is
                // dropped.
                if (name.Equals("Location", StringComparison.OrdinalIgnoreCase)) Location = value;
                if (name.Equals("Set-Cookie", StringComparison.OrdinalIgnoreCase)) SetCookies.Add(value);
            }
            public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
            /// <summary>
            /// Releases the wait in Process.
            /// </summary>
            public override void EndOfRequest() { Done.Set(); }
        }
    }

    [Serializable]
    public class Response
    {
        public int Status;
        public string Location, Body;
        public string[] SetCookies;

        /// <summary>Value of a hidden field (__VIEWSTATE and the like) in the page.</summary>
        public string Hidden(string name)
        {
            // Expects the name attribute before value within the same tag, and HtmlDecode undoes
            // entities in the value. Returns an empty string when there is no match.
            var m = System.Text.RegularExpressions.Regex.Match(Body, "name=\"" + System.Text.RegularExpressions.Regex.Escape(name) + "\"[^>]*value=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : "";
        }
    }
}
