using System;

namespace PELRILOR.Factory
{
    /// <summary>
    /// Remote callers get a proxy to this object rather than a copy.
    /// </summary>
    public class BillFactory : MarshalByRefObject
    {
        public readonly static BillFactory Instance = new BillFactory();      
        public BillFactory()
        {
        }
    }
}
