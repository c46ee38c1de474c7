// Stand-in for AjaxPro (Ajax.NET Professional, AjaxPro.2.dll): RegisterTypeForAjax, [AjaxMethod] and the handler that
// serves "ajaxpro/*.ashx". GET "ajaxpro/{Type},{Assembly}.ashx" returns a client proxy object named like the type whose
// functions call the server; POST to the same address with header X-AjaxPro-Method and a JSON object of the arguments
// runs the method on a new instance (with the session) and answers {"value":...,"error":null}.
// Client calls: Type.Method(a, b) answers {value, error} synchronously; Type.Method(a, b, callback) calls callback(res).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using System.Web.UI;

namespace AjaxPro
{
    [AttributeUsage(AttributeTargets.Method)]
    public class AjaxMethodAttribute : Attribute
    {
        public AjaxMethodAttribute() { }
        /// <summary>
        /// The session requirement is ignored in this stub: AjaxHandler always implements
        /// IRequiresSessionState, so every method gets read-write session access. AjaxPro instead
        /// uses this argument to choose the session access for the method.
        /// </summary>
        public AjaxMethodAttribute(HttpSessionStateRequirement requirement) { }
    }

    public enum HttpSessionStateRequirement { None, Read, ReadWrite }

    public static class Utility
    {
        public static string HandlerPath = "ajaxpro";

        public static void RegisterTypeForAjax(Type type, Page page)
        {
            string url = page.ResolveUrl("~/" + HandlerPath + "/");
            page.ClientScript.RegisterClientScriptInclude(typeof(Utility), "core", url + "core.ashx");
            page.ClientScript.RegisterClientScriptInclude(typeof(Utility), type.FullName,
                url + HttpUtility.UrlPathEncode(type.FullName + "," + type.Assembly.GetName().Name) + ".ashx");
        }
    }

    public class AjaxHandlerFactory : IHttpHandlerFactory
    {
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            return new AjaxHandler();
        }
        public void ReleaseHandler(IHttpHandler handler) { }
    }

    public class AjaxHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable { get { return false; } }

        private const string Core = @"var AjaxPro={invoke:function(url,method,args,callback){
var x=new XMLHttpRequest();x.open('POST',url,!!callback);x.setRequestHeader('Content-Type','application/json; charset=utf-8');
x.setRequestHeader('X-AjaxPro-Method',method);
var done=function(){var r;try{r=JSON.parse(x.responseText);}catch(e){r={value:null,error:{Message:x.responseText}};}return r;};
if(callback){x.onreadystatechange=function(){if(x.readyState==4)callback(done());};x.send(JSON.stringify(args));return null;}
x.send(JSON.stringify(args));return done();}};";

        public void ProcessRequest(HttpContext context)
        {
            string name = Path.GetFileNameWithoutExtension(context.Request.FilePath);
            context.Response.ContentType = context.Request.HttpMethod == "POST" ? "application/json" : "application/x-javascript";
            context.Response.ContentEncoding = System.Text.Encoding.UTF8;
            if (name == "core") { context.Response.Write(Core); return; }
            Type type = FindType(HttpUtility.UrlDecode(name));
            if (type == null) { context.Response.StatusCode = 404; return; }
            var json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            if (context.Request.HttpMethod != "POST") { context.Response.Write(Proxy(type, context.Request.FilePath, json)); return; }
            object value = null, error = null;
            try
            {
                MethodInfo m = Array.Find(type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static),
                    x => x.Name == context.Request.Headers["X-AjaxPro-Method"] && x.IsDefined(typeof(AjaxMethodAttribute), true));
                if (m == null) throw new MissingMethodException(type.FullName, context.Request.Headers["X-AjaxPro-Method"]);
                string body = new StreamReader(context.Request.InputStream, System.Text.Encoding.UTF8).ReadToEnd();
                var posted = string.IsNullOrEmpty(body) ? new Dictionary<string, object>() : json.Deserialize<Dictionary<string, object>>(body);
                ParameterInfo[] ps = m.GetParameters();
                var args = new object[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                {
                    object v;
                    posted.TryGetValue(ps[i].Name, out v);
                    args[i] = v == null ? (ps[i].ParameterType.IsValueType ? Activator.CreateInstance(ps[i].ParameterType) : null)
                        : json.ConvertToType(v, ps[i].ParameterType);
                }
                object target = m.IsStatic ? null : Activator.CreateInstance(type);
                value = ToJson(m.Invoke(target, args));
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                error = new Dictionary<string, object> { { "Message", inner.Message }, { "Type", inner.GetType().FullName } };
            }
            context.Response.Write(json.Serialize(new Dictionary<string, object> { { "value", value }, { "error", error } }));
        }

        private static Type FindType(string name)
        {
            Type t = Type.GetType(name);
            if (t != null) return t;
            string typeName = name.Split(',')[0];
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if ((t = a.GetType(typeName)) != null) return t;
            return null;
        }

        // DataTable: {Columns:[names], Rows:[{name:value}]}; everything else as JavaScriptSerializer writes it.
        private static object ToJson(object o)
        {
            var table = o as DataTable;
            if (table == null) return o;
            var cols = new List<string>();
            foreach (DataColumn c in table.Columns) cols.Add(c.ColumnName);
            var rows = new List<Dictionary<string, object>>();
            foreach (DataRow r in table.Rows)
            {
                var d = new Dictionary<string, object>();
                foreach (string c in cols) d[c] = r[c] is DBNull ? null : r[c];
                rows.Add(d);
            }
            return new Dictionary<string, object> { { "Columns", cols }, { "Rows", rows } };
        }

        private static string Proxy(Type type, string url, JavaScriptSerializer json)
        {
            var sb = new System.Text.StringBuilder();
            string ns = "";
            foreach (string part in type.FullName.Split('.'))
            {
                ns += (ns.Length > 0 ? "." : "") + part;
                sb.Append(ns.Contains(".") ? "" : "var ").Append(ns).Append("=").Append(ns).Append("||{};\n");
            }
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (!m.IsDefined(typeof(AjaxMethodAttribute), true)) continue;
                var names = Array.ConvertAll(m.GetParameters(), p => p.Name);
                sb.Append(ns).Append(".").Append(m.Name).Append("=function(").Append(string.Join(",", names)).Append(names.Length > 0 ? "," : "").Append("callback){return AjaxPro.invoke(")
                  .Append(json.Serialize(url)).Append(",'").Append(m.Name).Append("',{");
                for (int i = 0; i < names.Length; i++) sb.Append(i > 0 ? "," : "").Append(names[i]).Append(":").Append(names[i]);
                sb.Append("},callback);};\n");
            }
            return sb.ToString();
        }
    }
}
