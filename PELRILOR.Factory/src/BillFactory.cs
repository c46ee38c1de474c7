/*
 * Builds a new, separate object for each business-package interface, so callers depend only on the
 * interfaces. Each Create method returns a fresh instance and keeps no state.
 */
using System;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;

namespace PELRILOR.Factory
{
    /// <summary>
    /// Remote callers get a proxy to this object rather than a copy.
    /// </summary>
    public class BillFactory : MarshalByRefObject, IBillFactory
    {
        /// <summary>
        /// Shared instance, created when the class is initialized. The constructor stays public, so
        /// other instances can still be made.
        /// </summary>
        public readonly static BillFactory Instance = new BillFactory();      
        public BillFactory()
        {
        }

        /// <summary>
        /// Full qualification is needed because, inside PELRILOR.Factory, the bare name
        /// BusinessPackage would resolve to the PELRILOR.BusinessPackage namespace.
        /// </summary>
        public IBusinessPackage CreateBusenessPackge() { return new PELRILOR.BusinessPackage.Imp.BusinessPackage(); }
        public IFormList CreateFormList() { return new FormList(); }
        public IBill CreateBill() { return new Bill(); }
        public IFormCell CreateFormCell() { return new FormCell(); }
        public ICellFunction CreateCellFunction() { return new PELRILOR.BusinessPackage.Imp.CellFunction(); }
        public IRefer CreateRefer() { return new Refer(); }
        public IFieldMap CreateFieldMap() { return new FieldMap(); }
        public ITableMap CreateTableMap() { return new TableMap(); }
        public ICodeRule CreateCodeRule() { return new CodeRule(); }
        public IUserFunctions CreateUserFunctions() { return new UserFunctions(); }
        public IDataSource CreateDataSource() { return new DataSource(); }
    }
}
