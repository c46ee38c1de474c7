// Stand-in for Microsoft.Web.Administration (the IIS 7 configuration API, Windows-only, not on NuGet).
// It keeps the sites and application pools that IIS keeps in applicationHost.config in a file of its own:
// applicationHost.xml in the folder named by the IIS_STANDIN_DIR environment variable, else next to the program.
// Only the members that 006's ControlIIS7 calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public enum ManagedPipelineMode { Integrated = 0, Classic = 1 }

    public sealed class ServerManager : IDisposable
    {
        internal readonly string file;
        internal readonly XDocument doc;

        public ServerManager()
        {
            string dir = Environment.GetEnvironmentVariable("IIS_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir)) dir = AppDomain.CurrentDomain.BaseDirectory;
            file = Path.Combine(dir, "applicationHost.xml");
            // 新装的 IIS 只有 DefaultAppPool，没有站点
            doc = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("configuration",
                new XElement("applicationPools", new XElement("add", new XAttribute("name", "DefaultAppPool"),
                    new XAttribute("autoStart", "true"), new XAttribute("managedRuntimeVersion", "v2.0"),
                    new XAttribute("managedPipelineMode", "Integrated"))),
                new XElement("sites")));
        }

        public SiteCollection Sites { get { return new SiteCollection(this); } }

        public ApplicationPoolCollection ApplicationPools { get { return new ApplicationPoolCollection(doc.Root.Element("applicationPools")); } }

        public void CommitChanges()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            doc.Save(file);
        }

        /// <summary>
        /// Dispose does nothing in this stub; the real ServerManager releases the configuration
        /// objects it holds.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class SiteCollection : IEnumerable<Site>
    {
        private readonly ServerManager mgr;
        private XElement Root { get { return mgr.doc.Root.Element("sites"); } }

        internal SiteCollection(ServerManager mgr) { this.mgr = mgr; }

        private List<Site> List { get { return Root.Elements("site").Select(e => new Site(mgr, e)).ToList(); } }

        public Site this[string name] { get { return List.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)); } }

        public Site this[int index] { get { return List[index]; } }

        public Site Add(string name, string physicalPath, int port)
        {
            // The real collection throws a COMException with this message; this stub throws
            // InvalidOperationException instead.
            if (this[name] != null) throw new InvalidOperationException("Cannot add duplicate collection entry of type 'site' with unique key attribute 'name' set to '" + name + "'");
            long id = Root.Elements("site").Select(e => (long)e.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
            XElement e2 = new XElement("site", new XAttribute("name", name), new XAttribute("id", id),
                new XElement("application", new XAttribute("path", "/"),
                    new XElement("virtualDirectory", new XAttribute("path", "/"), new XAttribute("physicalPath", physicalPath))),
                new XElement("bindings", new XElement("binding", new XAttribute("protocol", "http"), new XAttribute("bindingInformation", "*:" + port + ":"))));
            Root.Add(e2);
            return new Site(mgr, e2);
        }

        public void Remove(Site element)
        {
            if (element == null) throw new ArgumentNullException("element");
            Root.Elements("site").Where(e => (long)e.Attribute("id") == element.Id).Remove();
        }

        public IEnumerator<Site> GetEnumerator() { return List.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Site
    {
        private readonly ServerManager mgr;
        private readonly XElement e;

        internal Site(ServerManager mgr, XElement e) { this.mgr = mgr; this.e = e; }

        public string Name { get { return (string)e.Attribute("name"); } }
        public long Id { get { return (long)e.Attribute("id"); } }
        public BindingCollection Bindings { get { return new BindingCollection(e.Element("bindings")); } }

        // 启动/停止即时生效，不等 CommitChanges
        public void Start() { SetState("Started"); }
        public void Stop() { SetState("Stopped"); }

        private void SetState(string state)
        {
            e.SetAttributeValue("state", state);
            mgr.CommitChanges();
        }
    }

    public sealed class BindingCollection : IEnumerable<Binding>
    {
        private readonly XElement e;
        internal BindingCollection(XElement e) { this.e = e; }
        public IEnumerator<Binding> GetEnumerator() { return e.Elements("binding").Select(b => new Binding(b)).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public sealed class Binding
    {
        private readonly XElement e;
        internal Binding(XElement e) { this.e = e; }
        public string Protocol { get { return (string)e.Attribute("protocol"); } }
        public string BindingInformation { get { return (string)e.Attribute("bindingInformation"); } }
    }

    public sealed class ApplicationPoolCollection
    {
        private readonly XElement e;
        internal ApplicationPoolCollection(XElement e) { this.e = e; }

        public ApplicationPool this[string name]
        {
            get
            {
                XElement p = e.Elements("add").FirstOrDefault(a => string.Equals((string)a.Attribute("name"), name, StringComparison.OrdinalIgnoreCase));
                return p == null ? null : new ApplicationPool(p);
            }
        }

        /// <summary>
        /// Unlike the real collection, which refuses a second pool with a name already present,
        /// this Add appends another add element without any check.
        /// </summary>
        public ApplicationPool Add(string name)
        {
            XElement p = new XElement("add", new XAttribute("name", name));
            e.Add(p);
            return new ApplicationPool(p);
        }
    }

    public sealed class ApplicationPool
    {
        private readonly XElement e;
        internal ApplicationPool(XElement e) { this.e = e; }

        /// <summary>
        /// These properties only have setters here, while the real ApplicationPool properties can
        /// also be read. Each one just writes its attribute into the XML, and nothing is saved
        /// until CommitChanges.
        /// </summary>
        public bool AutoStart { set { e.SetAttributeValue("autoStart", value ? "true" : "false"); } }
        public string ManagedRuntimeVersion { set { e.SetAttributeValue("managedRuntimeVersion", value); } }
        public ManagedPipelineMode ManagedPipelineMode { set { e.SetAttributeValue("managedPipelineMode", value.ToString()); } }
    }
}
