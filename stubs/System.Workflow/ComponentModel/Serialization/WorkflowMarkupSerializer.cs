// Stand-in for System.Workflow.ComponentModel.Serialization.WorkflowMarkupSerializer (Windows Workflow Foundation 3).
// Writes and reads workflow markup (XOML): one element per activity, x:Name for its name, its simple properties as
// attributes (skipping values equal to [DefaultValue] and properties marked DesignerSerializationVisibility.Hidden)
// and a composite's child activities as child elements. A bound dependency property is written as
// "{ActivityBind Name,Path=Path}" and a Type value as "{x:Type Namespace.Name, Assembly}", and read back so. Types of this assembly's System.Workflow.* namespaces use
// the workflow XML namespace; other types use "clr-namespace:<namespace>;Assembly=<assembly>", as WF3 does.
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace System.Workflow.ComponentModel.Serialization
{
    public class WorkflowMarkupSerializer
    {
        public const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        public const string WorkflowNs = "http://schemas.microsoft.com/winfx/2006/xaml/workflow";

        public void Serialize(XmlWriter writer, object obj)
        {
            Serialize(null, writer, obj);
        }

        /// <summary>Properties that cannot be written are reported to the manager's Errors (thrown without a manager).</summary>
        public void Serialize(IDesignerSerializationManager serializationManager, XmlWriter writer, object obj)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            if (obj == null) throw new ArgumentNullException("obj");
            XElement root = ToElement(serializationManager, obj);
            root.SetAttributeValue(XNamespace.Xmlns + "x", XamlNs);
            root.Save(writer);
            writer.Flush();
        }

        public object Deserialize(XmlReader reader)
        {
            return Deserialize(null, reader);
        }

        public object Deserialize(IDesignerSerializationManager serializationManager, XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            // The serializationManager is ignored when reading, and bad markup throws XmlException
            // here. WF3 throws WorkflowMarkupSerializationException instead.
            return FromElement(XElement.Load(reader));
        }

        private static XElement ToElement(IDesignerSerializationManager manager, object obj)
        {
            Type type = obj.GetType();
            XElement element = new XElement(XmlNamespaceOf(type) + type.Name);
            if (!IsWorkflowType(type))
                element.SetAttributeValue(XNamespace.Xmlns + ("ns" + type.Namespace.Replace(".", "")), XmlNamespaceOf(type).NamespaceName);
            Activity activity = obj as Activity;
            if (activity != null && activity.Name != null)
                element.SetAttributeValue(XName.Get("Name", XamlNs), activity.Name);
            foreach (PropertyDescriptor p in WritableProperties(type))
            {
                DependencyProperty dp = activity == null ? null : DependencyProperty.FromName(p.Name, type);
                ActivityBind bind = dp == null ? null : activity.GetBinding(dp);
                if (bind != null)
                {
                    element.SetAttributeValue(p.Name, bind.ToString());
                    continue;
                }
                object value = p.GetValue(obj);
                if (value is Type)
                {
                    // The type is written as its full name plus assembly name. WF3 markup names
                    // the type through an xmlns prefix instead, as in {x:Type p:Name}.
                    element.SetAttributeValue(p.Name, "{x:Type " + ((Type)value).FullName + ", " + ((Type)value).Assembly.GetName().Name + "}");
                    continue;
                }
                DefaultValueAttribute defaultValue = (DefaultValueAttribute)p.Attributes[typeof(DefaultValueAttribute)];
                if (value == null || defaultValue != null && Equals(defaultValue.Value, value))
                    continue;
                if (!p.Converter.CanConvertTo(typeof(string)) || !p.Converter.CanConvertFrom(typeof(string)))
                {
                    string message = "Cannot serialize property " + type.Name + "." + p.Name;
                    if (manager == null) throw new InvalidOperationException(message);
                    manager.ReportError(message);
                    continue;
                }
                element.SetAttributeValue(p.Name, p.Converter.ConvertToInvariantString(value));
            }
            CompositeActivity composite = obj as CompositeActivity;
            if (composite != null)
                foreach (Activity child in composite.Activities)
                    element.Add(ToElement(manager, child));
            return element;
        }

        private static object FromElement(XElement element)
        {
            Type type = TypeOf(element.Name);
            object obj = Activator.CreateInstance(type);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(type);
            foreach (XAttribute attribute in element.Attributes())
            {
                if (attribute.IsNamespaceDeclaration) continue;
                if (attribute.Name == XName.Get("Name", XamlNs))
                    ((Activity)obj).Name = attribute.Value;
                else if (attribute.Name.Namespace == XNamespace.None)
                {
                    PropertyDescriptor p = properties[attribute.Name.LocalName];
                    if (p == null || p.IsReadOnly)
                        throw new XmlException("Type " + type.FullName + " has no writable property " + attribute.Name.LocalName);
                    string text = attribute.Value;
                    // Only the exact form that ToElement writes is read back: no space may follow
                    // the comma. WF3's markup-extension parser also accepts spaces and other
                    // forms.
                    if (text.StartsWith("{ActivityBind ") && text.EndsWith("}"))
                    {
                        string[] parts = text.Substring(14, text.Length - 15).Split(new[] { ",Path=" }, StringSplitOptions.None);
                        DependencyProperty dp = DependencyProperty.FromName(p.Name, type);
                        if (dp == null || parts.Length != 2)
                            throw new XmlException("Cannot bind " + type.FullName + "." + p.Name + " to " + text);
                        ((Activity)obj).SetBinding(dp, new ActivityBind(parts[0], parts[1]));
                    }
                    else if (text.StartsWith("{x:Type ") && text.EndsWith("}"))
                        p.SetValue(obj, Type.GetType(text.Substring(8, text.Length - 9), true));
                    else
                        p.SetValue(obj, p.Converter.ConvertFromInvariantString(text));
                }
            }
            foreach (XElement child in element.Elements())
            {
                CompositeActivity composite = obj as CompositeActivity;
                if (composite == null)
                    throw new XmlException(type.FullName + " is not a composite activity and cannot hold " + child.Name.LocalName);
                composite.Activities.Add((Activity)FromElement(child));
            }
            return obj;
        }

        private static PropertyDescriptor[] WritableProperties(Type type)
        {
            return TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>()
                .Where(p => !p.IsReadOnly && p.Name != "Name"
                    && p.SerializationVisibility != DesignerSerializationVisibility.Hidden)
                .ToArray();
        }

        private static bool IsWorkflowType(Type type)
        {
            return type.Assembly == typeof(Activity).Assembly && type.Namespace.StartsWith("System.Workflow.");
        }

        private static XNamespace XmlNamespaceOf(Type type)
        {
            if (IsWorkflowType(type)) return WorkflowNs;
            return "clr-namespace:" + type.Namespace + ";Assembly=" + type.Assembly.GetName().Name;
        }

        private static Type TypeOf(XName name)
        {
            Type type;
            if (name.NamespaceName == WorkflowNs)
                type = typeof(Activity).Assembly.GetExportedTypes()
                    .FirstOrDefault(t => t.Name == name.LocalName && t.Namespace.StartsWith("System.Workflow."));
            else
            {
                string ns = name.NamespaceName;
                int semi = ns.IndexOf(";Assembly=");
                if (!ns.StartsWith("clr-namespace:") || semi < 0)
                    throw new XmlException("Unknown XML namespace " + ns);
                string typeName = ns.Substring("clr-namespace:".Length, semi - "clr-namespace:".Length) + "." + name.LocalName;
                string assemblyName = ns.Substring(semi + ";Assembly=".Length);
                Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName)
                    ?? Assembly.Load(assemblyName);
                type = assembly.GetType(typeName);
            }
            if (type == null)
                throw new XmlException("Unknown activity type " + name);
            return type;
        }
    }
}
