using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;

namespace Tests
{
    /// <summary>
    /// A test program's settings as the program reads them: the test assembly's app.config handed to ConfigurationManager
    /// (xunit's runner may read its own), its hibernate.cfg.xml for NHibernate, and the database port moved to
    /// ECELL_SQL_PORT (as scripts/db-start.sh reads it). Linked into each test project that runs the program's settings.
    /// </summary>
    class TestConfig : ConfigurationProvider
    {
        internal static string Port(string s)
        {
            string port = System.Environment.GetEnvironmentVariable("ECELL_SQL_PORT");
            return port == null ? s : s.Replace(",14330;", "," + port + ";");
        }

        readonly string _dir;
        TestConfig(string dir) { _dir = dir; }

        public override IHibernateConfiguration GetConfiguration()
        {
            using (XmlReader r = XmlReader.Create(new StringReader(Port(File.ReadAllText(Path.Combine(_dir, "hibernate.cfg.xml"))))))
                return new HibernateConfiguration(r);
        }
        public override string GetNamedConnectionString(string name) { return ConfigurationManager.ConnectionStrings[name].ConnectionString; }
        public override string GetLoggerFactoryClassName() { return null; }

        /// <summary>Hands the settings of the test assembly that holds t (or those of file) to ConfigurationManager and
        /// NHibernate; gives its config file.</summary>
        public static string Load(Type t, string file = null)
        {
            file = file ?? t.Assembly.Location + ".config";
            XElement config = XElement.Load(file);
            ConnectionStringSettingsCollection cs = ConfigurationManager.ConnectionStrings;
            (typeof(ConfigurationElement).GetField("readOnly", BindingFlags.Instance | BindingFlags.NonPublic)
                ?? typeof(ConfigurationElement).GetField("_bReadOnly", BindingFlags.Instance | BindingFlags.NonPublic)).SetValue(cs, false);
            foreach (XElement add in config.Element("connectionStrings").Elements("add"))
            {
                string name = (string)add.Attribute("name"), value = Port((string)add.Attribute("connectionString"));
                if (cs[name] != null && cs[name].ConnectionString == value) continue;
                cs.Remove(name);   // 运行器按本配置文件读入的（端口还是14330）换掉
                cs.Add(new ConnectionStringSettings(name, value, "System.Data.SqlClient"));
            }
            // Mono's own config system hands out a copy of appSettings on each read: the settings go into the section it
            // keeps. Once ASP.NET's has replaced it (sign-out), its one collection takes them.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            PropertyInfo own = system.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic);
            NameValueCollection web = ConfigurationManager.AppSettings;
            if (own == null)
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(web, false);
            foreach (XElement add in config.Element("appSettings").Elements("add"))
                if (own == null)
                    web[(string)add.Attribute("key")] = (string)add.Attribute("value");
                else
                {
                    KeyValueConfigurationCollection app = ((AppSettingsSection)((System.Configuration.Configuration)own.GetValue(system)).GetSection("appSettings")).Settings;
                    app.Remove((string)add.Attribute("key"));
                    app.Add((string)add.Attribute("key"), (string)add.Attribute("value"));
                }
            ConfigurationProvider.Current = new TestConfig(Path.GetDirectoryName(t.Assembly.Location));
            return file;
        }
    }
}
