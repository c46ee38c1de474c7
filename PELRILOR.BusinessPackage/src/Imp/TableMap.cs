/*
 * Service facade over table-map records, and over the views built from them, for business
 * packages. Most members pass their arguments straight to the TableMapDao singleton, held in a
 * static field. The view members also use ViewJoinDao, ViewColDao and ViewOnDao, and the delete
 * check also uses ReferDao. The class adds no validation or caching of its own. Its only
 * per-instance state is CurrentInstanceInfo, which callers set and read and no method here uses.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;
using PELRILOR.Common;
using PELRILOR.BusinessPackage.Dao;
using System.EnterpriseServices;
namespace PELRILOR.BusinessPackage.Imp
{
    [Transaction(TransactionOption.Required)]
    public class TableMap : MarshalByRefObject, ITableMap
    {
        #region 属性
        /// <summary>
        /// Static, so every TableMap instance shares this reference, captured once when the type
        /// initializes. Several view members read TableMapDao.Instance directly instead of this
        /// field.
        /// </summary>
        private static TableMapDao Dal = TableMapDao.Instance;
        /// <summary>
        /// Backing field for CurrentInstanceInfo; nothing else in the class reads or writes it.
        /// </summary>
        private TableMapInfo _TableMap;
        #endregion
        #region  成员方法

        /// <summary>
        /// The where clause is passed through unchanged, so the caller must build valid filter
        /// text. ReferMenu, for example, passes "Formid='&lt;guid&gt;'". Virtual, so a subclass can
        /// change the lookup.
        /// </summary>
        public virtual IList<TableMapInfo> GetList(string sqlWhere)
        {
            return Dal.GetList(sqlWhere);
        }
        /// <summary>
        /// Filters by one property name and value; the overloads below take two and three pairs,
        /// passed on in the same order.
        /// </summary>
        public IList<TableMapInfo> GetList(string propertyName, object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }
        public IList<TableMapInfo> GetList(string propertyName, object propertyValue, string propertyName2, object propertyValue2)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue, propertyName2, propertyValue2);
        }
        public IList<TableMapInfo> GetList(string propertyName, object propertyValue, string propertyName2, object propertyValue2, string propertyName3, object propertyValue3)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue, propertyName2, propertyValue2, propertyName3, propertyValue3);
        }
        /// <summary>
        /// Returns a single record matched on one property, where GetList returns every match.
        /// </summary>
        public TableMapInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        /// <summary>
        /// Holds whatever record the caller assigns; no method here loads it or reads it.
        /// </summary>
        public TableMapInfo CurrentInstanceInfo
        {
            get { return _TableMap; }
            set { _TableMap = value; }
        }

        /// <summary>
        /// Looks a record up by its Id. Menu code uses it to fetch a map's Name after a DAO list
        /// call returns only Ids.
        /// </summary>
        public TableMapInfo getInstance(object Id)
        {

            return Dal.Get(Id);

        }

        /// <summary>
        /// Add, Save, Remove and Update, for one item or a sequence, each forward to the matching
        /// DAO call with no checks here.
        /// </summary>
        public void Add(TableMapInfo item)
        {
            Dal.AddItem(item);
        }
        public void Save(TableMapInfo item)
        {
            Dal.Save(item);
        }
        public void Remove(TableMapInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<TableMapInfo> items)
        {
            Dal.AddItem(items);
        }
        public void Save(IEnumerable<TableMapInfo> items)
        {
            Dal.Save(items);
        }
        public void Remove(IEnumerable<TableMapInfo> items)
        {
            Dal.Delete(items);
        }
        public IList<TableMapInfo> GetAll()
        {
            return Dal.GetAll();
        }
        public void Update(TableMapInfo item)
        {
            Dal.Update(item);
        }
        public void Update(IEnumerable<TableMapInfo> data)
        {
            Dal.Update(data);
        }
        #endregion
        #region IViewManager 成员
        /// <summary>
        /// 删除视图
        /// </summary>
        /// <param name="viewId">视图Id</param>
        /// <returns>删除结果</returns>
        public bool Delete(Guid viewId) 
        {
            // Returns the DAO's bool result as the outcome of deleting the view.
            return TableMapDao.Instance.DeleteView(viewId);
            
        }
        /// <summary>
        /// 保存视图
        /// </summary>
        /// <param name="tableMap">table信息</param>
        /// <param name="fieldMapList">字段信息</param>
        /// <param name="viewJoinList">视图连接信息</param>
        /// <param name="viewOnList">视图过滤条件</param>
        /// <param name="viewColList">视图显示字段</param>
        /// <returns>保存结果</returns>
        public bool Save(TableMapInfo tableMap, IList<FieldMapInfo> fieldMapList, IList<ViewJoinInfo> viewJoinList, IList<ViewOnInfo> viewOnList, IList<ViewColInfo> viewColList)
        {
            // The view's table record and its field, join, condition and column lists all go to
            // the DAO in one call, which reports success as a bool.
            return TableMapDao.Instance.SaveView(tableMap, fieldMapList, viewJoinList, viewOnList, viewColList);
        }
        /// <summary>
        /// 运算符
        /// </summary>
        private string ViewOnSign1(OpSignType OperSign)
        {
            // Maps an OpSignType to an SQL comparison operator, for example 大于 to ">" and 不等于 to
            // "<>". Only the six relational members get their own symbol. Left, Right, In, NotIn,
            // the null tests and the starts-with and ends-with members all give "=", and any
            // unlisted value gives the empty string.
            string strOperSign = "";
            switch (OperSign)
            {
                case OpSignType.等于:
                    strOperSign = "=";
                    break;
                case OpSignType.不等于:
                    strOperSign = "<>";
                    break;
                case OpSignType.大于:
                    strOperSign = ">";
                    break;
                case OpSignType.大于或等于:
                    strOperSign = ">=";
                    break;
                case OpSignType.小于:
                    strOperSign = "<";
                    break;
                case OpSignType.小于或等于:
                    strOperSign = "<=";
                    break;
                case OpSignType.Left:
                    strOperSign = "=";
                    break;
                case OpSignType.Right:
                    strOperSign = "=";
                    break;
                case OpSignType.In:
                    strOperSign = "=";
                    break;
                case OpSignType.NotIn:
                    strOperSign = "=";
                    break;
                case OpSignType.空值:
                    strOperSign = "=";
                    break;
                case OpSignType.非空值:
                    strOperSign = "=";
                    break;
                case OpSignType.开头是:
                    strOperSign = "=";
                    break;
                case OpSignType.开头不是:
                    strOperSign = "=";
                    break;
                case OpSignType.结尾是:
                    strOperSign = "=";
                    break;
                case OpSignType.结尾不是:
                    strOperSign = "=";
                    break;
                default:
                    break;
            }
            return strOperSign;
        }
        /// <summary>
        /// 获取基础数据表停靠的模型
        /// </summary>
        public IList<TableMapInfo> GetFormTable(Guid formId)
        {
            // Returns the base-data tables attached to the given form.
            return Dal.GetFormTable(formId);
        }
        /// <summary>
        /// 获取视图停靠的模型
        /// </summary>
        public IList<TableMapInfo> GetFormView(Guid formId)
        {
            // Returns the views attached to the given form, where GetFormTable returns its tables.
            return Dal.GetFormView(formId);
        }
        /// <summary>
        ///获取业务包下的试图
        /// </summary>
        public IList<TableMapInfo> GetBusinessPackageView(Guid bpid)
        {
            // Uses the same DAO query as the "View" branch of the menus, keyed by the business
            // package Id.
            return Dal.GetBPDefineView(bpid);
        }
        /// <summary>
        /// 获取表之间的关系
        /// </summary>
        public IList<ViewJoinInfo> GetViewJoinList(Guid viewId)
        {
            // Reads join records by view Id through the join DAO, not through Dal.
            return ViewJoinDao.Instance.GetViewJoinList(viewId);
        }
        /// <summary>
        /// 获取视图中的字段
        /// </summary>
        public IList<ViewColInfo> GetViewColList(Guid viewId)
        {
            // Reads a view's displayed columns by view Id.
            return ViewColDao.Instance.GetViewColList(viewId);
        }
        public IList<ViewOnInfo> GetViewOnList(Guid vjId)
        {
            // Filter conditions are keyed by a join's Id (vjId), not by the view Id.
            return ViewOnDao.Instance.GetViewOnList(vjId);
        }

        /// <summary>
        /// 获取基础主表
        /// </summary>
        public TableMapInfo GetBillMain(Guid formId)
        {
            // Returns a single main table for the form, while GetBillDetail returns its detail
            // tables.
            return TableMapDao.Instance.GetBillMain(formId);
        }

        /// <summary>
        /// 获取基础从表
        /// </summary>
        public IList<TableMapInfo> GetBillDetail(Guid formId)
        {
            return TableMapDao.Instance.GetBillDetail(formId);
        }
        /// <summary>
        /// 删除数据表前，删除前检查
        /// </summary>
        public string DeleteTableCheck(Guid tableId, Guid formId)
        {
            // The checks run in order and the first hit decides the message: a table used by both
            // a view and a data rule reports only the first message. The empty string means
            // neither check found a use.
            if (Dal.DeleteTableCheck(tableId, formId))
            {
                return "数据表已被视图或附加！";
            }
            else if (ReferDao.Instance.DeleteTableCheck(tableId))
            {
                return "数据表已被数据规范使用！";
            }
            else
            {
                return "";
            }



        }
        /// <summary>
        /// 业务包数据表唯一检查
        /// </summary>
        public bool ExistTableName(string trueName)
        {
            // Passes the physical table name to the DAO. A true result means a business-package
            // table with that name already exists.
            return Dal.ExistTableName(trueName);
        }


        #endregion
    }
}
