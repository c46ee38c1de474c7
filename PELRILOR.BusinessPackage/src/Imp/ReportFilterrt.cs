/*
 * Serves the report filters defined on a form. GetListReportFilter loads the form's stored filter
 * rows and turns each into a ReportFilterValueInfo. Each result copies the filter's own fields and
 * adds the referenced field's data type, column name, display name and table name, looked up
 * through the field, field-group and table DAOs. The other members pass single items or batches to
 * the shared ReportFilterRTDao singleton, and getInstance also keeps the loaded record in
 * CurrentInstanceInfo.
 */
using System;
using System.Collections.Generic;
using PELRILOR.BusinessPackage.Dao;
using System.Runtime.Remoting.Lifetime;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// ReportFilterrt entity interface.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class ReportFilterRT : IReportFilterRT
    {

        #region Private Static Members

        private static ReportFilterRTDao Dal = ReportFilterRTDao.Instance;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ReportFilterRT()
        {

        }

        #endregion

        #region Public Methods

        public IList<Model.ReportFilterValueInfo> GetListReportFilter(Guid formId)
        {
            IList<Model.ReportFilterValueInfo> list = new List<Model.ReportFilterValueInfo>();
            // Result rows follow the order in which the DAO returns the form's filters; a form
            // with no filters gives an empty list, not null.
            IList<Model.ReportFilterrtInfo> reportFilterList = ReportFilterRTDao.Instance.GetListByFormId(formId);
            foreach (Model.ReportFilterrtInfo rfInfo in reportFilterList)
            {
                Model.ReportFilterValueInfo info = new PELRILOR.Model.ReportFilterValueInfo();
                info.Bpid = rfInfo.Bpid;
                info.Fieldid = rfInfo.Fieldid;
                info.Formid = rfInfo.Formid;
                info.Id = rfInfo.Id;
                info.OrderNo = rfInfo.OrderNo;
                info.Alias = rfInfo.Alias;
                info.FieldGroupid = rfInfo.FieldGroupid;
                // Each filter triggers its own field lookup, plus a table lookup and possibly a
                // field-group lookup, so the number of DAO calls grows with the number of filters.
                Model.FieldMapInfo field = FieldMapDao.Instance.Get(rfInfo.Fieldid);
                info.DataType = field.DataType;
                // DataType is copied as stored, while FieldType is what FieldMapDao.GetDataType
                // derives from it.
                info.FieldType = FieldMapDao.Instance.GetDataType(field.DataType);
                // Display name precedence: a non-empty alias wins. Otherwise the field group's
                // name is used when FieldGroupid is set, or else the field's own name.
                if (string.IsNullOrEmpty(rfInfo.Alias))
                {
                    if (rfInfo.FieldGroupid != Guid.Empty)
                    {
                        info.Name = FieldGroupDao.Instance.Get(rfInfo.FieldGroupid).Name;
                    }
                    else
                    {
                        info.Name = field.Name;
                    }
                }
                else
                {
                    info.Name = rfInfo.Alias;
                }
                // TrueName comes from the field, and the table's TrueName from the table that the
                // field's Tableid points to.
                info.TrueName = field.TrueName;
                info.TableName = TableMapDao.Instance.Get(field.Tableid).TrueName;
                list.Add(info);
            }
            return list;
        }

        public IList<Model.ReportFilterrtInfo> GetList(string propertyName, Object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public Model.ReportFilterrtInfo GetInfo(string propertyName, Object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        private Model.ReportFilterrtInfo _ReportFilterRT;

        /// <summary>
        ///  ReportFilterRT
        /// </summary>		
        public Model.ReportFilterrtInfo CurrentInstanceInfo
        {
            get { return _ReportFilterRT; }
            set { _ReportFilterRT = value; }
        }

        public Model.ReportFilterrtInfo getInstance(Object Id)
        {
            // Loads by key and keeps the result as CurrentInstanceInfo, replacing any earlier one.
            _ReportFilterRT = Dal.Get(Id);
            return _ReportFilterRT;
        }

        #endregion

        #region ICommand<ReportFilterrtInfo> 成员

        public void Add(Model.ReportFilterrtInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(Model.ReportFilterrtInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(Model.ReportFilterrtInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<Model.ReportFilterrtInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<Model.ReportFilterrtInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<Model.ReportFilterrtInfo> items)
        {
            Dal.Delete(items);
        }

        #endregion

        #region ICommand<ReportFilterrtInfo> 成员

        public IList<Model.ReportFilterrtInfo> GetAll()
        {
            return Dal.GetAll();
        }

        public void Update(Model.ReportFilterrtInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<Model.ReportFilterrtInfo> items)
        {
            Dal.Update(items);
        }

        #endregion
    }
}
