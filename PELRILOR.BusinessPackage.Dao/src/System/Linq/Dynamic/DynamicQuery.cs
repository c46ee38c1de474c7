/*
 * Supplies a base class whose ToString prints public instance properties as name=value pairs in
 * braces, plus a holder that pairs a sort selector expression with its direction.
 */
using System.Linq;
using System.Reflection.Emit;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace System.Linq.Dynamic
{
    public abstract class DynamicClass
    {
        public override string ToString()
        {
            PropertyInfo[] props = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // Example: properties A=1 and B=x give "{A=1, B=x}", and no properties give "{}";
            // pairs follow GetProperties order.
            for (int i = 0; i < props.Length; i++)
            {
                if (i > 0) sb.Append(", ");
                sb.Append(props[i].Name);
                sb.Append("=");
                sb.Append(props[i].GetValue(this, null));
            }
            sb.Append("}");
            return sb.ToString();
        }
    }

    class DynamicOrdering
    {
        public Expression Selector;
        public bool Ascending;
    }
}
