/*
 * Substring operator: passes when the first value, as text, contains the second.
 */
using System;

namespace PELRILOR.ExpressionValidate
{
    public class LikeExpression : Expression
    {
        public override string Name
        {
            get
            {
                return "包含";
            }
        }

        public override bool Vailitate(string a, string b)
        {
            // Ordinal, case-sensitive substring test, so every string contains the empty string.
            return a.Contains(b);
        }

        public override bool Vailitate<T>(T a, T b)
        {
            try
            {
                // Two defaults pass, but a default b fails, so for int, b = 0 gives false even
                // though "10" contains "0". A null a with a non-null b throws in ToString, and the
                // catch turns that into false.
                if (object.Equals(a, default(T)))
                {
                    if (object.Equals(b, default(T)))
                    {
                        return true;
                    }
                }
                if (object.Equals(b, default(T)))
                {
                    return false;
                }
                String astr = a.ToString(); String bstr = b.ToString();
                return astr.Contains(bstr);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
